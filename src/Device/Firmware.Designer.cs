namespace LADataEditor.Device {
    /// <summary>
    ///   保存されている型が厳密に指定されたリソースなどを検索するためのクラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、ResGen を実行し直すか、
    // または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Firmware {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Firmware() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LADataEditor.Device.Firmware", typeof(Firmware).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string BSL_PASSWORD_AREA {
            get {
                return ResourceManager.GetString("BSL_PASSWORD_AREA", resourceCulture);
            }
        }
        
        internal static string COMMAND_1 {
            get {
                return ResourceManager.GetString("COMMAND_1", resourceCulture);
            }
        }
        
        internal static string COMMAND_2 {
            get {
                return ResourceManager.GetString("COMMAND_2", resourceCulture);
            }
        }
        
        internal static string DEVICE_ID {
            get {
                return ResourceManager.GetString("DEVICE_ID", resourceCulture);
            }
        }
        
        internal static string DEVICE_ID_BSL {
            get {
                return ResourceManager.GetString("DEVICE_ID_BSL", resourceCulture);
            }
        }
        
        internal static string RAM_BSL {
            get {
                return ResourceManager.GetString("RAM_BSL", resourceCulture);
            }
        }
        
        internal static string RESTART_CMD {
            get {
                return ResourceManager.GetString("RESTART_CMD", resourceCulture);
            }
        }
        
        internal static string VENDOR_ID {
            get {
                return ResourceManager.GetString("VENDOR_ID", resourceCulture);
            }
        }
        
        internal static string VENDOR_ID_BSL {
            get {
                return ResourceManager.GetString("VENDOR_ID_BSL", resourceCulture);
            }
        }
    }
}
