using System;
using System.Windows.Markup;
using Syncfusion.Windows.Controls.Notification;

namespace Zallevia.CustomControls.ControlTemplates.ProgressBar
{
    /// <summary>
    /// Gives the busy indicator's animation in markup.
    /// </summary>
    public class CustomAnimationTypeExtension : MarkupExtension
    {
        public AnimationTypes AnimationType { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return AnimationType;
        }
    }
}
