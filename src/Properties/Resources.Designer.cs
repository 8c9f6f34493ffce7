namespace LADataEditor.Properties {
    using System;
    
    
    /// <summary>
    ///  ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをいったん切り離してから再度追加してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LADataEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///  プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  AboutTitleName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AboutTitleName {
            get {
                return ResourceManager.GetString("AboutTitleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  AboutVersionName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AboutVersionName {
            get {
                return ResourceManager.GetString("AboutVersionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  追加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnAdd {
            get {
                return ResourceManager.GetString("App_BtnAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnChange {
            get {
                return ResourceManager.GetString("App_BtnChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///  選択解除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnClear {
            get {
                return ResourceManager.GetString("App_BtnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///  削除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnDel {
            get {
                return ResourceManager.GetString("App_BtnDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  編集 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnEdit {
            get {
                return ResourceManager.GetString("App_BtnEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  挿入 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnIns {
            get {
                return ResourceManager.GetString("App_BtnIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///  選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnSelect {
            get {
                return ResourceManager.GetString("App_BtnSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///  更新 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_BtnUpd {
            get {
                return ResourceManager.GetString("App_BtnUpd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_Cancel {
            get {
                return ResourceManager.GetString("App_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  編集 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_Edit {
            get {
                return ResourceManager.GetString("App_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  エクスポートするファイルの保存パスとファイル名を指定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_ExportFile {
            get {
                return ResourceManager.GetString("App_FileDialog_ExportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データファイル(*.cfg)|*.cfg に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_ExportFile_Filter {
            get {
                return ResourceManager.GetString("App_FileDialog_ExportFile_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  FW Version file|*.ver|All file|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_fwFile_Filter {
            get {
                return ResourceManager.GetString("App_FileDialog_fwFile_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  インポートするファイルを選択してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_ImportFile {
            get {
                return ResourceManager.GetString("App_FileDialog_ImportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データファイル(*.cfg)|*.cfg に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_ImportFile_Filter {
            get {
                return ResourceManager.GetString("App_FileDialog_ImportFile_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データの保存パスと保存するファイル名を入力してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_SavSettingFile {
            get {
                return ResourceManager.GetString("App_FileDialog_SavSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  フェニックスデバイスにダウンロードするファームウェアファイルを選択して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_SelFirmFile {
            get {
                return ResourceManager.GetString("App_FileDialog_SelFirmFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  フェニックスデバイスにダウンロードする設定データファイルを選択して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_SelSettingFile {
            get {
                return ResourceManager.GetString("App_FileDialog_SelSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定ファイルファイル(*.cfg)|*.cfg|シリアルデータファイル(*.dat)|*.dat に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_FileDialog_SettingFile_Filter {
            get {
                return ResourceManager.GetString("App_FileDialog_SettingFile_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  エクスポート に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_GroupSelectExport {
            get {
                return ResourceManager.GetString("App_GroupSelectExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///  インポート に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_GroupSelectImport {
            get {
                return ResourceManager.GetString("App_GroupSelectImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///  一括選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblAllLighting {
            get {
                return ResourceManager.GetString("App_LblAllLighting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点滅タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblBlinkCycle {
            get {
                return ResourceManager.GetString("App_LblBlinkCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_lblBrightness {
            get {
                return ResourceManager.GetString("App_lblBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ブザー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblBuzzer {
            get {
                return ResourceManager.GetString("App_LblBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Blue {
            get {
                return ResourceManager.GetString("App_LblColor_Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  色1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Color1 {
            get {
                return ResourceManager.GetString("App_LblColor_Color1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  色2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Color2 {
            get {
                return ResourceManager.GetString("App_LblColor_Color2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  色3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Color3 {
            get {
                return ResourceManager.GetString("App_LblColor_Color3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  色4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Color4 {
            get {
                return ResourceManager.GetString("App_LblColor_Color4", resourceCulture);
            }
        }
        
        /// <summary>
        ///  色5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Color5 {
            get {
                return ResourceManager.GetString("App_LblColor_Color5", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Green {
            get {
                return ResourceManager.GetString("App_LblColor_Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblColor_Red {
            get {
                return ResourceManager.GetString("App_LblColor_Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データ読み込み時間[{0}ms] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblDtCnt {
            get {
                return ResourceManager.GetString("App_LblDtCnt", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblInput1 {
            get {
                return ResourceManager.GetString("App_LblInput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblInput2 {
            get {
                return ResourceManager.GetString("App_LblInput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblInput3 {
            get {
                return ResourceManager.GetString("App_LblInput3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblInput4 {
            get {
                return ResourceManager.GetString("App_LblInput4", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblInput5 {
            get {
                return ResourceManager.GetString("App_LblInput5", resourceCulture);
            }
        }
        
        /// <summary>
        ///  光らせる時間(警報が発報するまでの猶予時間) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblLightingTime {
            get {
                return ResourceManager.GetString("App_LblLightingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  個別の色選択 項目名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblTitleColor {
            get {
                return ResourceManager.GetString("App_LblTitleColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ 項目名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_LblTitleStep {
            get {
                return ResourceManager.GetString("App_LblTitleStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データを保存して終了しますか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_SaveQuit {
            get {
                return ResourceManager.GetString("App_SaveQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  初期値設定ボタン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string App_SettingQuit {
            get {
                return ResourceManager.GetString("App_SettingQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  コピー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnSmartModeGCopyType1Name {
            get {
                return ResourceManager.GetString("btnSmartModeGCopyType1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///  貼り付 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnSmartModeGPasteType1Name {
            get {
                return ResourceManager.GetString("btnSmartModeGPasteType1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///  buzzerOFF に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap buzzerOFF {
            get {
                object obj = ResourceManager.GetObject("buzzerOFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  buzzerON に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap buzzerON {
            get {
                object obj = ResourceManager.GetObject("buzzerON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorBlue {
            get {
                return ResourceManager.GetString("ColorBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  水色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorBlueSky {
            get {
                return ResourceManager.GetString("ColorBlueSky", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorGreen {
            get {
                return ResourceManager.GetString("ColorGreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  黄緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorLemon {
            get {
                return ResourceManager.GetString("ColorLemon", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ピンク に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorPink {
            get {
                return ResourceManager.GetString("ColorPink", resourceCulture);
            }
        }
        
        /// <summary>
        ///  紫 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorPurple {
            get {
                return ResourceManager.GetString("ColorPurple", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorRed {
            get {
                return ResourceManager.GetString("ColorRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///  白 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorWhite {
            get {
                return ResourceManager.GetString("ColorWhite", resourceCulture);
            }
        }
        
        /// <summary>
        ///  黄 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorYellow {
            get {
                return ResourceManager.GetString("ColorYellow", resourceCulture);
            }
        }
        
        /// <summary>
        ///  一定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle1_1 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ゆっくり点滅 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle1_2 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ゆったり点滅 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle1_3 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle1_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle23_0 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle23_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle23_1 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ゆっくり点滅 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle23_2 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle23_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ゆったり点滅 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_BlinkingCycle23_3 {
            get {
                return ResourceManager.GetString("ConstList_BlinkingCycle23_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ありり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_Brightness_0 {
            get {
                return ResourceManager.GetString("ConstList_Brightness_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_Buzzer_0 {
            get {
                return ResourceManager.GetString("ConstList_Buzzer_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  連続 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_LightingTime_0 {
            get {
                return ResourceManager.GetString("ConstList_LightingTime_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  なり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_RepeatSetting_0 {
            get {
                return ResourceManager.GetString("ConstList_RepeatSetting_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_RepeatSetting_1 {
            get {
                return ResourceManager.GetString("ConstList_RepeatSetting_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  消灯 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_SelColor_NotLight {
            get {
                return ResourceManager.GetString("ConstList_SelColor_NotLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///  なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_StopBlinkCycle_1 {
            get {
                return ResourceManager.GetString("ConstList_StopBlinkCycle_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  一定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_StopBlinkCycle_2 {
            get {
                return ResourceManager.GetString("ConstList_StopBlinkCycle_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点滅 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_StopBlinkCycle_3 {
            get {
                return ResourceManager.GetString("ConstList_StopBlinkCycle_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  つや消し に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_StopInputPatternSetting_0 {
            get {
                return ResourceManager.GetString("ConstList_StopInputPatternSetting_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  保持(松) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConstList_StopInputPatternSetting_1 {
            get {
                return ResourceManager.GetString("ConstList_StopInputPatternSetting_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  EfR_icon に類似しているローカライズされた Icon を検索します。
        /// </summary>
        internal static System.Drawing.Icon EfR_icon {
            get {
                object obj = ResourceManager.GetObject("EfR_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  EfR_icon1 に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EfR_icon1 {
            get {
                object obj = ResourceManager.GetObject("EfR_icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  export_icon に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap export_icon {
            get {
                object obj = ResourceManager.GetObject("export_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  g_copy に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap g_copy {
            get {
                object obj = ResourceManager.GetObject("g_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  g_paste に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap g_paste {
            get {
                object obj = ResourceManager.GetObject("g_paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  点灯時間(OP)付加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameAddon {
            get {
                return ResourceManager.GetString("GridDataNameAddon", resourceCulture);
            }
        }
        
        /// <summary>
        ///  OP ブザー音 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameBuzzer {
            get {
                return ResourceManager.GetString("GridDataNameBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点滅タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameFlashRate {
            get {
                return ResourceManager.GetString("GridDataNameFlashRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameHoldTime {
            get {
                return ResourceManager.GetString("GridDataNameHoldTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯パターン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight {
            get {
                return ResourceManager.GetString("GridDataNameLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight1 {
            get {
                return ResourceManager.GetString("GridDataNameLight1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight2 {
            get {
                return ResourceManager.GetString("GridDataNameLight2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight3 {
            get {
                return ResourceManager.GetString("GridDataNameLight3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight4 {
            get {
                return ResourceManager.GetString("GridDataNameLight4", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameLight5 {
            get {
                return ResourceManager.GetString("GridDataNameLight5", resourceCulture);
            }
        }
        
        /// <summary>
        ///  No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNamePatternNo {
            get {
                return ResourceManager.GetString("GridDataNamePatternNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力停止パターン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNamePatternStop {
            get {
                return ResourceManager.GetString("GridDataNamePatternStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///  使用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridDataNameUse {
            get {
                return ResourceManager.GetString("GridDataNameUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///  グループ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string groupSettingType1Name {
            get {
                return ResourceManager.GetString("groupSettingType1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///  helprule に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HelpFileName {
            get {
                return ResourceManager.GetString("HelpFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  inport_icon に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap inport_icon {
            get {
                object obj = ResourceManager.GetObject("inport_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  1秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IntervalTime1s {
            get {
                return ResourceManager.GetString("IntervalTime1s", resourceCulture);
            }
        }
        
        /// <summary>
        ///  2秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IntervalTime2s {
            get {
                return ResourceManager.GetString("IntervalTime2s", resourceCulture);
            }
        }
        
        /// <summary>
        ///  5秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IntervalTime5s {
            get {
                return ResourceManager.GetString("IntervalTime5s", resourceCulture);
            }
        }
        
        /// <summary>
        ///  番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IntervaTimeFollowSetting {
            get {
                return ResourceManager.GetString("IntervaTimeFollowSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  グループ:{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string labelSmartModeGroupNoType1Name {
            get {
                return ResourceManager.GetString("labelSmartModeGroupNoType1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///  パターン {0:D} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LAKind_Pattern1 {
            get {
                return ResourceManager.GetString("LAKind_Pattern1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  logo に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  通信設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnComSetting {
            get {
                return ResourceManager.GetString("MainWin_BtnComSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイル生成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnCreateFile {
            get {
                return ResourceManager.GetString("MainWin_BtnCreateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイル内容表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnFileLoad {
            get {
                return ResourceManager.GetString("MainWin_BtnFileLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ver確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnGetCurrentVersion {
            get {
                return ResourceManager.GetString("MainWin_BtnGetCurrentVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnQuit {
            get {
                return ResourceManager.GetString("MainWin_BtnQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  初期設定QR しに類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnScanQR {
            get {
                return ResourceManager.GetString("MainWin_BtnScanQR", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_BtnSend {
            get {
                return ResourceManager.GetString("MainWin_BtnSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信ファイル選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_GrpSendFile {
            get {
                return ResourceManager.GetString("MainWin_GrpSendFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ブートローダー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblBootloderFile {
            get {
                return ResourceManager.GetString("MainWin_LblBootloderFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ブートローダーを更新 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblBootloderInfo {
            get {
                return ResourceManager.GetString("MainWin_LblBootloderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ブートローダー Ver. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblBootloderVer {
            get {
                return ResourceManager.GetString("MainWin_LblBootloderVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  フェニックス動作プログラム Ver. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblCurrentFirmVer {
            get {
                return ResourceManager.GetString("MainWin_LblCurrentFirmVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  フェニックス動作プログラム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblFirmwareFile {
            get {
                return ResourceManager.GetString("MainWin_LblFirmwareFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  今使用中のソフトウェアを更新 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblFirmwareInfo {
            get {
                return ResourceManager.GetString("MainWin_LblFirmwareInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード1設定データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblMode1Setting {
            get {
                return ResourceManager.GetString("MainWin_LblMode1Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容の変更データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_LblSettingFile {
            get {
                return ResourceManager.GetString("MainWin_LblSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///  情報管理設備【 {0}】 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainWin_WinTitle {
            get {
                return ResourceManager.GetString("MainWin_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  共通設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Name_Commmon {
            get {
                return ResourceManager.GetString("Mode2Name_Commmon", resourceCulture);
            }
        }
        
        /// <summary>
        ///  1OP タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Name_Type1 {
            get {
                return ResourceManager.GetString("Mode2Name_Type1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  5OP タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Name_Type2 {
            get {
                return ResourceManager.GetString("Mode2Name_Type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  5OP2 タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Name_Type3 {
            get {
                return ResourceManager.GetString("Mode2Name_Type3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  終了条件 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Type2_StopCondition {
            get {
                return ResourceManager.GetString("Mode2Type2_StopCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///  個別停止パターン選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mode2Type2_StopPatternSelect {
            get {
                return ResourceManager.GetString("Mode2Type2_StopPatternSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///  選択データ { {0} } の連続データ読み込みが終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_01 {
            get {
                return ResourceManager.GetString("MsgComplete_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイルから設定データを {0} 個取得しました (機器確認用の連続読み込みを使用する場合、先に機器から設定データの読み込みを行ってください) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_02 {
            get {
                return ResourceManager.GetString("MsgComplete_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データを {0} 個取得しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_03 {
            get {
                return ResourceManager.GetString("MsgComplete_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データを生成しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_04 {
            get {
                return ResourceManager.GetString("MsgComplete_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイルが存在しないため、送信処理を終了します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_05 {
            get {
                return ResourceManager.GetString("MsgComplete_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ送信の情報処理が終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgComplete_06 {
            get {
                return ResourceManager.GetString("MsgComplete_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///  クリアしますか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_01 {
            get {
                return ResourceManager.GetString("MsgConf_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///  初期値データ作成時に最大繰返し回数設定欄に入力された数値設定より大きかった場合には最大繰返し回数設定欄を少なくとも初期値データ列数分の数値より大きくなるように入力されたデータを書き換えますが、よろしいですか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_02 {
            get {
                return ResourceManager.GetString("MsgConf_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器から {0} 個の設定データ情報を削除してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_03 {
            get {
                return ResourceManager.GetString("MsgConf_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器から {0} 個の設定データ情報を挿入してよろしいですか？ 機器に保存されている {1} から後ろの設定データは破棄されます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_04 {
            get {
                return ResourceManager.GetString("MsgConf_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器から {0} 個の設定データ情報を読み込んで更新してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_05 {
            get {
                return ResourceManager.GetString("MsgConf_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///  登録されている設定データ全削除してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_06 {
            get {
                return ResourceManager.GetString("MsgConf_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///  選択データを削除してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_07 {
            get {
                return ResourceManager.GetString("MsgConf_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///  選択していないデータを全て削除してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_08 {
            get {
                return ResourceManager.GetString("MsgConf_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///  変更してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_09 {
            get {
                return ResourceManager.GetString("MsgConf_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///  追加してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_10 {
            get {
                return ResourceManager.GetString("MsgConf_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///  更新してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_11 {
            get {
                return ResourceManager.GetString("MsgConf_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///  貼り付けを行います。データ管理画面 No={0} 中央No={1}、ファイル中央No={2} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_12 {
            get {
                return ResourceManager.GetString("MsgConf_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///  挿入を行います。データ管理画面 No={0} 中央No={1}、ファイル中央No={2} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_13 {
            get {
                return ResourceManager.GetString("MsgConf_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///  切り取りを行います。切り取りを行ったファイルは削除しても良い場合は「はい」を選択してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_14 {
            get {
                return ResourceManager.GetString("MsgConf_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///  切り取りを行います。切り取りを行ったファイルは削除しても良い場合は「はい」を選択してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_15 {
            get {
                return ResourceManager.GetString("MsgConf_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード 2 に設定しますが、良いですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_16 {
            get {
                return ResourceManager.GetString("MsgConf_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///  入力監視回路ボードの形式変更をしてよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_17 {
            get {
                return ResourceManager.GetString("MsgConf_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器に {0:D} グループが登録されていますが全消しして送信しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_18 {
            get {
                return ResourceManager.GetString("MsgConf_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイルに上書き保存を行いますが良いですか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_19 {
            get {
                return ResourceManager.GetString("MsgConf_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データ情報の変更は終了してしまいますが良いですか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConf_20 {
            get {
                return ResourceManager.GetString("MsgConf_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///  {0} が取得できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_01 {
            get {
                return ResourceManager.GetString("MsgErr_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データが 1 個もありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_02 {
            get {
                return ResourceManager.GetString("MsgErr_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイルからデータ情報が 1 個も取得できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_03 {
            get {
                return ResourceManager.GetString("MsgErr_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///  {0} ( {1} ) の中でデータが 1 個も取得できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_04 {
            get {
                return ResourceManager.GetString("MsgErr_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ送信時にエラーが返されました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_05 {
            get {
                return ResourceManager.GetString("MsgErr_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信ファイルのバージョンが判別できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_06 {
            get {
                return ResourceManager.GetString("MsgErr_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///  検索ワードを正しく指定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_07 {
            get {
                return ResourceManager.GetString("MsgErr_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データ情報が作成されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_08 {
            get {
                return ResourceManager.GetString("MsgErr_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯シーケンスデータは FF, FE 以外の値を指定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_09 {
            get {
                return ResourceManager.GetString("MsgErr_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機種が未接続もしくは、未設定のため、動作を継続できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_10 {
            get {
                return ResourceManager.GetString("MsgErr_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機種が未接続もしくは、未設定のため操作を行うことができません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_11 {
            get {
                return ResourceManager.GetString("MsgErr_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機種と、設定データ構造違いのため登録を行うことができません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_12 {
            get {
                return ResourceManager.GetString("MsgErr_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///  エンドユーザーライセンス契約書に同意しない場合は、このソフトウェアは使用できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_13 {
            get {
                return ResourceManager.GetString("MsgErr_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///  多重クリックを検知しました。送信処理を完了しますか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_14 {
            get {
                return ResourceManager.GetString("MsgErr_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信コード情報を取得できに間違いがありました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_15 {
            get {
                return ResourceManager.GetString("MsgErr_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///  通信ﾆｨ接続してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_16 {
            get {
                return ResourceManager.GetString("MsgErr_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///  途中Noと中央Noの間にファイルが存在しないためデータの挿入が行えませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_17 {
            get {
                return ResourceManager.GetString("MsgErr_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///  途中データが存在しないので削除できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_18 {
            get {
                return ResourceManager.GetString("MsgErr_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///  空白のエリアが残っています。入れ替えが行えませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_19 {
            get {
                return ResourceManager.GetString("MsgErr_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信ファイルの容量が、端末の送信最大値「 {1} 」byte を超えております。{0} に設定する為には容量を縮小して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErr_20 {
            get {
                return ResourceManager.GetString("MsgErr_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///  通信エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_ConnectionError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_ConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  端末から読み込んだデータが、送信指定ファイルと一致しません。ファイルを作り直すか、削除してやり直してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_DataFileMismatch {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_DataFileMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データファイルエリアの消去に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_DataSegmentEraseError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_DataSegmentEraseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  端末の再起動に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_FirmwareRestartError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_FirmwareRestartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  初期化に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_InitializeError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_InitializeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Password領域の消去に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_PasswordError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_PasswordError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  RAMデータ書き込み後のPCレジスタ設定に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_RAMLoadPCError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_RAMLoadPCError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  RAM転送に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_RAMTransmitError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_RAMTransmitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイル作成時試送信NG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_BSL_ReadDeviceToFileError {
            get {
                return ResourceManager.GetString("MsgErrCode_BSL_ReadDeviceToFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  デバイスのオープンに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_DeviceOpenError {
            get {
                return ResourceManager.GetString("MsgErrCode_DeviceOpenError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  20グループを超えます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_DiscontinuedGroup {
            get {
                return ResourceManager.GetString("MsgErrCode_DiscontinuedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///  50パターンを超えます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_DiscontinuedPattern {
            get {
                return ResourceManager.GetString("MsgErrCode_DiscontinuedPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データがありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_EmptyGroup {
            get {
                return ResourceManager.GetString("MsgErrCode_EmptyGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///  パターンデータがありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_EmptyPattern {
            get {
                return ResourceManager.GetString("MsgErrCode_EmptyPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///  存在に関するエラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_Exist {
            get {
                return ResourceManager.GetString("MsgErrCode_Exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイルが存在しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_FileNotFound {
            get {
                return ResourceManager.GetString("MsgErrCode_FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///  最初のパターンN0.が使用に設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_FirstPatternNotUse {
            get {
                return ResourceManager.GetString("MsgErrCode_FirstPatternNotUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///  フォルダが存在しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_FolderNotFound {
            get {
                return ResourceManager.GetString("MsgErrCode_FolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///  引数が不正です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_InvalidArgument {
            get {
                return ResourceManager.GetString("MsgErrCode_InvalidArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///  不正フォーマット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_InvalidFormat {
            get {
                return ResourceManager.GetString("MsgErrCode_InvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///  読み込みエラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_ReadError {
            get {
                return ResourceManager.GetString("MsgErrCode_ReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  タイムアウト に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_Timeout {
            get {
                return ResourceManager.GetString("MsgErrCode_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機種の違い に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_TypeDifference {
            get {
                return ResourceManager.GetString("MsgErrCode_TypeDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///  未初期化 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_Uninitialized {
            get {
                return ResourceManager.GetString("MsgErrCode_Uninitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///  不明なエラーがあります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_UnknownError {
            get {
                return ResourceManager.GetString("MsgErrCode_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  書き込みエラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrCode_WriteError {
            get {
                return ResourceManager.GetString("MsgErrCode_WriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  エラーコード {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOptionErrorCodeFormat {
            get {
                return ResourceManager.GetString("MsgOptionErrorCodeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード2で設定データを切り替えてよろしいですか? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSmartModeChange {
            get {
                return ResourceManager.GetString("MsgSmartModeChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器のグループ1に登録されているパターンのステップ数を全ステップを {0} に変更します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgStepChange {
            get {
                return ResourceManager.GetString("MsgStepChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Change?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_01 {
            get {
                return ResourceManager.GetString("MsgTitle_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Add?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_02 {
            get {
                return ResourceManager.GetString("MsgTitle_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Update?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_03 {
            get {
                return ResourceManager.GetString("MsgTitle_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///  パターンの結合を行いました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_04 {
            get {
                return ResourceManager.GetString("MsgTitle_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Paste?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_05 {
            get {
                return ResourceManager.GetString("MsgTitle_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Insert?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_06 {
            get {
                return ResourceManager.GetString("MsgTitle_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Delete?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_07 {
            get {
                return ResourceManager.GetString("MsgTitle_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Quit?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_10 {
            get {
                return ResourceManager.GetString("MsgTitle_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Erase?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_8 {
            get {
                return ResourceManager.GetString("MsgTitle_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Do You Want To Create?[Y/N] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_9 {
            get {
                return ResourceManager.GetString("MsgTitle_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///  new_icon に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap new_icon {
            get {
                object obj = ResourceManager.GetObject("new_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  open_icon に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap open_icon {
            get {
                object obj = ResourceManager.GetObject("open_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_copy に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_copy {
            get {
                object obj = ResourceManager.GetObject("p_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_copyinsert に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_copyinsert {
            get {
                object obj = ResourceManager.GetObject("p_copyinsert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_cut に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_cut {
            get {
                object obj = ResourceManager.GetObject("p_cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_delete に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_delete {
            get {
                object obj = ResourceManager.GetObject("p_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_insert に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_insert {
            get {
                object obj = ResourceManager.GetObject("p_insert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  p_paste に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap p_paste {
            get {
                object obj = ResourceManager.GetObject("p_paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  無効 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PalletStatusDisableName {
            get {
                return ResourceManager.GetString("PalletStatusDisableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  有効 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PalletStatusEnableName {
            get {
                return ResourceManager.GetString("PalletStatusEnableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  pat_la6_3 に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pat_la6_3 {
            get {
                object obj = ResourceManager.GetObject("pat_la6_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  pat_la6_5 に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pat_la6_5 {
            get {
                object obj = ResourceManager.GetObject("pat_la6_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  停止 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PreviewButton_StopInput {
            get {
                return ResourceManager.GetString("PreviewButton_StopInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///  発報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PreviewButton_TriggerInput {
            get {
                return ResourceManager.GetString("PreviewButton_TriggerInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容を取得しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive0 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  さまざまな情報を取得中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive10 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive10", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容を取得が終わりました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive12 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive12", resourceCulture);
            }
        }
        
        /// <summary>
        ///  リトライ(通信) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive2 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  BSLを実行します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive6 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive6", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容取得処理中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Receive9 {
            get {
                return ResourceManager.GetString("ProgressStatus_Receive9", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容を送信しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send0 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send0", resourceCulture);
            }
        }
        
        /// <summary>
        ///  初期処理を実行して準備をします に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send10 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send10", resourceCulture);
            }
        }
        
        /// <summary>
        ///  情報を読み込んでいます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send11 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send11", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定内容を送信し終わりました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send14 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send14", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ベリファイ処理を実行します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send16 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send16", resourceCulture);
            }
        }
        
        /// <summary>
        ///  リトライ(ビジー) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send2 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  BSLを更新し送信をします に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressStatus_Send6 {
            get {
                return ResourceManager.GetString("ProgressStatus_Send6", resourceCulture);
            }
        }
        
        /// <summary>
        ///  save_icon に類似しているローカライズされた Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap save_icon {
            get {
                object obj = ResourceManager.GetObject("save_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  バージョン確認中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinBusy_GettingVersion {
            get {
                return ResourceManager.GetString("WinBusy_GettingVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ファイル読み込み中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinBusy_Loading {
            get {
                return ResourceManager.GetString("WinBusy_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///  送信処理中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinBusy_Sending {
            get {
                return ResourceManager.GetString("WinBusy_Sending", resourceCulture);
            }
        }
        
        /// <summary>
        ///  明るさ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_GrpBrightness {
            get {
                return ResourceManager.GetString("WinComm_GrpBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///  光量削減スイッチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_GrpLightReduct {
            get {
                return ResourceManager.GetString("WinComm_GrpLightReduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///  取得時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblDataReadTime {
            get {
                return ResourceManager.GetString("WinComm_LblDataReadTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器の設定データバージョン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblDataVersion {
            get {
                return ResourceManager.GetString("WinComm_LblDataVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblLedBlue {
            get {
                return ResourceManager.GetString("WinComm_LblLedBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblLedGreen {
            get {
                return ResourceManager.GetString("WinComm_LblLedGreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblLedRed {
            get {
                return ResourceManager.GetString("WinComm_LblLedRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///  現モード（対象モードの機器に接続) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblModeSetting {
            get {
                return ResourceManager.GetString("WinComm_LblModeSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器の機種 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblProductType {
            get {
                return ResourceManager.GetString("WinComm_LblProductType", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器に登録された指令ステップ数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LblStepCount {
            get {
                return ResourceManager.GetString("WinComm_LblStepCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///  機器が光量削減に対応していません (設定データバージョンに対応する機器の情報がありません) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_LightReduct {
            get {
                return ResourceManager.GetString("WinComm_LightReduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///  通信設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinComm_WinTitle {
            get {
                return ResourceManager.GetString("WinComm_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[明るさ]が必要です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_Brightness {
            get {
                return ResourceManager.GetString("WinDialogDataSel_Brightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[ブザー]が必要です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_Buzzer {
            get {
                return ResourceManager.GetString("WinDialogDataSel_Buzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  データ取得時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_DataReadTime {
            get {
                return ResourceManager.GetString("WinDialogDataSel_DataReadTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[点灯時間]が必要です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_LightingTime {
            get {
                return ResourceManager.GetString("WinDialogDataSel_LightingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[点灯時間ステップ1～3]が必要です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_LightingTime_num {
            get {
                return ResourceManager.GetString("WinDialogDataSel_LightingTime_num", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[光量削減スイッチ]が必要です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogDataSel_LightReduct {
            get {
                return ResourceManager.GetString("WinDialogDataSel_LightReduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ[点灯時間ステップ1～3]が無いので点灯設定ステップ数を 1 にします に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinDialogNumSel_lightNum {
            get {
                return ResourceManager.GetString("WinDialogNumSel_lightNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード1設定データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode1Def_LblMode1Def {
            get {
                return ResourceManager.GetString("WinMode1Def_LblMode1Def", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード1設定データ初期値の変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode1Def_WinTitle {
            get {
                return ResourceManager.GetString("WinMode1Def_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  連携モード点滅状態遷移管理 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2_StopBlinkCycle {
            get {
                return ResourceManager.GetString("WinMode2_StopBlinkCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  戻る に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_BtnQuit {
            get {
                return ResourceManager.GetString("WinMode2Index_BtnQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  詳細情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_HeadDetail {
            get {
                return ResourceManager.GetString("WinMode2Index_HeadDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///  番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_HeadNo {
            get {
                return ResourceManager.GetString("WinMode2Index_HeadNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  サイズ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_HeadSize {
            get {
                return ResourceManager.GetString("WinMode2Index_HeadSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_HeadType {
            get {
                return ResourceManager.GetString("WinMode2Index_HeadType", resourceCulture);
            }
        }
        
        /// <summary>
        ///  番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_LblNo {
            get {
                return ResourceManager.GetString("WinMode2Index_LblNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  サイズ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_LblSpace {
            get {
                return ResourceManager.GetString("WinMode2Index_LblSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_LblType {
            get {
                return ResourceManager.GetString("WinMode2Index_LblType", resourceCulture);
            }
        }
        
        /// <summary>
        /// ※  詳細情報が表示されていない設定データは使用されていません。設定データを使用するには、
        ///連携モード設定データの詳細情報を入力して下さい
        ///
        ///※  光らせる時間は、機器が警報や停止情報を受付けてから警報パターンの発報を終了する時間です。  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_LblWarnMsg {
            get {
                return ResourceManager.GetString("WinMode2Index_LblWarnMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///  情報管理設備【 {0}】 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Index_WinTitle {
            get {
                return ResourceManager.GetString("WinMode2Index_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  停止データ[個別パターン]{0}の管理設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2StopData2_WinTitle {
            get {
                return ResourceManager.GetString("WinMode2StopData2_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  モード2設定データ(1OP) の詳細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type1_WinTitle {
            get {
                return ResourceManager.GetString("WinMode2Type1_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間(OP)付加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_AddonPower {
            get {
                return ResourceManager.GetString("WinMode2Type2_AddonPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点滅タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_BlinkingCycle {
            get {
                return ResourceManager.GetString("WinMode2Type2_BlinkingCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head1Blue {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head1Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head1Green {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head1Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head1Red {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head1Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head2Blue {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head2Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head2Green {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head2Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head2Red {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head2Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head3Blue {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head3Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head3Green {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head3Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head3Red {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head3Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head4Blue {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head4Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head4Green {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head4Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head4Red {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head4Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head5Blue {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head5Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head5Green {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head5Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_Head5Red {
            get {
                return ResourceManager.GetString("WinMode2Type2_Head5Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯[OP]付加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadAddonPow {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadAddonPow", resourceCulture);
            }
        }
        
        /// <summary>
        ///  OP ブザー音 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadBuzzer {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadLightTimeNum {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadLightTimeNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間:単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadLightUnit {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadLightUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadNo {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadStep1 {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadStep1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadStep2 {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadStep2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadStep3 {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadStep3", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadStep4 {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadStep4", resourceCulture);
            }
        }
        
        /// <summary>
        ///  ステップ5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_HeadStep5 {
            get {
                return ResourceManager.GetString("WinMode2Type2_HeadStep5", resourceCulture);
            }
        }
        
        /// <summary>
        ///  連続点灯の場合の繰り返し回数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_LightingRepeatSetting {
            get {
                return ResourceManager.GetString("WinMode2Type2_LightingRepeatSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_LightingTime_num {
            get {
                return ResourceManager.GetString("WinMode2Type2_LightingTime_num", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間:単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_LightingTimeUnit {
            get {
                return ResourceManager.GetString("WinMode2Type2_LightingTimeUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ(5OP) の詳細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type2_WinTitle {
            get {
                return ResourceManager.GetString("WinMode2Type2_WinTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯[OP]付加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_AddonPower {
            get {
                return ResourceManager.GetString("WinMode2Type3_AddonPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点滅タイプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_BlinkingCycle {
            get {
                return ResourceManager.GetString("WinMode2Type3_BlinkingCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head1Blue {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head1Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head1Green {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head1Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head1Red {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head1Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head2Blue {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head2Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head2Green {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head2Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head2Red {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head2Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head3Blue {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head3Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head3Green {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head3Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head3Red {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head3Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head4Blue {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head4Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head4Green {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head4Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head4Red {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head4Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  青 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head5Blue {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head5Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///  緑 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head5Green {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head5Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///  赤 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_Head5Red {
            get {
                return ResourceManager.GetString("WinMode2Type3_Head5Red", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯[OP]付加 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_HeadAddonPow {
            get {
                return ResourceManager.GetString("WinMode2Type3_HeadAddonPow", resourceCulture);
            }
        }
        
        /// <summary>
        ///  OP ブザー音 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_HeadBuzzer {
            get {
                return ResourceManager.GetString("WinMode2Type3_HeadBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_HeadLightTimeNum {
            get {
                return ResourceManager.GetString("WinMode2Type3_HeadLightTimeNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間:単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_HeadLightUnit {
            get {
                return ResourceManager.GetString("WinMode2Type3_HeadLightUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_HeadNo {
            get {
                return ResourceManager.GetString("WinMode2Type3_HeadNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  連続点灯の場合の繰り返し回数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_LightingRepeatSetting {
            get {
                return ResourceManager.GetString("WinMode2Type3_LightingRepeatSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_LightingTime_num {
            get {
                return ResourceManager.GetString("WinMode2Type3_LightingTime_num", resourceCulture);
            }
        }
        
        /// <summary>
        ///  点灯時間:単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_LightingTimeUnit {
            get {
                return ResourceManager.GetString("WinMode2Type3_LightingTimeUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  設定データ(5OP2) の詳細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WinMode2Type3_WinTitle {
            get {
                return ResourceManager.GetString("WinMode2Type3_WinTitle", resourceCulture);
            }
        }
    }
}
