using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.LedControl
{
    /// <summary>
    ///     usercontrol with ledlamp witch is controling by value of the passed IValueTemplateUser
    ///     the lamp will be red as soon as any bit of the <see cref="BitMask" /> is set in the value of <see cref="ValueTemplateUser" />
    ///     .
    /// </summary>
    public partial class ValueTemplateUserLedControl : UserControl
    {
        #region Constructor

        /// <summary>
        ///     constructor
        /// </summary>
        public ValueTemplateUserLedControl()
        {
            // Resources are loaded before InitializeComponent so that the XAML can resolve them
            // while it loads.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        #endregion Constructor

        #region DependentProperties

        /// <summary>
        ///     Identifies the IsStateIndicatorSet dependency property.
        /// </summary>
        public static readonly DependencyProperty IsStateIndicatorSetProperty =
            DependencyProperty.Register(nameof(IsStateIndicatorSet), typeof(bool), typeof(ValueTemplateUserLedControl),
                new PropertyMetadata(false));

        /// <summary>
        ///     Identifies the ValueTemplateUser dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueTemplateUserProperty = DependencyProperty.Register(nameof(ValueTemplateUser), typeof(IValueTemplateUser), typeof(ValueTemplateUserLedControl),
            new PropertyMetadata(null, ValueTemplateUserChanged));

        /// <summary>
        ///     Identifies the BitMask dependency property.
        /// </summary>
        public static readonly DependencyProperty BitMaskProperty = DependencyProperty.Register(nameof(BitMask), typeof(ulong),
            typeof(ValueTemplateUserLedControl), new PropertyMetadata(ulong.MaxValue,
                (d, e) => (d as ValueTemplateUserLedControl)?.ValueTemplateUserOnPropertyChanged(d, new PropertyChangedEventArgs(""))));
        #endregion DependentProperties

        #region Properties

        /// <summary>
        ///     the value-propertie for triggering the IsStateIndicatorSet - activation
        ///     the lamp will be red as soon as any bit of the <see cref="BitMask" /> is set in the value of <see cref="ValueTemplateUser" />
        ///     .
        /// </summary>
        [Bindable(true)]
        public ulong BitMask
        {
            get => (ulong)GetValue(BitMaskProperty);
            set => SetValue(BitMaskProperty, value);
        }

        /// <summary>
        ///     returns if the lamp should be red
        /// </summary>
        [Bindable(true)]
        public bool IsStateIndicatorSet
        {
            get => (bool)GetValue(IsStateIndicatorSetProperty);
            set => SetValue(IsStateIndicatorSetProperty, value);
        }

        /// <summary>
        ///     the engineering unit
        /// </summary>
        [Bindable(true)]
        public IValueTemplateUser ValueTemplateUser
        {
            get => (IValueTemplateUser)GetValue(ValueTemplateUserProperty);
            set => SetValue(ValueTemplateUserProperty, value);
        }

        #endregion Properties

        #region Events

        /// <summary>
        ///     called when the engineering unit-proerties will be changed
        /// </summary>
        private static void ValueTemplateUserChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ValueTemplateUserLedControl valueTemplateUserLedContrl))
            {
                return;
            }
            // The handler is detached from the old instance so that a replaced value no longer
            // updates this control, and so this control is not kept alive by an old source.
            DoRemoveChildEventHandler(e.OldValue);
            DoAddChildEventHandler(e.NewValue);

            // The lamp state is computed straight away for the new value instead of waiting for
            // its first change. A null or non-ICalculable value returns early, so the lamp keeps
            // its previous state.
            valueTemplateUserLedContrl.ValueTemplateUserOnPropertyChanged(e.NewValue as IValueTemplateUser,
                new PropertyChangedEventArgs(""));
            return;

            void DoRemoveChildEventHandler(object value)
            {
                if (value is IValueTemplateUser valueOfEngineeringUnitOld)
                {
                    valueOfEngineeringUnitOld.PropertyChanged -=
                        valueTemplateUserLedContrl.ValueTemplateUserOnPropertyChanged;
                }
            }

            void DoAddChildEventHandler(object value)
            {
                if (value is IValueTemplateUser valueOfEngineeringUnitNew)
                {
                    valueOfEngineeringUnitNew.PropertyChanged += valueTemplateUserLedContrl.ValueTemplateUserOnPropertyChanged;
                }
            }
        }

        /// <summary>
        ///     decide if the light should be red or not
        /// </summary>
        private void ValueTemplateUserOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged can be raised on a thread other than the UI thread; the dependency
            // property must be set on the dispatcher thread, so the update is queued there.
            this.Dispatcher?.InvokeAsync(() =>
            {
                if (!(ValueTemplateUser is ICalculable calculableValueTemplateUser))
                {
                    return;
                }

                // The lamp lights when any masked bit is set, for example mask 0x04 with value
                // 0x06 gives true. Changing BitMask also recomputes the state.
                IsStateIndicatorSet = (BitMask & calculableValueTemplateUser.GetAs<ulong>()) != 0;
            });
        }

        #endregion Events
    }
}
