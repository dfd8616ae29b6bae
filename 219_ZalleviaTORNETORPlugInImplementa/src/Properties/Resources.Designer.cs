namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties 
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap ArrowRight {
            get {
                object obj = ResourceManager.GetObject("ArrowRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ConnBasic {
            get {
                object obj = ResourceManager.GetObject("ConnBasic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorAddSelC {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorAddSelC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorAddSelCSelB {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorAddSelCSelB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorAsym {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorAsym", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorBase {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorBase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorNone {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorOnlyAsym {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorOnlyAsym", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorOnlySelB {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorOnlySelB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorRamp {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorRamp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorRampAddSelC {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorRampAddSelC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorRampAddSelCSelB {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorRampAddSelCSelB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorRampAsym {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorRampAsym", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorRampSelB {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorRampSelB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SetpointSelectorSelB {
            get {
                object obj = ResourceManager.GetObject("SetpointSelectorSelB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
