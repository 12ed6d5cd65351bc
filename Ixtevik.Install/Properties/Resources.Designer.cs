namespace Ixtevik.Install.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixtevik.Install.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。each resource
        ///   。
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
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_BG {
            get {
                object obj = ResourceManager.GetObject("instmenu_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_end_DIS {
            get {
                object obj = ResourceManager.GetObject("instmenu_end_DIS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_end_NML {
            get {
                object obj = ResourceManager.GetObject("instmenu_end_NML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_end_OVR {
            get {
                object obj = ResourceManager.GetObject("instmenu_end_OVR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_end_SEL {
            get {
                object obj = ResourceManager.GetObject("instmenu_end_SEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_inst_DIS {
            get {
                object obj = ResourceManager.GetObject("instmenu_inst_DIS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_inst_NML {
            get {
                object obj = ResourceManager.GetObject("instmenu_inst_NML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_inst_OVR {
            get {
                object obj = ResourceManager.GetObject("instmenu_inst_OVR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_inst_SEL {
            get {
                object obj = ResourceManager.GetObject("instmenu_inst_SEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_url_NML {
            get {
                object obj = ResourceManager.GetObject("instmenu_url_NML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap instmenu_url_OVR {
            get {
                object obj = ResourceManager.GetObject("instmenu_url_OVR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
