namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties 
{    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap CMXH {
            get {
                object obj = ResourceManager.GetObject("CMXH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCH_40_B {
            get {
                object obj = ResourceManager.GetObject("EXCH_40_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCH_40_T {
            get {
                object obj = ResourceManager.GetObject("EXCH_40_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCM_10_B {
            get {
                object obj = ResourceManager.GetObject("EXCM_10_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCM_30_B {
            get {
                object obj = ResourceManager.GetObject("EXCM_30_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EXCM_30_T {
            get {
                object obj = ResourceManager.GetObject("EXCM_30_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ParameterPage_Measurements_CoordinateSystem1 {
            get {
                object obj = ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ParameterPage_Measurements_CoordinateSystem2 {
            get {
                object obj = ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ParameterPage_Measurements_CoordinateSystem3 {
            get {
                object obj = ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ParameterPage_Measurements_CoordinateSystem4 {
            get {
                object obj = ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
