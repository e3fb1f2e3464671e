#pragma warning disable 1591

namespace MultiReaderSystem.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MultiReaderSystem.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MU_E {
            get {
                object obj = ResourceManager.GetObject("MU_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MU232_e {
            get {
                object obj = ResourceManager.GetObject("MU232_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MU232_eE {
            get {
                object obj = ResourceManager.GetObject("MU232_eE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MU232_eT {
            get {
                object obj = ResourceManager.GetObject("MU232_eT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MU232_eTE {
            get {
                object obj = ResourceManager.GetObject("MU232_eTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU_M {
            get {
                object obj = ResourceManager.GetObject("SU_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_e {
            get {
                object obj = ResourceManager.GetObject("SU232_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eE {
            get {
                object obj = ResourceManager.GetObject("SU232_eE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eM {
            get {
                object obj = ResourceManager.GetObject("SU232_eM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eME {
            get {
                object obj = ResourceManager.GetObject("SU232_eME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eMT {
            get {
                object obj = ResourceManager.GetObject("SU232_eMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eMTE {
            get {
                object obj = ResourceManager.GetObject("SU232_eMTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eT {
            get {
                object obj = ResourceManager.GetObject("SU232_eT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SU232_eTE {
            get {
                object obj = ResourceManager.GetObject("SU232_eTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_e {
            get {
                object obj = ResourceManager.GetObject("SUHID_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eE {
            get {
                object obj = ResourceManager.GetObject("SUHID_eE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eM {
            get {
                object obj = ResourceManager.GetObject("SUHID_eM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eME {
            get {
                object obj = ResourceManager.GetObject("SUHID_eME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eMT {
            get {
                object obj = ResourceManager.GetObject("SUHID_eMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eMTE {
            get {
                object obj = ResourceManager.GetObject("SUHID_eMTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eT {
            get {
                object obj = ResourceManager.GetObject("SUHID_eT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SUHID_eTE {
            get {
                object obj = ResourceManager.GetObject("SUHID_eTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_e {
            get {
                object obj = ResourceManager.GetObject("XU_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eE {
            get {
                object obj = ResourceManager.GetObject("XU_eE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eM {
            get {
                object obj = ResourceManager.GetObject("XU_eM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eME {
            get {
                object obj = ResourceManager.GetObject("XU_eME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eMT {
            get {
                object obj = ResourceManager.GetObject("XU_eMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eMTE {
            get {
                object obj = ResourceManager.GetObject("XU_eMTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eT {
            get {
                object obj = ResourceManager.GetObject("XU_eT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap XU_eTE {
            get {
                object obj = ResourceManager.GetObject("XU_eTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
