/*
 * Declares the state of the editor's main form: the Windows Forms controls and menu items it
 * shows, the editing, selection and clipboard values its event handlers share, and the disposal of
 * its component container. None of the fields has an initializer except isLAFirmConnecting and
 * isProcessing, which are set to false, so every other field starts at its default (null, zero or
 * false) and must be assigned before use. The three System.Windows.Forms.Timer fields raise Tick
 * on the UI thread, so their handlers can read these fields and controls without marshalling.
 * isProcessing is volatile, so a value written on one thread is read fresh on another without a
 * lock. Dispose releases the container before handing off to the base form, on the call made when
 * the form is disposed.
 */
using System.ComponentModel;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using System.Collections.Generic;

namespace LADataEditor
{
  /// <summary>
  /// メインフォーム
  /// </summary>
  public partial class FrmMain : Form
  {
    #region コンポーネントデザイナ変数

    /// <summary>コンポーネントを格納</summary>
    private IContainer components = null;
    /// <summary>情報タブ</summary>
    private TabControl tabControlModeSetting;
    /// <summary>情報タブ</summary>
    private TabPage tabPageSignalMode;
    /// <summary>計装条件設定タブ</summary>
    private TabPage tabPageSmartMode;
    /// <summary>計装パターンタブ</summary>
    private TabPage tabPageProductCommon;
    /// <summary>計装パターンタブ</summary>
    private ComboBox comboSmartMode;
    /// <summary>ステップ数</summary>
    private ComboBox comboStepCount;
    /// <summary>安全状態</summary>
    private Label lbSmartMode;
    /// <summary>ステップ数</summary>
    private Label lbStepCount;
    /// <summary>計装パターンエディタ</summary>
    private GroupBox groupPatternEditor;
    /// <summary>表示設定</summary>
    private GroupBox groupSinePattern;
    /// <summary>サイン波作成ボタン</summary>
    private Button btnGenerateSineData;
    /// <summary>正?連続渦内側</summary>
    private GroupBox groupBox8;
    /// <summary>正?連続渦サイクル(速)</summary>
    private RadioButton radioCycleSpeedFast;
    /// <summary>正?連続渦サイクル(遅)</summary>
    private RadioButton radioCycleSpeedSlow;
    /// <summary>正?連続渦内パレット</summary>
    private Label lbSineColorPalette;
    /// <summary>パレット</summary>
    private Label lbColorPalette;
    /// <summary>プレビュー</summary>
    private GroupBox groupPreview;
    /// <summary>送信できない信号入力</summary>
    private Button btnPreviwOtherInput;
    /// <summary>送信用データのクリア</summary>
    private Button btnPreviwClearInput;
    /// <summary>一時停止ボタン</summary>
    private Button btnPreviwPause;
    /// <summary>停止ボタン(リセット)</summary>
    private Button btnPreviwStop;
    /// <summary>送信点灯燈送信ボタン</summary>
    private Button btnPreviwSkip;
    /// <summary>再生ボタン</summary>
    private Button btnPreviwPlayback;
    /// <summary>次の計装を選択(計装2-計装6)</summary>
    private Button btnNextPattern;
    /// <summary>前の計装を選択(計装1-計装5)</summary>
    private Button btnBackPattern;
    /// <summary>選択中計装</summary>
    private Label lbPatternNoText;
    /// <summary>表示設定</summary>
    private GroupBox groupPreviewSetting;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private ComboBox comboInterval;
    /// <summary>比色度補正ブロック(ラベル)</summary>
    private Label labelInterval;
    /// <summary>設定データ案内</summary>
    private GroupBox groupSetting;
    /// <summary>加速開始計装変更ブロック</summary>
    private GroupBox groupStopPattern;
    /// <summary>加速開始計装変更ブロック(コンボ)</summary>
    private ComboBox comboStopPattern;
    /// <summary>別間隔変更</summary>
    private GroupBox groupTimeSpanSettiing;
    /// <summary>0.01秒間隔ラジオ</summary>
    private RadioButton radio1sSecond;
    /// <summary>0.1秒間隔ラジオ</summary>
    private RadioButton radio100msSecond;
    /// <summary>値幅調整チェック</summary>
    private CheckBox chkUseBligthtnessRedution;
    /// <summary>パレット機能セレクト</summary>
    private Button btnSmartModeGPaste;
    /// <summary>パレット機能セレクト</summary>
    private Button btnSmartModeGCopy;
    /// <summary>パレット機能セレクト</summary>
    private ComboBox comboSmartModeGroupNo;
    /// <summary>条件判定設定</summary>
    private Label labelSmartModeGroupNo;
    /// <summary>条件判定設定</summary>
    private DataGridView dataGridStopPattern;
    /// <summary>条件判定設定</summary>
    private PictureBox picColorPalette;
    /// <summary>パレット</summary>
    private Button btnColorPalette;
    /// <summary>パレット</summary>
    private PictureBox picSineColorPalette;
    /// <summary>正?連続渦内パレット</summary>
    private Button btnSineColorPalette;
    /// <summary>機種</summary>
    private Label lbLAModel;
    /// <summary>機種</summary>
    private Label lbLAVersion;
    /// <summary>情報ビュー</summary>
    private PictureBox picAlrevan;
    /// <summary>ファイル入出力_データ送信ボタン</summary>
    private Button btnSendtoProduct;
    /// <summary>ファイル入出力_データ受信ボタン</summary>
    private Button btnReceivefromProduct;
    /// <summary>ファイル入出力_データ受信ボタン</summary>
    private ProgressBar progressBarStatus;
    /// <summary>Menuストリップ</summary>
    private MenuStrip menuStrip;
    /// <summary>Menu_1</summary>
    private ToolStripMenuItem toolStripMenuItemFile;
    /// <summary>Menu_2</summary>
    private ToolStripMenuItem toolStripMenuItemCreateNewData;
    /// <summary>Menu_3</summary>
    private ToolStripMenuItem toolStripMenuItemRead;
    /// <summary>Menu_4</summary>
    private ToolStripMenuItem toolStripMenuItemSave;
    /// <summary>Menu_5</summary>
    private ToolStripMenuItem toolStripMenuItemEdit;
    /// <summary>Menu_6</summary>
    private ToolStripMenuItem toolStripMenuItemCommunication;
    /// <summary>Menu_7</summary>
    private ToolStripMenuItem toolStripMenuItemHelp;
    /// <summary>Menu_8</summary>
    private ToolStripMenuItem toolStripMenuItemHelpView;
    /// <summary>点滅パターン機能</summary>
    private ComboBox comboSignalModeFlashRate;
    /// <summary>明るさ設定機能</summary>
    private ComboBox comboSignalModeBuzzerNo;
    /// <summary>点滅パターン機能</summary>
    private Label lbSignalModeFlashRate;
    /// <summary>点滅パターン機能</summary>
    private Label lbSignalModeBuzzerNo;
    /// <summary>プレビュー</summary>
    private GroupBox groupPreviewProduct;
    /// <summary>プレビュー_送信</summary>
    private Button btnPPOtherInput;
    /// <summary>プレビュー_送信</summary>
    private Button btnPPClearInput;
    /// <summary>プレビュー_送信</summary>
    private Button btnPPPlayback;
    /// <summary>明るさ設定機能</summary>
    private PictureBox picSmartModeBuzzer;
    /// <summary>言語ビュー</summary>
    private ToolStripMenuItem toolStripMenuItemLanguage;
    /// <summary>パレット機能セレクト</summary>
    private Button btnSmartModeGNew;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private Label lbSmartModeStep5;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private Label lbSmartModeStep4;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private Label lbSmartModeStep3;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private Label lbSmartModeStep2;
    /// <summary>比色度補正ブロック(コンボ)</summary>
    private Label lbSmartModeStep1;
    /// <summary>点灯時間・点滅パターン文言</summary>
    private Label lbSignalModeStep1;
    /// <summary>点灯時間・点滅パターン文言</summary>
    private Label lbSignalModeStep2;
    /// <summary>点灯時間・点滅パターン文言</summary>
    private Label lbSignalModeStep3;
    /// <summary>点灯時間・点滅パターン文言</summary>
    private Label lbSignalModeStep4;
    /// <summary>点灯時間・点滅パターン文言</summary>
    private Label lbSignalModeStep5;
    /// <summary>計装パターン入出力ビュー</summary>
    private ToolStripMenuItem groupToolStripMenuItem;
    /// <summary>計装パターングループ_コピー</summary>
    private ToolStripMenuItem copyGrpToolStripMenuItem;
    /// <summary>計装パターングループ_ペースト</summary>
    private ToolStripMenuItem pasteGrpToolStripMenuItem;
    /// <summary>計装パターン編集ビュー</summary>
    private ToolStripMenuItem patternToolStripMenuItem;
    /// <summary>計装パターン編集ビュー_コピー</summary>
    private ToolStripMenuItem copyPtnToolStripMenuItem;
    /// <summary>計装パターン編集ビュー_切り取り</summary>
    private ToolStripMenuItem cutPtnToolStripMenuItem;
    /// <summary>計装パターン編集ビュー_ペースト</summary>
    private ToolStripMenuItem pastePtnToolStripMenuItem;
    /// <summary>点灯・高輝度動作</summary>
    private GroupBox groupLightRepeatSetting;
    /// <summary>点灯・高輝度動作</summary>
    private ComboBox comboLightRepeatSetting;
    /// <summary>プログレスバー重なり状態表示タイマ</summary>
    private System.Windows.Forms.Timer timerLowScan;
    /// <summary>テーブル選択状態制御タイマ</summary>
    private System.Windows.Forms.Timer timerSelectGrid;
    /// <summary>LA信号状態取得タイマ</summary>
    private System.Windows.Forms.Timer timerSimScan;
    /// <summary>ファイル入出力ビュー</summary>
    private ToolStripMenuItem toolStripMenuItemSendtoProduct;
    /// <summary>ファイル入出力ビュー</summary>
    private ToolStripMenuItem toolStripMenuItemReceivefromProduct;
    /// <summary>パレット状態表示</summary>
    private Label lbColorPaletteStatus;
    /// <summary>ブザーパターン内パレット</summary>
    private Label lbSmartModeBuzzerNo;
    /// <summary>ブザーパターン機能</summary>
    private Label lbSmartModeBuzzer;
    /// <summary>プログレスステータスラベル</summary>
    private Label progressStatusLabel;
    /// <summary>バージョン番号</summary>
    private Label versionNoLabel;
    /// <summary>モデル名</summary>
    private Label modelNameLabel;
    /// <summary>計装パターン</summary>
    private Label lbPatternNo;
    /// <summary>言語ビュー英語</summary>
    private ToolStripMenuItem englishToolStripMenuItem;
    /// <summary>言語ビュー日本語</summary>
    private ToolStripMenuItem japaneseToolStripMenuItem;
    /// <summary>機種名</summary>
    private Label lbSmartModeName;
    /// <summary>バージョン情報</summary>
    private ToolStripMenuItem aboutToolStripMenuItem;
    /// <summary>計装パターン編集ビュー_挿入</summary>
    private ToolStripMenuItem insertPtnToolStripMenuItem;
    /// <summary>計装パターン編集ビュー_削除</summary>
    private ToolStripMenuItem deletePtnToolStripMenuItem;
    /// <summary>ファイル入出力ビュー_Import</summary>
    private ToolStripMenuItem toolStripMenuItemImport;
    /// <summary>ファイル入出力ビュー_Export</summary>
    private ToolStripMenuItem toolStripMenuItemExport;
    /// <summary>メニューなし_区切り線</summary>
    private ToolStripSeparator toolStripSeparator1;
    /// <summary>計装パターン編集ビュー_挿入（コピー）</summary>
    private ToolStripMenuItem insertCopyPtnToolStripMenuItem;
    /// <summary>ツールストリップ（メインメニューバー表示）</summary>
    private ToolStrip toolStrip;
    /// <summary>ツールストリップ_新規作成</summary>
    private ToolStripButton toolStripButton_New;
    /// <summary>ツールストリップ_ファイルを開く</summary>
    private ToolStripButton toolStripButton_Open;
    /// <summary>ツールストリップ_保存</summary>
    private ToolStripButton toolStripButton_Save;
    /// <summary>ロゴ</summary>
    private PictureBox pictureBox1;
    /// <summary>ツールストリップ_区切り線</summary>
    private ToolStripSeparator toolStripSeparator2;
    /// <summary>ツールストリップ_インポート</summary>
    private ToolStripButton toolStripButton_Inport;
    /// <summary>ツールストリップ_エクスポート</summary>
    private ToolStripButton toolStripButton_Export;
    /// <summary>ツールストリップ_区切り線</summary>
    private ToolStripSeparator toolStripSeparator3;
    /// <summary>ツールストリップ_コピー</summary>
    private ToolStripButton toolStripButton_PtnCopy;
    /// <summary>ツールストリップ_切り取り</summary>
    private ToolStripButton toolStripButton_PtnCut;
    /// <summary>ツールストリップ_貼り付け</summary>
    private ToolStripButton toolStripButton_PtnPaste;
    /// <summary>ツールストリップ_挿入</summary>
    private ToolStripButton toolStripButton_PtnInsrt;
    /// <summary>ツールストリップ_削除</summary>
    private ToolStripButton toolStripButton_PtnDel;
    /// <summary>表示設定文字</summary>
    private Label label1;
    /// <summary>ツールストリップ_挿入(コピースト)</summary>
    private ToolStripButton toolStripButton_PtnCpyInsrt;
    /// <summary>言語ビュードイツ語</summary>
    private ToolStripMenuItem deutschToolStripMenuItem;
    /// <summary>言語ビューフランス語</summary>
    private ToolStripMenuItem frenchToolStripMenuItem;
    /// <summary>表示設定文字</summary>
    private DataGridViewTextBoxColumn columnPattrrn;
    /// <summary>パターンデータグリッド</summary>
    internal DataGridView dataGridPattern;
    /// <summary>停止計装マスクデータグリッド</summary>
    private DataGridViewTextBoxColumn columnStop;
    /// <summary>言語ビュー(伊)</summary>
    private ToolStripMenuItem litalianoToolStripMenuItem;
    /// <summary>言語ビュー(Thai)</summary>
    private ToolStripMenuItem ไทยToolStripMenuItem;
    /// <summary>個別文字表示</summary>
    private RadioButton radioButton1;
    /// <summary>個別文字表示</summary>
    private RadioButton radioButton2;
    /// <summary>個別文字表示グループ</summary>
    private GroupBox groupBox1;
    /// <summary>言語ビュー(台)</summary>
    private ToolStripMenuItem taiwaneseToolStripMenuItem;
    /// <summary>言語ビュー(簡)</summary>
    private ToolStripMenuItem 中文簡体字SimplifiedToolStripMenuItem;
    /// <summary>言語ビュー(韓)</summary>
    private ToolStripMenuItem koreanToolStripMenuItem;

    /// <summary>バックアップデータ</summary>
    private byte[] backupData;
    /// <summary>設定データファイル</summary>
    private SettingDataFile settingData;
    /// <summary>スマートモードデータのインデックス</summary>
    private int smartModeDataIndex;
    /// <summary>スマートモードサイクルデータのインデックス</summary>
    private int smartModeCycleDataIndex;
    /// <summary>パレット使用モード</summary>
    private bool isPaletteUseMode;
    /// <summary>バックアップ値</summary>
    private object backupValue;
    /// <summary>コピーしたグループデータ</summary>
    private object copyGrpData;
    /// <summary>グリッド選択タイマのカウンタ</summary>
    private int selectGridTimerCounter;
    /// <summary>選択状態</summary>
    private FrmMain.SelectState selectState;
    /// <summary>編集中のグリッド種別</summary>
    private FrmMain.SelectedGridType editingGridType;
    /// <summary>選択中のグリッド種別</summary>
    private FrmMain.SelectedGridType selectedGridType;
    /// <summary>選択中のグリッド列</summary>
    private DataGridViewSelectedColumnCollection selectGridCols;
    /// <summary>選択中のグリッドセル</summary>
    private DataGridViewSelectedCellCollection selectGridCell;
    /// <summary>シミュレーション</summary>
    private Simulation simulation;
    /// <summary>コンポーネント初期化中</summary>
    private bool isInitializeComp;
    /// <summary>ステップ変更情報</summary>
    private FrmMain.StepChange stepChangeInfo;
    /// <summary>自動トリガー入力データ</summary>
    private bool isAutoTriggerInputData;

    /// <summary>LAファームウェアとの接続情報</summary>
    private bool isLAFirmConnecting = false;

    /// <summary>処理の状態</summary>
    protected volatile bool isProcessing = false;

    /// <summary>
    /// Maps an int key to a string. With no initializer it stays null until assigned, and any
    /// lookup before then throws NullReferenceException. Once it exists, reading a key it lacks
    /// through the indexer throws KeyNotFoundException, while TryGetValue returns false and leaves
    /// the out value null. Adding a key already present with Add throws ArgumentException, and
    /// assigning through the indexer overwrites it, so each key holds at most one string. Being
    /// protected, a derived form can read it or replace the whole dictionary.
    /// </summary>
    protected Dictionary<int, string> sendProgressMessageDictionary;
    /// <summary>
    /// Same shape as sendProgressMessageDictionary but a separate instance, so a key present in one
    /// says nothing about the other. For example, holding key 1 in the send table does not make a
    /// lookup of key 1 here succeed. The null, missing-key and duplicate-key behaviour described
    /// above applies here in the same way, and it is likewise null until assigned.
    /// </summary>
    protected Dictionary<int, string> receiveProgressMessageDictionary;
    /// <summary>
    /// Keyed by Result.Code values instead of ints, so lookups use Result.Code's own equality and
    /// hash code, and each distinct code maps to at most one string. A code with no entry makes the
    /// indexer throw KeyNotFoundException, so a lookup for a code that may be absent needs
    /// TryGetValue or ContainsKey first. Like the two tables above, it is null until assigned.
    /// </summary>
    protected Dictionary<Result.Code, string> errorMessageDictionary;


    /// <summary>
    /// リソースをクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      // disposing is true when the call comes through the public Dispose and false when it comes
      // from the finalizer, where other managed objects may already have been finalized and must
      // not be touched. components is also null whenever nothing has been placed in it, so the
      // check avoids a NullReferenceException.
      if (disposing && (components != null))
      {
        // Disposing the container disposes every component that was added to it. For any of the
        // timers registered there, this stops them, so no further Tick fires into a form that is
        // being torn down.
        components.Dispose();
      }
      // Sits outside the if, so the base Form runs its own cleanup on both the disposing and the
      // finalizer path. It releases the window handle and, when disposing is true, the child
      // controls in the Controls collection. Leaving it out would leak the handle and keep those
      // controls alive. It runs after the container so that the components are already released
      // before the form's own teardown starts.
      base.Dispose(disposing);
    }
    #endregion
  }
}
