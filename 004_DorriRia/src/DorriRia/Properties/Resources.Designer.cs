namespace DorriRia.Properties {
    using System;

    /// <summary>
    /// The images of Properties/Resources.resx. Art that is missing is a blank placeholder
    /// (Resources/blank.png).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorriRia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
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

        internal static System.Drawing.Bitmap EvriRel {
            get {
                object obj = ResourceManager.GetObject("EvriRel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_add {
            get {
                object obj = ResourceManager.GetObject("ico_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ico_sub {
            get {
                object obj = ResourceManager.GetObject("ico_sub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightOffMode {
            get {
                object obj = ResourceManager.GetObject("LightOffMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightRoadMode {
            get {
                object obj = ResourceManager.GetObject("LightRoadMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightRegionlMode {
            get {
                object obj = ResourceManager.GetObject("LightRegionlMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightRinglMode {
            get {
                object obj = ResourceManager.GetObject("LightRinglMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightAllMode {
            get {
                object obj = ResourceManager.GetObject("LightAllMode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LaserOpen {
            get {
                object obj = ResourceManager.GetObject("LaserOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LaserClose {
            get {
                object obj = ResourceManager.GetObject("LaserClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap laserLight {
            get {
                object obj = ResourceManager.GetObject("laserLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存INI {
            get {
                object obj = ResourceManager.GetObject("保存INI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
