/*
 * Control for a process data not-supported state, exposing a title and a message as bindable
 * dependency properties that both default to null.
 */
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.ProcessData
{
    public partial class ProcessDataNotSupportedView : BaseControl
    {
        public ProcessDataNotSupportedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null until a title is set or bound.
        /// </summary>
        public string NotSupportedTitle
        {
            get { return (string)GetValue(NotSupportedTitleProperty); }
            set { SetValue(NotSupportedTitleProperty, value); }
        }

        public string NotSupportedMessage
        {
            get { return (string)GetValue(NotSupportedMessageProperty); }
            set { SetValue(NotSupportedMessageProperty, value); }
        }

        /// <summary>
        /// Registered by string literal, so the literal must match the wrapper's property name for
        /// bindings to resolve.
        /// </summary>
        public static readonly DependencyProperty NotSupportedTitleProperty =
            DependencyProperty.Register("NotSupportedTitle", typeof(string), typeof(ProcessDataNotSupportedView), new PropertyMetadata(null));

        public static readonly DependencyProperty NotSupportedMessageProperty =
            DependencyProperty.Register("NotSupportedMessage", typeof(string), typeof(ProcessDataNotSupportedView), new PropertyMetadata(null));
    }
}
