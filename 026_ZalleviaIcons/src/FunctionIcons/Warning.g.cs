namespace Zallevia.Icons.FunctionIcons {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// Warning
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(Warning), "FunctionIcons/Warning.png")]
    public class Warning : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        private static System.Windows.Media.ImageSource _imageSourceSmall;
        
        private static System.Windows.Media.ImageSource _imageSourceLarge;
        
        internal System.Windows.Controls.Image WarningIcon;
        
        private bool _contentLoaded;
        
        public static System.Windows.Media.ImageSource ImageSourceSmall {
            get {
                System.Windows.Media.Imaging.BitmapImage uriSourceSmall = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/FunctionIcons/Warning_small.png"));
                _imageSourceSmall = uriSourceSmall;
                return uriSourceSmall;
            }
        }
        
        public static System.Windows.Media.ImageSource ImageSourceLarge {
            get {
                System.Windows.Media.Imaging.BitmapImage uriSourceLarge = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/FunctionIcons/Warning_medium.png"));
                _imageSourceLarge = uriSourceLarge;
                return uriSourceLarge;
            }
        }
        
        public Warning() {
            this.InitializeComponent();
            this.WarningIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            if ((this.WarningIcon.ActualWidth < 32.0)) {
                this.WarningIcon.Source = ImageSourceSmall;
                return;
            }
            this.WarningIcon.Source = ImageSourceLarge;
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Zallevia.Icons;component/controls/functionicons/warning.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.WarningIcon = ((System.Windows.Controls.Image)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
