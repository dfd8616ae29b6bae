// The head of the strongly-typed resource class that the Translation*.Designer.cs parts are generated with (resource
// manager, culture, constructor). Translation.resx beside it holds the texts of the designers' summary comments.
namespace Zallevia.Tool.Drives.Localisation {
    using System;
    using System.Globalization;
    using System.Resources;

    public partial class Translation {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        public Translation() {
        }

        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("Zallevia.Tool.Drives.Localisation.Translation", typeof(Translation).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
