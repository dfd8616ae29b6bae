namespace Zallevia.Plugin.UI.Controls.Terminal
{
    using Zallevia.Plugin.UI.Controls.Interfaces;
    using GongSolutions.Wpf.DragDrop;

    /// <summary>
    /// A class with extensions for IDropInfo.
    /// </summary>
    public static class DropInfoExtension
    {
        /// <summary>
        /// Gets the mouse alignment relative to the target viewmodel.
        /// </summary>
        /// <param name="dropInfo">The drop information from gongsolutions dragdrop library.</param>
        /// <returns>The relative position of the mouse.</returns>
        public static MousePositionWithinModule GetMouseAlignmentRelativeToTarget(this IDropInfo dropInfo)
        {
            // Items that are not a Module, or whose image is not a FrameworkElement, give None.
            if (!(dropInfo.TargetItem is Module module && module.DeviceImage is System.Windows.FrameworkElement targetModule))
            {
                return MousePositionWithinModule.None;
            }

            System.Windows.Point globalTargetItemPos = targetModule.TranslatePoint(dropInfo.DropPosition, dropInfo.VisualTargetItem);
            System.Windows.Point globalRootPosition = targetModule.TranslatePoint(new System.Windows.Point(), dropInfo.VisualTarget);

            // This is the drop X relative to the module's left edge; CalculateAlignment compares
            // it with 0 and the module's ActualWidth.
            double posWithinTarget = globalTargetItemPos.X - globalRootPosition.X;

            // if it is not part of the placeholder, just return the default value.
            if (module.Placeholder == null)
            {
                return targetModule.CalculateAlignment(posWithinTarget);
            }

            // if it is part of the placeholder, only return MousePositionWithinModule.Middle if its within the placeholder.
            double phLeftPos = module.Placeholder.GetTranslateTransformX();
            double phRightPos = phLeftPos + module.Placeholder.ActualWidth;
            // The bounds are strict: with a placeholder at X 40 and 30 wide, anything strictly
            // between 40 and 70 is Middle, while exactly 40 or 70 falls through.
            if (posWithinTarget > phLeftPos && posWithinTarget < phRightPos)
            {
                return MousePositionWithinModule.Middle;
            }
            else
            {
                // Outside the placeholder, true turns a Center result into PlaceholderCenter.
                return targetModule.CalculateAlignment(posWithinTarget, true);
            }
        }
    }
}
