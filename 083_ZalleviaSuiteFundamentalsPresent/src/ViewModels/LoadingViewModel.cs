namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    /// <summary>
    /// View model of the <see cref="Views.LoadingView"/>, which stands in a page while the tool still loads its view:
    /// the view's busy indicator is on.
    /// </summary>
    public class LoadingViewModel
    {
        /// <summary>
        /// Angle of the view's "searching" arrow.
        /// </summary>
        public static double RotateAngle { get; set; }

        public bool BusyIndicatorVisibility => true;
    }
}
