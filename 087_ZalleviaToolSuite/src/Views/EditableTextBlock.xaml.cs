using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.ToolSuite.Enums;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using log4net;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for EditableTextBlock.xaml
    /// </summary>
    public partial class EditableTextBlock : INotifyPropertyChanged
    {
        #region public Dependency Properties

        public static readonly DependencyProperty VerificationCommandProperty =
            DependencyProperty.Register("VerificationCommand", typeof(ICommand), typeof(EditableTextBlock),
                new PropertyMetadata());

        public static readonly DependencyProperty TextJustificationProperty =
            DependencyProperty.Register("TextJustification", typeof(TextAlignment), typeof(EditableTextBlock),
                new PropertyMetadata(TextAlignment.Center));


        public static readonly DependencyProperty UpdatedTextProperty =
            DependencyProperty.Register(nameof(UpdatedText), typeof(string), typeof(EditableTextBlock),
                new PropertyMetadata(""));


        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(EditableTextBlock),
                new PropertyMetadata("", PropertyChangedCallback));


        public static readonly DependencyProperty TextTrimmingProperty =
            DependencyProperty.Register(nameof(TextTrimming), typeof(TextTrimming), typeof(EditableTextBlock),
                new FrameworkPropertyMetadata(TextTrimming.None));

        public static readonly DependencyProperty TextWrappingProperty =
            DependencyProperty.Register(nameof(TextWrapping), typeof(TextWrapping), typeof(EditableTextBlock),
                new FrameworkPropertyMetadata(TextWrapping.NoWrap));


        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register(nameof(IsEditable), typeof(bool), typeof(EditableTextBlock),
                new PropertyMetadata(true));


        public static readonly DependencyProperty IsTrimmingNeededProperty =
            DependencyProperty.Register(nameof(IsTrimmingNeeded), typeof(bool), typeof(EditableTextBlock),
                new PropertyMetadata(false));


        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register(nameof(IsInEditMode), typeof(bool), typeof(EditableTextBlock),
                new PropertyMetadata(false));


        public static readonly DependencyProperty EditActivationProperty =
            DependencyProperty.Register(nameof(EditActivation), typeof(TextBoxActivation), typeof(EditableTextBlock),
                new PropertyMetadata(TextBoxActivation.DoubleClick));


        public static readonly DependencyProperty TextFormatProperty =
            DependencyProperty.Register(nameof(TextFormat), typeof(string), typeof(EditableTextBlock),
                new PropertyMetadata("{0}"));

        #endregion

        #region public wrapper properties

        /// <summary>
        ///     A command to invoke a verification that the changed UpdatedText is accepted as new Text.
        /// </summary>
        public ICommand VerificationCommand
        {
            get => (ICommand)GetValue(VerificationCommandProperty);
            set => SetValue(VerificationCommandProperty, value);
        }


        /// <summary>
        ///     How to align the content of the <see cref="TextBlock"/> and <see cref="TextBox"/> UI element.
        /// </summary>
        public TextAlignment TextJustification
        {
            get => (TextAlignment)GetValue(TextJustificationProperty);
            set => SetValue(TextJustificationProperty, value);
        }


        /// <summary>
        ///     Designated property for the TextBox
        /// </summary>
        public string UpdatedText
        {
            get => (string)GetValue(UpdatedTextProperty);
            set => SetValue(UpdatedTextProperty, value);
        }

        /// <summary>
        ///     Designated property for the TextBlock
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// FormattedText is not a dependency property, so this callback raises PropertyChanged for
        /// it whenever Text changes. TextFormat changes raise nothing.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            (dependencyObject as EditableTextBlock)?.OnPropertyChanged(nameof(FormattedText));
        }


        /// <summary>
        ///     For <see cref="TextBlock"/> trimming behavior on longer text.
        ///     It is important to know that this property can determine the actual rendering layout of your <see cref="TextBlock"/>:
        ///     If <see cref="TextTrimming"/> is set and <see cref="TextWrapping"/> is <see cref="TextWrapping.NoWrap"/>
        ///     then wrapping will be ignored even if it is set different.
        ///     See https://docs.microsoft.com/en-us/dotnet/api/system.windows.controls.textblock.texttrimming?view=netframework-4.7
        /// </summary>
        public TextTrimming TextTrimming
        {
            get => (TextTrimming)GetValue(TextTrimmingProperty);
            set => SetValue(TextTrimmingProperty, value);
        }

        public TextWrapping TextWrapping
        {
            get => (TextWrapping)GetValue(TextWrappingProperty);
            set => SetValue(TextWrappingProperty, value);
        }

        /// <summary>
        ///     If false, the control becomes static visible only and can't changed.
        /// </summary>
        public bool IsEditable
        {
            get => (bool)GetValue(IsEditableProperty);
            set => SetValue(IsEditableProperty, value);
        }

        /// <summary>
        ///     Is true if the text needs more width than the <see cref="TextBlock"/> currently has.
        /// </summary>
        public bool IsTrimmingNeeded
        {
            get => (bool)GetValue(IsTrimmingNeededProperty);
            set => SetValue(IsTrimmingNeededProperty, value);
        }

        /// <summary>
        ///     Indicates if the control is currently in editmode.
        /// </summary>
        public bool IsInEditMode
        {
            // The getter and setter both AND with IsEditable, so a non-editable control always
            // reports false even if the stored value was true.
            get => IsEditable && (bool)GetValue(IsInEditModeProperty);
            set
            {
                // EditModeChanged is raised on every set through this wrapper, even when the value
                // does not change; setting the dependency property directly (e.g. by binding)
                // raises nothing.
                SetValue(IsInEditModeProperty, IsEditable & value);
                OnEditModeChanged();
            }
        }

        /// <summary>
        ///     Determines how the edit mode can be activated.
        /// </summary>
        public TextBoxActivation EditActivation
        {
            get => (TextBoxActivation)GetValue(EditActivationProperty);
            set => SetValue(EditActivationProperty, value);
        }

        /// <summary>
        ///     Format of the <see cref="TextBlock"/>.
        /// </summary>
        public string TextFormat
        {
            get => (string)GetValue(TextFormatProperty);
            set
            {
                // An empty format would make FormattedText always empty, so it falls back to
                // "{0}", which shows Text unchanged. Null is stored as given.
                if (value == "")
                {
                    value = "{0}";
                }

                SetValue(TextFormatProperty, value);
            }
        }

        /// <summary>
        ///     Property for binding purposes. Is Text formatted with <see cref="TextFormat"/>.
        /// </summary>
        public string FormattedText => string.Format(TextFormat, Text);

        #endregion

        #region private members

        private readonly ILog _log = LogManager.GetLogger(typeof(EditableTextBlock));
        private bool _once;
        private IInputElement _lastFocus;

        #endregion

        #region public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region constructors

        public EditableTextBlock()
        {
            InitializeComponent();

            Focusable = true;
            FocusVisualStyle = null;
        }

        #endregion

        #region Events

        /// <summary>
        ///  Raised when IsInEdit changed.
        /// </summary>
        public event EventHandler EditModeChanged;

        #endregion

        #region event triggered

        /// <summary>
        /// Focus the <see cref="TextBox"/>, select allText and remember the focused UI element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            // The edit box starts from the committed Text each time it is loaded, discarding any
            // earlier uncommitted edit.
            UpdatedText = Text;
            if (textBox != null)
            {
                // remember the last UI element with focus on, since a TextBox is the new select element
                _lastFocus = Keyboard.FocusedElement;
                if (_lastFocus != null)
                {
                    // With this sub subscription, we can track missed focus handling on others controls (through ClickOutsideBehavior!
                    _lastFocus.LostKeyboardFocus += LastFocusOnLostKeyboardFocus;
                }

                textBox.Focus();
                textBox.SelectAll();
            }
        }


        private void LastFocusOnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (_lastFocus != null)
            {
                _lastFocus.LostKeyboardFocus -= LastFocusOnLostKeyboardFocus;
            }
            _lastFocus = null;
        }

        /// <summary>
        /// LostFocus hancdles verification of changed text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // AcceptText and RejectText set IsInEditMode to false before moving focus, so the
            // LostFocus they cause returns here without verifying a second time.
            if (!IsInEditMode)
            {
                return;
            }

            // Leaving the box by focus change commits the same way Return does.
            var result = VerificationResult();
            if (result != null) // there is a verification and it succeeded
            {
                UpdatedText = result;
                Text = UpdatedText;
            }
            else // verification failed or there is no verification
            {
                UpdatedText = Text;
            }

            IsInEditMode = false;
        }

        #endregion

        #region public private methods 

        /// <summary>
        /// Listens for Return and Escape key within the TextBox and act accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    var result = VerificationResult();
                    if (result != null)
                    {
                        AcceptText(result);
                    }
                    else
                    {
                        RejectText();
                    }

                    // Marked handled so Return and Escape do not reach parent controls after edit
                    // mode has ended.
                    e.Handled = true;
                    break;

                case Key.Escape:
                    RejectText();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Close editmode after verifing text.
        /// </summary>
        /// <param name="result"></param>
        private void AcceptText(string result)
        {
            UpdatedText = result;
            Text = UpdatedText;

            // Edit mode is left before focus moves, which the IsInEditMode check in
            // TextBox_LostFocus relies on.
            IsInEditMode = false;
            if (_lastFocus == null)
            {
                Keyboard.ClearFocus();
            }
            else
            {
                _lastFocus.Focus();
            }
        }

        /// <summary>
        /// Close the edit mode and sets text to the unchanged <see cref="Text"/>.
        /// </summary>
        private void RejectText()
        {
            UpdatedText = Text;

            IsInEditMode = false;
            if (_lastFocus == null)
            {
                Keyboard.ClearFocus();
            }
            else
            {
                _lastFocus.Focus();
            }
        }

        /// <summary>
        /// If there is a verification command, it returns if the verification succeeded
        ///  and <see cref="UpdatedText"/> is written to result; otherwise result is <see langword="null"/>.
        /// </summary>
        /// <returns>
        /// Returns the (possibly modified) UpdatedText or <see langword="null"/> if the verification fails.
        /// </returns>
        private string VerificationResult()
        {
            // The command receives this one-element array, not the string, so it can replace
            // element 0 with a corrected text or null; CanExecute sees only the string.
            var parameters = new[] { UpdatedText };
            if (VerificationCommand != null && VerificationCommand.CanExecute(parameters[0]))
            {
                VerificationCommand.Execute(parameters);
            }

            // With no command, or CanExecute false, the unchanged UpdatedText comes back, so
            // callers treat that as accepted; null is returned only when Execute writes null.
            return parameters[0];
        }

        private void OnEditModeChanged()
        {
            EditModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Determines how to enter the edit mode depending on chosen <see cref="EditActivation"/>.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // SingleClick reacts to any click count; DoubleClick needs ClickCount of at least 2.
            if ((EditActivation == TextBoxActivation.DoubleClick && e.ClickCount > 1) ||
                EditActivation == TextBoxActivation.SingleClick)
            {
                if (IsEditable)
                {
                    // Edit mode is not set here; renaming is started only when the DataContext is
                    // a TopologyComponentViewModel, otherwise the click does nothing.
                    if (DataContext is TopologyComponentViewModel cvm)
                    {
                        cvm.BeginRename();
                    }
                }
            }

            // Handled on every click, editable or not, so parents never receive mouse-down from
            // the label.
            e.Handled = true;
        }

        /// <summary>
        ///  Wire UI when loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayTextBlockLoaded(object sender, RoutedEventArgs e)
        {
            var component = sender as TextBlock;
            if (component == null)
            {
                return;
            }

            // The handler is never removed, so it stays attached for the TextBlock's lifetime.
            component.SizeChanged += TextBlockOnSizeChanged;
            // Arms a single check; the direct call runs it at once without waiting for a resize.
            _once = true;
            TextBlockOnSizeChanged(sender, null);
        }

        /// <summary>
        ///  Checks once whether the text needs more than one line and logs the margin of the <see cref="TextBlock"/>.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlockOnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Skips when already checked or when the block only shrank; growth, or a call with
            // null args, re-evaluates.
            if (!_once || e != null && e.NewSize.Width < e.PreviousSize.Width)
            {
                return;
            }

            var textBlock = sender as TextBlock;
            if (textBlock == null)
            {
                return;
            }

            if (!IsMultilineNeeded(textBlock))
            {
                return;
            }

            // Disarmed only when wrapping is needed, so later growth keeps checking until text
            // overflows.
            _once = false;
            _log.Debug($"Changed from Callback {textBlock.Margin}");
        }

        private void DisplayTextBlock_OnTargetUpdated(object sender, DataTransferEventArgs e)
        {
            // A new bound value may change the needed width, so the check is re-armed.
            _once = true;
            TextBlockOnSizeChanged(sender, null);
        }

        /// <summary>
        /// Calcualte the needed width of the <see cref="TextBlock"/> and
        /// set the property <see cref="IsTrimmingNeeded"/> accordingly.
        /// </summary>
        /// <param name="textBlock"></param>
        /// <returns></returns>
        private bool IsMultilineNeeded(TextBlock textBlock)
        {
            // With NoWrap the check returns false and IsTrimmingNeeded keeps its previous value.
            if (TextWrapping == TextWrapping.NoWrap)
            {
                return false;
            }

            // Measuring with unbounded space yields the width of the text on a single line, e.g.
            // desired 180 against actual 120 means trimming is needed.
            textBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var desiredWidth = textBlock.DesiredSize.Width;

            return IsTrimmingNeeded = textBlock.ActualWidth < desiredWidth;
        }

        /// <summary>
        /// <see cref="INotifyPropertyChanged"/> wrapper.
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
