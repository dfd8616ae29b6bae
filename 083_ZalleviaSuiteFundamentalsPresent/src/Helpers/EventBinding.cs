using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace Zallevia.SuiteFundamentals.Presentation.Helpers
{
    /// <summary>
    /// Binds an event in markup to a command of the element's data context, given by its path
    /// (<c>Loaded="{helpers:EventBinding LoadedCommand}"</c>); the command gets the event's arguments.
    /// </summary>
    public class EventBinding : MarkupExtension
    {
        public EventBinding()
        {
        }

        public EventBinding(string command)
        {
            Command = command;
        }

        /// <summary>
        /// Path of the command in the data context (properties separated by dots).
        /// </summary>
        public string Command { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            var handlerType = target?.TargetProperty is EventInfo eventInfo
                ? eventInfo.EventHandlerType
                : (target?.TargetProperty as MethodInfo)?.GetParameters()[1].ParameterType;
            if (handlerType == null)
            {
                return this;
            }

            var handler = typeof(EventBinding).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            return Delegate.CreateDelegate(handlerType, this, handler);
        }

        private void OnEvent(object sender, EventArgs e)
        {
            object value = (sender as FrameworkElement)?.DataContext;
            foreach (var name in (Command ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                value = value?.GetType().GetProperty(name)?.GetValue(value);
            }

            if (value is ICommand command && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }
}
