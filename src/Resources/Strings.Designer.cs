namespace JigsawPuzzle.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Strings() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JigsawPuzzle.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 应用 的本地化字符串。
        /// </summary>
        public string strApply {
            get {
                return ResourceManager.GetString("strApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 反光 的本地化字符串。
        /// </summary>
        public string strB {
            get {
                return ResourceManager.GetString("strB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public string strCancel {
            get {
                return ResourceManager.GetString("strCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 自定义尺寸 的本地化字符串。
        /// </summary>
        public string strCustomSize {
            get {
                return ResourceManager.GetString("strCustomSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入密码 的本地化字符串。
        /// </summary>
        public string strEnterPassword {
            get {
                return ResourceManager.GetString("strEnterPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入用户名 的本地化字符串。
        /// </summary>
        public string strEnterUserName {
            get {
                return ResourceManager.GetString("strEnterUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 绿色 的本地化字符串。
        /// </summary>
        public string strG {
            get {
                return ResourceManager.GetString("strG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 高度 的本地化字符串。
        /// </summary>
        public string strHeight {
            get {
                return ResourceManager.GetString("strHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拼图风格 的本地化字符串。
        /// </summary>
        public string strJigsawStyle {
            get {
                return ResourceManager.GetString("strJigsawStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JPEG质量 的本地化字符串。
        /// </summary>
        public string strJPEGQuality {
            get {
                return ResourceManager.GetString("strJPEGQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 锁定长宽比 的本地化字符串。
        /// </summary>
        public string strKeepAspectRatio {
            get {
                return ResourceManager.GetString("strKeepAspectRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接线颜色 的本地化字符串。
        /// </summary>
        public string strLineColor {
            get {
                return ResourceManager.GetString("strLineColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接线宽度 的本地化字符串。
        /// </summary>
        public string strLineWeight {
            get {
                return ResourceManager.GetString("strLineWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登录失败 的本地化字符串。
        /// </summary>
        public string strLoginFail {
            get {
                return ResourceManager.GetString("strLoginFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登录成功 的本地化字符串。
        /// </summary>
        public string strLoginSuccess {
            get {
                return ResourceManager.GetString("strLoginSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 获取画廊URL请登录 的本地化字符串。
        /// </summary>
        public string strLoginTips {
            get {
                return ResourceManager.GetString("strLoginTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登录 的本地化字符串。
        /// </summary>
        public string strLoginTitle {
            get {
                return ResourceManager.GetString("strLoginTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 消息窗口 的本地化字符串。
        /// </summary>
        public string strMessage {
            get {
                return ResourceManager.GetString("strMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认 的本地化字符串。
        /// </summary>
        public string strOK {
            get {
                return ResourceManager.GetString("strOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原始照片 的本地化字符串。
        /// </summary>
        public string strOriginalPhoto {
            get {
                return ResourceManager.GetString("strOriginalPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 密码 的本地化字符串。
        /// </summary>
        public string strPassword {
            get {
                return ResourceManager.GetString("strPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 网页上传 的本地化字符串。
        /// </summary>
        public string strPublishtosite {
            get {
                return ResourceManager.GetString("strPublishtosite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 红色 的本地化字符串。
        /// </summary>
        public string strR {
            get {
                return ResourceManager.GetString("strR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存照片 的本地化字符串。
        /// </summary>
        public string strSaveTitle {
            get {
                return ResourceManager.GetString("strSaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 增强锐度 的本地化字符串。
        /// </summary>
        public string strSharpen {
            get {
                return ResourceManager.GetString("strSharpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 增强边缘 的本地化字符串。
        /// </summary>
        public string strSharpenEdge {
            get {
                return ResourceManager.GetString("strSharpenEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发布到网页 的本地化字符串。
        /// </summary>
        public string strUploadTitle {
            get {
                return ResourceManager.GetString("strUploadTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 用户名 的本地化字符串。
        /// </summary>
        public string strUserName {
            get {
                return ResourceManager.GetString("strUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 宽度 的本地化字符串。
        /// </summary>
        public string strWidth {
            get {
                return ResourceManager.GetString("strWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 个人画廊网址 的本地化字符串。
        /// </summary>
        public string strYourUserGalleryURL {
            get {
                return ResourceManager.GetString("strYourUserGalleryURL", resourceCulture);
            }
        }
    }
}
