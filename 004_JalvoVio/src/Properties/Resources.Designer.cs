namespace JalvoVio.Properties {
    
    
    /// <summary>
    ///   强类型资源类，用于查找图片资源。
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("JalvoVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap play1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("play1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap stop1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("stop1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap p {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("p", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_5", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _33 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("33", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_3 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_3", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_8 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_8", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap people {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("people", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap fasongjilu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("fasongjilu", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap task {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("task", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Issued {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Issued", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap outgoing {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("outgoing", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap received {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("received", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap peizhimoban {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("peizhimoban", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap journal {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("journal", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picMessage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picMessage", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap sendTiming {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sendTiming", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap changyongduanyu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("changyongduanyu", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap wenziyuyinqunfa {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wenziyuyinqunfa", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap luyinyuyinqunfa {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("luyinyuyinqunfa", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap moban {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("moban", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap yuyinjilu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("yuyinjilu", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap yuyinpeizhifasong {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("yuyinpeizhifasong", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap yuyinritongji {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("yuyinritongji", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_9 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_9", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap leftbg {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("leftbg", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap line {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("line", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_2", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_6", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap picture_4 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("picture_4", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap stop2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("stop2", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap down {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("down", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap downloanding {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("downloanding", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap tick {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tick", resourceCulture)));
            }
        }
    }
}
