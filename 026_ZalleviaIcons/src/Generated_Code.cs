/*
 * Supplies WPF XAML markup extensions, one class per icon. Each one either loads a PNG bitmap from
 * the png resource folder of the Zallevia.Icons assembly or creates a new instance of the
 * Zallevia.Icons type whose name matches the class name without the Extension suffix. Every class
 * has the same shape: a private IconSize, a public withArg flag, a GetImage property whose setter
 * writes both, two constructors and a ProvideValue override. XAML first builds the extension
 * through one of the constructors and any property setters, then calls ProvideValue, which reads
 * the flag to choose between the bitmap and the icon object. In the bitmap branch, IconSize.small
 * selects the _small file and any other size value selects the _medium file.
 */
using System;

namespace Zallevia.Icons
{
    /// <summary>
    /// Markup extension for the Language icon. Written with no argument it yields a
    /// Zallevia.Icons.Language object. Written with a size argument it yields a BitmapImage of
    /// Language_medium.png or Language_small.png.
    /// </summary>
    public class LanguageExtension : System.Windows.Markup.MarkupExtension
    {
        /// <summary>
        /// Holds the chosen size, which is read only in the bitmap branch. Until GetImage is
        /// assigned it holds the default value of IconSize.
        /// </summary>
        private IconSize imageFlavor;
        /// <summary>
        /// Switch read by ProvideValue: false returns the icon object and true returns the bitmap.
        /// It is public, so it can be written directly; setting it to true without assigning
        /// GetImage loads the file picked by the default IconSize value.
        /// </summary>
        public bool withArg = false;
        /// <summary>
        /// Setting this property stores the size and turns on the bitmap branch in one step,
        /// whether it is set through the one-argument constructor or as a named property in XAML.
        /// Reading it returns the size and leaves the flag alone. Once set, the flag stays true
        /// unless withArg is written back to false.
        /// </summary>
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        /// <summary>
        /// Used when the extension is written with no argument. withArg keeps its false initial
        /// value, so ProvideValue returns the icon object.
        /// </summary>
        public LanguageExtension()
            : base()
        {
        }

        /// <summary>
        /// Used for a single positional argument. The value goes through the GetImage setter rather
        /// than straight into the field, and that setter is what sets withArg.
        /// </summary>
        public LanguageExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        /// <summary>
        /// The XAML processor calls this after construction and any property assignment, so the
        /// result reflects the last size set. Each call builds a new object, and nothing is cached
        /// between calls.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_medium.png";
                // Example: with GetImage = IconSize.small the string becomes
                // .../png/Language_small.png. With any other IconSize value it keeps the _medium
                // name.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                // BitmapImage accepts UriSource only between BeginInit and EndInit, and assigning
                // it after EndInit throws. The three calls must therefore stay in this order.
                argImage.BeginInit();
                // The string is an absolute pack URI, so RelativeOrAbsolute parses it as absolute.
                // The kind would only matter if the string were changed to a relative path.
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                // Ends initialization with UriSource as the only property set, and from here the
                // image is loaded from that URI.
                argImage.EndInit();
                return argImage;
            }

            // No-argument branch: each call returns a fresh Zallevia.Icons.Language, so two uses
            // in XAML never share one instance.
            return new Zallevia.Icons.Language();
        }
    }
    /// <summary>
    /// Same switch as LanguageExtension, for the Language_Chinese icon. Its bitmap files are
    /// Language_Chinese_medium.png and Language_Chinese_small.png, and its object is
    /// Zallevia.Icons.Language_Chinese.
    /// </summary>
    public class Language_ChineseExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Language_ChineseExtension()
            : base()
        {
        }

        /// <summary>
        /// A positional size in XAML lands here. Because it is assigned through GetImage, it also
        /// sets withArg, so ProvideValue later returns a bitmap rather than a Language_Chinese
        /// object.
        /// </summary>
        public Language_ChineseExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Chinese_medium.png";
                // IconSize.small is the only value compared, so every other member keeps
                // Language_Chinese_medium.png.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Chinese_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Language_Chinese();
        }
    }
    /// <summary>
    /// Markup extension pairing the Language_English PNG files with the
    /// Zallevia.Icons.Language_English object, chosen by whether a size was supplied.
    /// </summary>
    public class Language_EnglishExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        /// <summary>
        /// Starts false on every new instance. The parameterless constructor leaves it false, and
        /// in that case no bitmap is created at all.
        /// </summary>
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Language_EnglishExtension()
            : base()
        {
        }

        public Language_EnglishExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_English_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_English_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                // Opens the initialization bracket; the UriSource assignment that follows must
                // stay inside it.
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Language_English();
        }
    }
    /// <summary>
    /// Markup extension for the Language_German icon. With a size it loads
    /// Language_German_medium.png or Language_German_small.png; without one it creates
    /// Zallevia.Icons.Language_German.
    /// </summary>
    public class Language_GermanExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Language_GermanExtension()
            : base()
        {
        }

        public Language_GermanExtension(IconSize imageType)
            : base()
        {
            // Assigns through the property, not the field, so the flag is raised together with the
            // size.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Example: {Language_GermanExtension small} reaches this point with imageFlavor
                // set to small, so the next line replaces this string with the
                // Language_German_small.png URI.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_German_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_German_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Language_German();
        }
    }
    /// <summary>
    /// Markup extension for the Language_Japanese icon, switching between the two Language_Japanese
    /// PNG sizes and a new Zallevia.Icons.Language_Japanese object.
    /// </summary>
    public class Language_JapaneseExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            // Setting any size value, small or not, raises withArg. Giving a size at all is what
            // selects the bitmap branch.
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Language_JapaneseExtension()
            : base()
        {
        }

        public Language_JapaneseExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Japanese_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Japanese_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Reached only while withArg is false, which means neither constructor argument nor
            // property assignment supplied a size.
            return new Zallevia.Icons.Language_Japanese();
        }
    }
    /// <summary>
    /// Markup extension for the Language_Set icon, built on the same size-or-object rule as the
    /// other extensions here.
    /// </summary>
    public class Language_SetExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        /// <summary>
        /// Public field, so code outside the class can clear it after a size was set. ProvideValue
        /// then returns the Language_Set object while the stored size is kept.
        /// </summary>
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Language_SetExtension()
            : base()
        {
        }

        public Language_SetExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Starts with the medium file; only IconSize.small switches it to
                // Language_Set_small.png.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Set_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Language_Set_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Language_Set();
        }
    }
    /// <summary>
    /// Markup extension for the Left icon. With a size it returns a BitmapImage of Left_medium.png
    /// or Left_small.png; without one it returns a new Zallevia.Icons.Left.
    /// </summary>
    public class LeftExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public LeftExtension()
            : base()
        {
        }

        /// <summary>
        /// The size comes from the positional XAML argument; passing it through GetImage keeps
        /// imageFlavor and withArg in step.
        /// </summary>
        public LeftExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Left_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Left_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                // Closes initialization after UriSource is set. Changing UriSource on this
                // instance afterwards would throw, which is one reason each call builds a new
                // BitmapImage.
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Left();
        }
    }
    /// <summary>
    /// Markup extension for the LinearAxis icon, switching between the LinearAxis PNG files and a
    /// Zallevia.Icons.LinearAxis object.
    /// </summary>
    public class LinearAxisExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            // The getter has no side effect, so reading the size never changes which branch
            // ProvideValue takes.
            get { return imageFlavor; }
        }

        public LinearAxisExtension()
            : base()
        {
        }

        public LinearAxisExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/LinearAxis_medium.png";
                // Example: IconSize.small yields the LinearAxis_small.png URI; every other value
                // leaves LinearAxis_medium.png.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/LinearAxis_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.LinearAxis();
        }
    }
    /// <summary>
    /// Markup extension for the Link icon, following the same rule: a supplied size means a bitmap,
    /// no size means a Zallevia.Icons.Link object.
    /// </summary>
    public class LinkExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        /// <summary>
        /// The no-argument form leaves withArg false, so the result is the Link object unless
        /// GetImage is assigned later as a named property.
        /// </summary>
        public LinkExtension()
            : base()
        {
        }

        public LinkExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Link_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Link_small.png";
                // A new BitmapImage per call, so callers never receive an image that is already
                // initialized or shared.
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Link();
        }
    }
    /// <summary>
    /// Markup extension for the ListView icon, pairing ListView_medium.png and ListView_small.png
    /// with a new Zallevia.Icons.ListView.
    /// </summary>
    public class ListViewExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public ListViewExtension()
            : base()
        {
        }

        /// <summary>
        /// One-argument form for XAML such as a positional small. It leads to the bitmap branch
        /// whatever size is given.
        /// </summary>
        public ListViewExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/ListView_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/ListView_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // The declared return type is object, so this branch hands back a
            // Zallevia.Icons.ListView while the other branch hands back a BitmapImage.
            return new Zallevia.Icons.ListView();
        }
    }
    /// <summary>
    /// Markup extension for the Lock icon: a size selects a Lock PNG bitmap, no size selects a
    /// Zallevia.Icons.Lock object.
    /// </summary>
    public class LockExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public LockExtension()
            : base()
        {
        }

        public LockExtension(IconSize imageType)
            : base()
        {
            // Stores the argument through GetImage, which also sets withArg to true.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Trace: new LockExtension(IconSize.small) then ProvideValue builds this medium
                // URI, the next line swaps it for .../png/Lock_small.png, and the BitmapImage
                // loads that file.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Lock_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Lock_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Lock();
        }
    }
    /// <summary>
    /// Markup extension for the MathematicalOperation icon, with the same constructor, flag and
    /// branch layout as the other extensions here.
    /// </summary>
    public class MathematicalOperationExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            // Returns the stored size even when withArg was cleared directly afterwards. The value
            // read here does not prove the bitmap branch is active.
            get { return imageFlavor; }
        }

        public MathematicalOperationExtension()
            : base()
        {
        }

        public MathematicalOperationExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // MathematicalOperation_medium.png is the default file; only IconSize.small
                // replaces it with the _small file.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MathematicalOperation_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MathematicalOperation_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MathematicalOperation();
        }
    }
    /// <summary>
    /// Markup extension for the MeasureSystem icon, choosing between the MeasureSystem PNG files
    /// and a new Zallevia.Icons.MeasureSystem.
    /// </summary>
    public class MeasureSystemExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            // The size and the flag are written together here, so a size assigned as a named
            // property in XAML switches the output to a bitmap.
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MeasureSystemExtension()
            : base()
        {
        }

        public MeasureSystemExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasureSystem_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasureSystem_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Each evaluation with no size produces a separate MeasureSystem object.
            return new Zallevia.Icons.MeasureSystem();
        }
    }
    /// <summary>
    /// Markup extension for the MeasureSystem_Error icon: the _Error PNG pair when a size is given,
    /// otherwise a Zallevia.Icons.MeasureSystem_Error object.
    /// </summary>
    public class MeasureSystem_ErrorExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MeasureSystem_ErrorExtension()
            : base()
        {
        }

        /// <summary>
        /// A positional size argument comes here and reaches the field through GetImage, raising
        /// withArg along the way.
        /// </summary>
        public MeasureSystem_ErrorExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasureSystem_Error_medium.png";
                // Only small is tested, so every other IconSize value keeps
                // MeasureSystem_Error_medium.png.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasureSystem_Error_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MeasureSystem_Error();
        }
    }
    /// <summary>
    /// Markup extension for the MeasuringSystem icon. Its files and object type are
    /// MeasuringSystem, which are separate names from those used by MeasureSystemExtension.
    /// </summary>
    public class MeasuringSystemExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MeasuringSystemExtension()
            : base()
        {
        }

        public MeasuringSystemExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // URI of MeasuringSystem_medium.png, which stays in place unless the size is
                // IconSize.small.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasuringSystem_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasuringSystem_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MeasuringSystem();
        }
    }
    /// <summary>
    /// Markup extension for the MeasuringSystem_Error icon, switching between its two PNG sizes and
    /// a Zallevia.Icons.MeasuringSystem_Error object.
    /// </summary>
    public class MeasuringSystem_ErrorExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MeasuringSystem_ErrorExtension()
            : base()
        {
        }

        public MeasuringSystem_ErrorExtension(IconSize imageType)
            : base()
        {
            // Routing the size through the property is what makes ProvideValue return a bitmap for
            // this constructor.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasuringSystem_Error_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MeasuringSystem_Error_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Reached when no size was supplied; a fresh MeasuringSystem_Error object is returned
            // each time.
            return new Zallevia.Icons.MeasuringSystem_Error();
        }
    }
    /// <summary>
    /// Markup extension for the MedLab icon, with a MedLab PNG bitmap for a given size and a
    /// Zallevia.Icons.MedLab object otherwise.
    /// </summary>
    public class MedLabExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MedLabExtension()
            : base()
        {
        }

        public MedLabExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // True after either the one-argument constructor or a GetImage assignment; false only
            // for the bare form or after withArg is cleared directly.
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MedLab_medium.png";
                // Example: small gives MedLab_small.png; any other size leaves MedLab_medium.png
                // from the line above.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MedLab_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MedLab();
        }
    }
    /// <summary>
    /// Markup extension for the MedLab_Zallevia icon, following the same size-or-object rule.
    /// </summary>
    public class MedLab_ZalleviaExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MedLab_ZalleviaExtension()
            : base()
        {
        }

        public MedLab_ZalleviaExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Pack URI into the png folder of the Zallevia.Icons assembly for the medium
                // MedLab_Zallevia file, the default for every size but small.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MedLab_Zallevia_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MedLab_Zallevia_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // The object branch returns a new Zallevia.Icons.MedLab_Zallevia, which is a different
            // type from the BitmapImage returned above.
            return new Zallevia.Icons.MedLab_Zallevia();
        }
    }
    /// <summary>
    /// Markup extension for the Message icon: a Message PNG when a size is supplied, otherwise a
    /// new Zallevia.Icons.Message.
    /// </summary>
    public class MessageExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        /// <summary>
        /// With no argument and no GetImage assignment, the flag stays false and no PNG is loaded.
        /// </summary>
        public MessageExtension()
            : base()
        {
        }

        public MessageExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Message_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Message_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                // Sets UriSource as the only property during initialization, so the image is
                // loaded from the pack URI with default options.
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Message();
        }
    }
    /// <summary>
    /// Markup extension for the Message_Error icon, pairing Message_Error_medium.png and
    /// Message_Error_small.png with a Zallevia.Icons.Message_Error object.
    /// </summary>
    public class Message_ErrorExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Message_ErrorExtension()
            : base()
        {
        }

        public Message_ErrorExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Medium is chosen first and replaced only for IconSize.small.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Message_Error_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Message_Error_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Each call without a size gives a separate Message_Error instance.
            return new Zallevia.Icons.Message_Error();
        }
    }
    /// <summary>
    /// Markup extension for the MorphologicFilter icon, with the same constructor, flag and branch
    /// layout as the other extensions here.
    /// </summary>
    public class MorphologicFilterExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MorphologicFilterExtension()
            : base()
        {
        }

        public MorphologicFilterExtension(IconSize imageType)
            : base()
        {
            // Assigning through GetImage sets both the size and withArg, so this constructor
            // always leads to a MorphologicFilter bitmap.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MorphologicFilter_medium.png";
                // Example: small switches to MorphologicFilter_small.png, while any other value
                // keeps the medium file.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MorphologicFilter_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MorphologicFilter();
        }
    }
    /// <summary>
    /// Markup extension for the Motor icon, returning a Motor PNG bitmap or a new
    /// Zallevia.Icons.Motor depending on whether a size was given.
    /// </summary>
    public class MotorExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MotorExtension()
            : base()
        {
        }

        public MotorExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The only decision point between the two result types; the size itself is examined
            // only inside this branch.
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Motor_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Motor_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // The bitmap path returned early, so reaching this line means withArg was false.
            return new Zallevia.Icons.Motor();
        }
    }
    /// <summary>
    /// Markup extension for the Motor_Error icon, choosing between its two PNG sizes and a
    /// Zallevia.Icons.Motor_Error object.
    /// </summary>
    public class Motor_ErrorExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Motor_ErrorExtension()
            : base()
        {
        }

        /// <summary>
        /// The positional form. Any IconSize passed here selects the bitmap branch, and small
        /// further selects the small file.
        /// </summary>
        public Motor_ErrorExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Motor_Error_medium.png";
                // Replaces the medium URI only when the stored size equals IconSize.small.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Motor_Error_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Motor_Error();
        }
    }
    /// <summary>
    /// Markup extension for the Movements icon, following the shared rule that a size yields a
    /// bitmap and no size yields an object.
    /// </summary>
    public class MovementsExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MovementsExtension()
            : base()
        {
        }

        public MovementsExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Default URI for Movements_medium.png, kept for every size except small.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Movements_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Movements_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // A new Zallevia.Icons.Movements is created on every evaluation without a size.
            return new Zallevia.Icons.Movements();
        }
    }
    /// <summary>
    /// Markup extension for the MultiMeasurement icon, with MultiMeasurement_medium.png and
    /// MultiMeasurement_small.png as its bitmap files.
    /// </summary>
    public class MultiMeasurementExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public MultiMeasurementExtension()
            : base()
        {
        }

        public MultiMeasurementExtension(IconSize imageType)
            : base()
        {
            // Goes through the property setter so that withArg becomes true together with the
            // size.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/MultiMeasurement_medium.png";
                // Example: IconSize.small selects MultiMeasurement_small.png; anything else keeps
                // the medium URI.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/MultiMeasurement_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.MultiMeasurement();
        }
    }
    /// <summary>
    /// Markup extension for the Network icon: a Network PNG when a size is supplied, otherwise a
    /// Zallevia.Icons.Network object.
    /// </summary>
    public class NetworkExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public NetworkExtension()
            : base()
        {
        }

        public NetworkExtension(IconSize imageType)
            : base()
        {
            // Stores the size and raises the flag in one step through GetImage.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // The returned object is new per call, so several XAML elements using this extension
            // each get their own Network instance.
            return new Zallevia.Icons.Network();
        }
    }
    /// <summary>
    /// Markup extension for the Network_Offline icon, switching between its PNG pair and a
    /// Zallevia.Icons.Network_Offline object.
    /// </summary>
    public class Network_OfflineExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Network_OfflineExtension()
            : base()
        {
        }

        public Network_OfflineExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Network_Offline_medium.png is the starting choice, used for every size other
                // than small.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_Offline_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_Offline_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Reached only when no size was set; it returns a fresh Network_Offline.
            return new Zallevia.Icons.Network_Offline();
        }
    }
    /// <summary>
    /// Markup extension for the Network_Online icon, with the same size-or-object rule as the other
    /// extensions here.
    /// </summary>
    public class Network_OnlineExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Network_OnlineExtension()
            : base()
        {
        }

        /// <summary>
        /// A single XAML argument lands here, and because it goes through GetImage, the result
        /// becomes a Network_Online bitmap.
        /// </summary>
        public Network_OnlineExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_Online_medium.png";
                // Example: small swaps in Network_Online_small.png; every other IconSize value
                // leaves the medium file.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_Online_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Network_Online();
        }
    }

    /// <summary>
    /// Markup extension for the Network_ReadOnly icon, pairing its two PNG sizes with a
    /// Zallevia.Icons.Network_ReadOnly object.
    /// </summary>
    public class Network_ReadOnlyExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public Network_ReadOnlyExtension()
            : base()
        {
        }

        public Network_ReadOnlyExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // True once a size has been given by either route; this selects the Network_ReadOnly
            // bitmap over the object.
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_ReadOnly_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Network_ReadOnly_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // Without a size, a new Network_ReadOnly instance is returned on each call.
            return new Zallevia.Icons.Network_ReadOnly();
        }
    }
    /// <summary>
    /// Markup extension for the Next icon: a Next PNG bitmap when sized, otherwise a new
    /// Zallevia.Icons.Next.
    /// </summary>
    public class NextExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public NextExtension()
            : base()
        {
        }

        public NextExtension(IconSize imageType)
            : base()
        {
            // Assigning the property rather than the field is what turns on the bitmap branch.
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Next_medium.png";
                // Only IconSize.small changes the file to Next_small.png; other values keep
                // Next_medium.png.
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Next_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.Next();
        }
    }
    /// <summary>
    /// Markup extension for the NoiseFilter icon, choosing between the NoiseFilter PNG files and a
    /// Zallevia.Icons.NoiseFilter object.
    /// </summary>
    public class NoiseFilterExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        /// <summary>
        /// Any assignment, including one to the size already stored, sets withArg to true, so
        /// assigning a size is itself what requests the bitmap.
        /// </summary>
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public NoiseFilterExtension()
            : base()
        {
        }

        public NoiseFilterExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/NoiseFilter_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/NoiseFilter_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                // UriSource is assigned inside the BeginInit and EndInit pair, the only point at
                // which BitmapImage accepts it.
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            return new Zallevia.Icons.NoiseFilter();
        }
    }
    /// <summary>
    /// Markup extension for the Offline icon. It returns a BitmapImage of Offline_medium.png or
    /// Offline_small.png when a size is supplied, and a new Zallevia.Icons.Offline when none is.
    /// </summary>
    public class OfflineExtension : System.Windows.Markup.MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg = false;
        public IconSize GetImage
        {
            set { imageFlavor = value; withArg = true; }
            get { return imageFlavor; }
        }

        public OfflineExtension()
            : base()
        {
        }

        /// <summary>
        /// Positional size form; the value flows through GetImage, so both imageFlavor and withArg
        /// are set before ProvideValue runs.
        /// </summary>
        public OfflineExtension(IconSize imageType)
            : base()
        {
            GetImage = imageType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                // Example: {OfflineExtension small} ends up with .../png/Offline_small.png after
                // the next line; any other size keeps this medium URI.
                String argString = @"pack://application:,,,/Zallevia.Icons;component/png/Offline_medium.png";
                if (imageFlavor == IconSize.small)
                    argString = @"pack://application:,,,/Zallevia.Icons;component/png/Offline_small.png";
                System.Windows.Media.Imaging.BitmapImage argImage = new System.Windows.Media.Imaging.BitmapImage();
                argImage.BeginInit();
                argImage.UriSource = new Uri(argString, UriKind.RelativeOrAbsolute);
                argImage.EndInit();
                return argImage;
            }

            // The fallback when withArg is false: a fresh Zallevia.Icons.Offline per call.
            return new Zallevia.Icons.Offline();
        }
    }
}
