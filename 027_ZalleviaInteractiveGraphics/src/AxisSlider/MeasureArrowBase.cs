/*
 * A UserControl base class that turns a start and an end value on an axis into the state a
 * measurement-arrow template binds to: the formatted difference text, which arrowhead is shown,
 * and how long each end stroke is. The inputs are dependency properties. Their change callbacks
 * first run protected virtual hooks, then SetArrowVisible and CalcText, and then raise
 * PropertyChanged for the computed stroke sizes. Those sizes are plain getters, so bindings would
 * otherwise never re-read them. Text, NegativeText and the arrow visibilities are ordinary fields
 * published through INotifyPropertyChanged. Subclasses react to changes by overriding the empty
 * *Changed and AfterSetArrowVisibility hooks.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.InteractiveGraphics.AxisSlider
{
    public class MeasureArrowBase : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields start Visible, so both arrowheads show until StartValue or EndValue first
        /// changes. After that, SetArrowVisible keeps exactly one of them Visible.
        /// </summary>
        private System.Windows.Visibility _rightArrowVisibility = System.Windows.Visibility.Visible;
        private System.Windows.Visibility _leftArrowVisibility = System.Windows.Visibility.Visible;

        public MeasureArrowBase()
        {

        }

        /// <summary>
        /// These static fields must stay above the registrations that read them, because static
        /// initializers run in textual order. Moved below, the metadata defaults would be read as
        /// 0.
        /// </summary>
        private static double _defaultShortStrokeSize = 12;
        private static double _defaultLongStrokeSize = 25;

        /// <summary>
        /// Changing the short size re-announces all four computed stroke sizes, since any of them
        /// can return ShortStrokeSize depending on StrokeType and direction.
        /// </summary>
        public static readonly DependencyProperty ShortStrokeSizeProperty = DependencyProperty.Register(
            "ShortStrokeSize", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(_defaultShortStrokeSize, (o, args) =>
            {
                ((MeasureArrowBase)o).OnPropertyChanged("LeftStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("RightStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("NegativeLeftStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("NegativeRightStrokeSize");
            }));

        public double ShortStrokeSize
        {
            get => (double)GetValue(ShortStrokeSizeProperty);
            set => SetValue(ShortStrokeSizeProperty, value);
        }

        /// <summary>
        /// StrokeType chooses which ends get a stroke and which length each uses. The default,
        /// StartEndShort, gives both ends ShortStrokeSize.
        /// </summary>
        public static readonly DependencyProperty StrokeTypeProperty = DependencyProperty.Register(
            "StrokeType", typeof(StrokeType), typeof(MeasureArrowBase), new PropertyMetadata(StrokeType.StartEndShort,
                (o, args) =>
                {
                    ((MeasureArrowBase)o).OnPropertyChanged("LeftStrokeSize");
                    ((MeasureArrowBase)o).OnPropertyChanged("RightStrokeSize");
                    ((MeasureArrowBase)o).OnPropertyChanged("NegativeLeftStrokeSize");
                    ((MeasureArrowBase)o).OnPropertyChanged("NegativeRightStrokeSize");
                }));

        public StrokeType StrokeType
        {
            get => (StrokeType)GetValue(StrokeTypeProperty);
            set => SetValue(StrokeTypeProperty, value);
        }

        /// <summary>
        /// The callback mirrors ShortStrokeSize's, because the StartEndLong and one-sided long
        /// types return LongStrokeSize from the computed getters.
        /// </summary>
        public static readonly DependencyProperty LongStrokeSizeProperty = DependencyProperty.Register(
            "LongStrokeSize", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(_defaultLongStrokeSize,(o, args) =>
            {
                ((MeasureArrowBase)o).OnPropertyChanged("LeftStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("RightStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("NegativeLeftStrokeSize");
                ((MeasureArrowBase)o).OnPropertyChanged("NegativeRightStrokeSize");
            }));

        /// <summary>
        /// Left means the end with the smaller value. The symmetric types ignore direction, but the
        /// one-sided types name start and end, so the result depends on which side the start lies.
        /// Example with default sizes: StartShortEndNone with Start=2 and End=5 gives 12. With
        /// Start=5 and End=2 it gives 0, and RightStrokeSize gives 12 instead.
        /// </summary>
        public double LeftStrokeSize
        {
            get
            {
                if(StrokeType == StrokeType.None) return 0;
                else if (StrokeType == StrokeType.StartEndShort) return ShortStrokeSize;
                else if (StrokeType == StrokeType.StartEndLong) return LongStrokeSize;
                else
                {
                    // Equal values fall to the else branch, so Start == End is handled like a
                    // reversed range, with the end on the left.
                    if (StartValue < EndValue)
                    {
                        if(StrokeType == StrokeType.StartNoneEndShort || StrokeType == StrokeType.StartNoneEndLong)
                        {
                            return 0;
                        }
                        if(StrokeType == StrokeType.StartShortEndNone)
                        {
                            return ShortStrokeSize;
                        }
                        if(StrokeType == StrokeType.StartLongEndNone)
                        {
                            return LongStrokeSize;
                        }
                    }
                    else
                    {
                        if (StrokeType == StrokeType.StartShortEndNone || StrokeType == StrokeType.StartLongEndNone)
                        {
                            return 0;
                        }
                        if (StrokeType == StrokeType.StartNoneEndShort)
                        {
                            return ShortStrokeSize;
                        }
                        if (StrokeType == StrokeType.StartNoneEndLong)
                        {
                            return LongStrokeSize;
                        }
                    }
                    // Any StrokeType not matched above draws no stroke on this side.
                    return 0;
                }
            }
        }

        /// <summary>
        /// This mirrors LeftStrokeSize. For one-sided types, the right end is the end when
        /// StartValue &lt; EndValue and is the start otherwise, including when the two are equal.
        /// </summary>
        public double RightStrokeSize
        {
            get
            {
                if (StrokeType == StrokeType.None) return 0;
                else if (StrokeType == StrokeType.StartEndShort) return ShortStrokeSize;
                else if (StrokeType == StrokeType.StartEndLong) return LongStrokeSize;
                else
                {
                    if (StartValue < EndValue)
                    {
                        if (StrokeType == StrokeType.StartShortEndNone || StrokeType == StrokeType.StartLongEndNone)
                        {
                            return 0;
                        }
                        if (StrokeType == StrokeType.StartNoneEndShort)
                        {
                            return ShortStrokeSize;
                        }
                        if (StrokeType == StrokeType.StartNoneEndLong)
                        {
                            return LongStrokeSize;
                        }
                    }
                    else
                    {
                        if (StrokeType == StrokeType.StartNoneEndShort || StrokeType == StrokeType.StartNoneEndLong)
                        {
                            return 0;
                        }
                        if (StrokeType == StrokeType.StartShortEndNone)
                        {
                            return ShortStrokeSize;
                        }
                        if (StrokeType == StrokeType.StartLongEndNone)
                        {
                            return LongStrokeSize;
                        }
                    }
                    return 0;
                }
            }
        }

        /// <summary>
        /// For the negative reference the sides swap, so its left stroke equals the main arrow's
        /// right stroke and its right stroke equals the main arrow's left stroke.
        /// </summary>
        public double NegativeLeftStrokeSize
        {
            get
            {
                return RightStrokeSize;
            }
        }

        public double NegativeRightStrokeSize
        {
            get
            {
                return LeftStrokeSize;
            }
        }

        public static readonly DependencyProperty ShowNegativeReferenceProperty = DependencyProperty.Register(
            "ShowNegativeReference", typeof(bool), typeof(MeasureArrowBase), new PropertyMetadata(false));

        public bool ShowNegativeReference
        {
            get => (bool)GetValue(ShowNegativeReferenceProperty);
            set => SetValue(ShowNegativeReferenceProperty, value);
        }

        public double LongStrokeSize
        {
            get => (double)GetValue(LongStrokeSizeProperty);
            set => SetValue(LongStrokeSizeProperty, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property setters rely on the caller name. The dependency property callbacks pass the
        /// names of the computed stroke properties explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The subclass hook runs before anything else. Then arrow visibility and both texts are
        /// recomputed from the new value. Last, the four stroke sizes are announced, because the
        /// one-sided StrokeType cases depend on whether StartValue &lt; EndValue.
        /// </summary>
        public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register(
          "StartValue", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(0.0, (o, args) =>
          {
              ((MeasureArrowBase)o).StartValueChanged();
              ((MeasureArrowBase)o).SetArrowVisible();
              ((MeasureArrowBase)o).CalcText();
              ((MeasureArrowBase)o).OnPropertyChanged("LeftStrokeSize");
              ((MeasureArrowBase)o).OnPropertyChanged("RightStrokeSize");
              ((MeasureArrowBase)o).OnPropertyChanged("NegativeLeftStrokeSize");
              ((MeasureArrowBase)o).OnPropertyChanged("NegativeRightStrokeSize");
          }));

        public double StartValue
        {
            get => (double)GetValue(StartValueProperty);
            set => SetValue(StartValueProperty, value);
        }

        /// <summary>
        /// Empty hook that runs when StartValue changes, before SetArrowVisible and CalcText.
        /// </summary>
        protected virtual void StartValueChanged()
        {
        }


        /// <summary>
        /// Same sequence as StartValue's callback, but with the EndValue hook.
        /// </summary>
        public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register(
                  "EndValue", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(0.0, (o, args) =>
                  {
                      ((MeasureArrowBase)o).EndValueChanged();
                      ((MeasureArrowBase)o).SetArrowVisible();
                      ((MeasureArrowBase)o).CalcText();
                      ((MeasureArrowBase)o).OnPropertyChanged("LeftStrokeSize");
                      ((MeasureArrowBase)o).OnPropertyChanged("RightStrokeSize");
                      ((MeasureArrowBase)o).OnPropertyChanged("NegativeLeftStrokeSize");
                      ((MeasureArrowBase)o).OnPropertyChanged("NegativeRightStrokeSize");
                  }));

        public double EndValue
        {
            get => (double)GetValue(EndValueProperty);
            set => SetValue(EndValueProperty, value);
        }

        protected virtual void EndValueChanged()
        {
        }

        /// <summary>
        /// Writes EndValue - StartValue into Text and Maximum - EndValue into NegativeText, each
        /// with as many decimals as TickFrequency shows after its point. Example: TickFrequency
        /// 0.25 prints as "0.25", so digitlength = 4 - 1 - 1 = 2. Then Start=1, End=3.5 and
        /// Maximum=10 give "2.50" and "6.50". A reversed range gives a negative Text.
        /// </summary>
        protected void CalcText()
        {
            // The invariant culture guarantees that '.' is the separator searched for next. A
            // whole number such as 5, or a value printed in exponent form such as 1E-05, has no
            // '.' and so gets 0 decimals.
            string tickText = this.TickFrequency.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            int digitlength = tickText.IndexOf('.') < 0 ? 0 : tickText.Length - tickText.IndexOf('.') - 1;
            if (digitlength < 0) digitlength = 0;

            // PostText is appended after a space only when it has visible characters. A null,
            // empty or whitespace-only unit gives the bare number.
            if (string.IsNullOrWhiteSpace(this.PostText))
            {
                // The digits use the current culture, so the separator shown can differ from the
                // '.' used above to count decimals.
                Text = string.Format(
                    System.Globalization.NumberFormatInfo.CurrentInfo,
                    "{0:F" + digitlength.ToString() + "}",
                    (EndValue - StartValue));
                NegativeText = string.Format(
                    System.Globalization.NumberFormatInfo.CurrentInfo,
                    "{0:F" + digitlength.ToString() + "}",
                    (Maximum - EndValue));

            }
            else
            {
                Text = string.Format(
                    System.Globalization.NumberFormatInfo.CurrentInfo,
                    "{0:F" + digitlength.ToString() + "}",
                    (EndValue - StartValue)) + " " + this.PostText;
                NegativeText = string.Format(
                    System.Globalization.NumberFormatInfo.CurrentInfo,
                    "{0:F" + digitlength.ToString() + "}",
                    (Maximum - EndValue)) + " " + this.PostText;
            }
        }

        /// <summary>
        /// CalcText does not read Minimum, so a change here only reaches the MinimumChanged hook
        /// and leaves the texts as they are.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
          "Minimum", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(0.0, (o, args) =>
          {
              ((MeasureArrowBase)o).MinimumChanged();
          }));

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        protected virtual void MinimumChanged()
        {
        }

        /// <summary>
        /// Maximum feeds NegativeText, so a change reformats the texts after the hook. Visibility
        /// and stroke sizes do not depend on it.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
       "Maximum", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(0.0, (o, args) =>
       {
           ((MeasureArrowBase)o).MaximumChanged();
           ((MeasureArrowBase)o).CalcText();
       }));

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        protected virtual void MaximumChanged()
        {
        }

        /// <summary>
        /// Shows the left arrowhead when StartValue &gt; EndValue and the right one otherwise, so
        /// equal values show the right arrowhead. The negative reference arrow is set Visible on
        /// every call. The hook runs last, so a subclass sees the new visibilities.
        /// </summary>
        protected void SetArrowVisible()
        {
            if (StartValue > EndValue)
            {
                LeftArrowVisibility = Visibility.Visible;
                RightArrowVisibility = Visibility.Collapsed;
            }
            else
            {
                LeftArrowVisibility = Visibility.Collapsed;
                RightArrowVisibility = Visibility.Visible;
            }
            LeftArrowNegativeReferenceVisibility = Visibility.Visible;
            AfterSetArrowVisibility();
        }

        protected virtual void AfterSetArrowVisibility() { }

        public Visibility LeftArrowNegativeReferenceVisibility
        {
            get { return _leftArrowNegativeReferenceVisibility; }
            set
            {
                _leftArrowNegativeReferenceVisibility = value;
                OnPropertyChanged("LeftArrowNegativeReferenceVisibility");
                OnPropertyChanged("LeftArrowNegativeReferenceVisibility");
            }
        }

        public Visibility RightArrowVisibility
        {
            get { return _rightArrowVisibility; }
            set
            {
                _rightArrowVisibility = value;
                OnPropertyChanged("RightArrowVisibility");
            }
        }

        public Visibility LeftArrowVisibility
        {
            get { return _leftArrowVisibility; }
            set
            {
                _leftArrowVisibility = value;
                OnPropertyChanged("LeftArrowVisibility");
            }
        }

        private string _text;
        private string _negativeText;
        /// <summary>
        /// Left at the enum default, Visible, until SetArrowVisible first assigns it.
        /// </summary>
        private Visibility _leftArrowNegativeReferenceVisibility;

        /// <summary>
        /// Set by CalcText. Every assignment raises PropertyChanged, even when the string is
        /// unchanged.
        /// </summary>
        public string NegativeText
        {
            get { return _negativeText; }
            set { _negativeText = value; OnPropertyChanged("NegativeText"); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; OnPropertyChanged("Text"); }
        }

        /// <summary>
        /// Unit suffix for both texts. The null default renders bare numbers, and any change
        /// reformats immediately.
        /// </summary>
        public static readonly DependencyProperty PostTextProperty = System.Windows.DependencyProperty.Register(
          "PostText", typeof(string), typeof(MeasureArrowBase), new PropertyMetadata(null, (o, args) =>
          {
              ((MeasureArrowBase)o).CalcText();
          }));

        public string PostText
        {
            get => (string)GetValue(PostTextProperty);
            set => SetValue(PostTextProperty, value);
        }


        /// <summary>
        /// Used only to decide how many decimals CalcText shows. The default 0.0 prints as "0", so
        /// the texts start with no decimals.
        /// </summary>
        public static readonly DependencyProperty TickFrequencyProperty = DependencyProperty.Register(
        "TickFrequency", typeof(double), typeof(MeasureArrowBase), new PropertyMetadata(0.0, (o, args) =>
        {
            ((MeasureArrowBase)o).CalcText();
        }));

        public double TickFrequency
        {
            get => (double)GetValue(TickFrequencyProperty);
            set => SetValue(TickFrequencyProperty, value);
        }
    }
}
