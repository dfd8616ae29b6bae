using System.Windows;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.SuiteFundamentals.Presentation.Helpers
{
    /// <summary>
    /// Runs <see cref="Command"/> when its trigger fires; with <see cref="PassEventArgsToCommand"/> the command gets
    /// the event's arguments.
    /// </summary>
    public class EventToCommandBehavior : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty PassEventArgsToCommandProperty = DependencyProperty.Register(
            nameof(PassEventArgsToCommand), typeof(bool), typeof(EventToCommandBehavior), new PropertyMetadata(false));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool PassEventArgsToCommand
        {
            get => (bool)GetValue(PassEventArgsToCommandProperty);
            set => SetValue(PassEventArgsToCommandProperty, value);
        }

        protected override void Invoke(object parameter)
        {
            var commandParameter = PassEventArgsToCommand ? parameter : null;
            if (Command?.CanExecute(commandParameter) == true)
            {
                Command.Execute(commandParameter);
            }
        }
    }
}
