using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Globalization;



namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// Summary description for ValueTextBox.
    /// </summary>
    public class ValueTextBox : TextBox
    {

        /// <summary>
        /// The wm_ paint
        /// </summary>
        internal const Int32 WM_PAINT = 0x000F;
        /// <summary>
        /// The wm_ erasebkgnd
        /// </summary>
       internal const Int32  WM_ERASEBKGND = 0x0014;
       /// <summary>
       /// The wm_ ncpaint
       /// </summary>
       internal const Int32  WM_NCPAINT = 0x0085;

       /// <summary>
       /// The absolut e_ min_ int
       /// </summary>
       private const Int32 absoluteMinInt = -2147483648;
       /// <summary>
       /// The absolut e_ max_ int
       /// </summary>
       private const Int32 absoluteMaxInt = 2147483647;
       /// <summary>
       /// The absolut e_ min_ float
       /// </summary>
       private const Double absoluteMinFloat = -1e38;
       /// <summary>
       /// The absolut e_ max_ float
       /// </summary>
       private const Double absoluteMaxFloat = 1e38;

        /// <summary>
        /// The used regex expressions
        /// </summary>
        private ArrayList usedRegexExpressions = null;

        /// <summary>
        /// The enable painting
        /// </summary>
        private bool enablePainting = false;
        /// <summary>
        /// The force invalid
        /// </summary>
        private bool forceInvalid = false;
        /// <summary>
        /// The value format
        /// </summary>
        private ValueFormat valueFormat = ValueFormat.REAL_INTEGER_HEXA_BINARY;
        /// <summary>
        /// The value matched
        /// </summary>
        private bool valueMatched = false;
        /// <summary>
        /// The check min max
        /// </summary>
        private bool checkMinMax = false;
        /// <summary>
        /// The minimum
        /// </summary>
        private Int32 minimum = 0;
        /// <summary>
        /// The maximum
        /// </summary>
        private Int32 maximum = 0;

        /// <summary>
        /// The any expr
        /// </summary>
        private Regex anyExpr = new Regex(@"^.*$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The identifier expr
        /// </summary>
        private Regex identifierExpr = new Regex(@"^([A-Za-z_]\w*(\.[A-Za-z_]\w*)*|[A-Za-z_]\w*)$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The string expr
        /// </summary>
        private Regex stringExpr = new Regex(@"^[^""]*$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The real expr
        /// </summary>
        private Regex realExpr = new Regex(@"^(?<Sign>[-+]?)(?<Val>[0-9]+(\.[0-9]+)?([eE][-+]?[0-9]+)?)$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The integer expr
        /// </summary>
        private Regex integerExpr = new Regex(@"^(?<Sign>[-+]?)(?<Val>[0-9]+[0-9]*)$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The boolean expr
        /// </summary>
        private Regex booleanExpr = new Regex(@"^(TRUE|FALSE)$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The binary expr
        /// </summary>
        private Regex binaryExpr = new Regex(@"^(?<Sign>[-+]?)(?<Base>2#)(?<Val>[0-1]+[0-1]*)$", RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// The hexa expr
        /// </summary>
        private Regex hexaExpr = new Regex(@"^(?<Sign>[-+]?)(?<Base>16#)(?<Val>[0-9A-Fa-f]+[0-9A-Fa-f]*)$", RegexOptions.Compiled | RegexOptions.Singleline);


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueTextBox"/> class.
        /// </summary>
        public ValueTextBox()
        {
            this.BackColor = SystemColors.Window;

            this.enablePainting = false;

            this.usedRegexExpressions = new ArrayList();
            this.Format = ValueFormat.REAL_INTEGER_HEXA_BINARY;

            this.matchValue();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ValueTextBox"/> is enable painting.
        /// </summary>
        /// <value><c>true</c> if enable painting; otherwise, <c>false</c>.</value>
        public bool EnablePainting
        {
            get { return this.enablePainting; }
            set { this.enablePainting = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [force invalid].
        /// </summary>
        /// <value><c>true</c> if [force invalid]; otherwise, <c>false</c>.</value>
        public bool ForceInvalid
        {
            set
            {
                this.forceInvalid = value;
                this.matchValue();
            }
            get { return this.forceInvalid; }
        }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>The format.</value>
        public ValueFormat Format
        {
            get { return this.valueFormat; }
            set
            {
                this.valueFormat = value;

                this.usedRegexExpressions.Clear();

                switch (this.valueFormat)
                {
                    case ValueFormat.INTEGER_HEXA_BINARY:
                        this.usedRegexExpressions.Add(this.integerExpr);
                        this.usedRegexExpressions.Add(this.hexaExpr);
                        this.usedRegexExpressions.Add(this.binaryExpr);
                        break;
                    case ValueFormat.REAL_INTEGER_HEXA_BINARY:
                        this.usedRegexExpressions.Add(this.realExpr);
                        this.usedRegexExpressions.Add(this.integerExpr);
                        this.usedRegexExpressions.Add(this.hexaExpr);
                        this.usedRegexExpressions.Add(this.binaryExpr);
                        break;
                    case ValueFormat.IDENTIFIER:
                        this.usedRegexExpressions.Add(this.identifierExpr);
                        break;
                    case ValueFormat.STRING:
                        this.usedRegexExpressions.Add(this.stringExpr);
                        break;
                    case ValueFormat.REAL:
                        this.usedRegexExpressions.Add(this.realExpr);
                        break;
                    case ValueFormat.INTEGER:
                        this.usedRegexExpressions.Add(this.integerExpr);
                        break;
                    case ValueFormat.BOOLEAN:
                        this.usedRegexExpressions.Add(this.booleanExpr);
                        break;
                    case ValueFormat.BINARY:
                        this.usedRegexExpressions.Add(this.binaryExpr);
                        break;
                    case ValueFormat.HEXA:
                        this.usedRegexExpressions.Add(this.hexaExpr);
                        break;
                    case ValueFormat.ANY:
                        this.usedRegexExpressions.Add(this.anyExpr);
                        break;
                    default:
                        this.usedRegexExpressions.Add(this.anyExpr);
                        break;
                }

                this.matchValue();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [value matched].
        /// </summary>
        /// <value><c>true</c> if [value matched]; otherwise, <c>false</c>.</value>
        public bool ValueMatched
        {
            get { return this.valueMatched; }
        }        

        /// <summary>
        /// Gets or sets a value indicating whether [check min max].
        /// </summary>
        /// <value><c>true</c> if [check min max]; otherwise, <c>false</c>.</value>
        public bool CheckMinMax
        {
            get { return this.checkMinMax; }
            set { this.checkMinMax = value; }
        }

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        /// <value>The minimum.</value>
        public Int32 Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; }
        }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        /// <value>The maximum.</value>
        public Int32 Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if is disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            
           base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// WNDs the proc.
        /// </summary>
        /// <param name="m">The m.</param>
        protected override void WndProc(ref Message m)
        {
            if((m.Msg == ValueTextBox.WM_PAINT) || (m.Msg == ValueTextBox.WM_NCPAINT))
            {
                if (this.enablePainting || ValueTextBox.IsDesignMode(this))
                    base.WndProc(ref m);
            }
            else
            {       
                base.WndProc( ref m );	
            }
        }

        /// <summary>
        /// Raises the <see cref="E:TextChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            this.matchValue();

           base.OnTextChanged(e);
        }

        /// <summary>
        /// Matches the value.
        /// </summary>
        private void matchValue()
        {
            Boolean matchFound = false;
            Boolean checkMinMaxResult = true;
            Match foundMatch = null;

            foreach (Regex currentRegex in this.usedRegexExpressions)
            {
                foundMatch = currentRegex.Match(this.Text);
                if (foundMatch.Success)
                {
                    matchFound = true;
                    break;
                }
            }

            if((matchFound) && (this.valueFormat != ValueFormat.STRING) && (this.valueFormat != ValueFormat.IDENTIFIER) && (this.valueFormat != ValueFormat.BOOLEAN) && (this.valueFormat != ValueFormat.ANY))
            {                
                try
                {
                    if(foundMatch.Groups["Base"].Success && (foundMatch.Groups["Base"].Value.Equals("16#")))
                    {
                        Int64 longVal = Convert.ToInt64(foundMatch.Groups["Val"].ToString(), 16);
                        if(foundMatch.Groups["Sign"].Value.Equals("-"))
                        {
                            longVal = -longVal;
                        }                                            

                        checkMinMaxResult = this.checkRanges(longVal);
                    }
                    else if(foundMatch.Groups["Base"].Success && (foundMatch.Groups["Base"].Value.Equals("2#")))
                    {
                        Int64 longVal = Convert.ToInt64(foundMatch.Groups["Val"].ToString(), 2);
                        if(foundMatch.Groups["Sign"].Value.Equals("-"))
                        {
                            longVal = -longVal;
                        }

                        checkMinMaxResult = this.checkRanges(longVal);
                    }
                    else
                    {
                        String value = foundMatch.Groups["Sign"].ToString() +  foundMatch.Groups["Val"].ToString();

                        if((value.IndexOf(".") > 0) || (value.IndexOf("e") > 0) || (value.IndexOf("E") > 0))
                        {
                            Double doubleVal = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                            checkMinMaxResult = this.checkRanges(doubleVal);
                        }
                        else
                        {
                            Int64 longVal = Convert.ToInt64(value);
                            checkMinMaxResult = this.checkRanges(longVal);
                        }                  
                    }
                }
                catch
                {
                    Debug.WriteLine("Min/max checking in ValueTextBox error! Value could not be converted!");
                    checkMinMaxResult = false;
                }
            }            

            if(matchFound && !this.forceInvalid && checkMinMaxResult)
            {
                this.valueMatched = true;
                this.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.valueMatched = false;
                this.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Checks the ranges.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <returns>true if range is correct</returns>
        private Boolean checkRanges(Int64 val)
        {
            if(this.usedRegexExpressions.Contains(this.realExpr))
            {
                if(val > absoluteMaxFloat || val < absoluteMinFloat)
                {
                    return false;
                }
                else
                {
                    if(this.checkMinMax)
                    {
                        return (val >= this.minimum && val <= this.maximum);
                    }
                    else 
                        return true;
                }
            }
            else if(this.usedRegexExpressions.Contains(this.integerExpr) || this.usedRegexExpressions.Contains(this.hexaExpr) || this.usedRegexExpressions.Contains(this.binaryExpr))
            {
                if(val > absoluteMaxInt || val < absoluteMinInt)
                {
                    return false;
                }
                else
                {
                    if(this.checkMinMax)
                    {
                        return (val >= this.minimum && val <= this.maximum);
                    }
                    else 
                        return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Checks the ranges.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <returns>true if range is correct</returns>
        private Boolean checkRanges(Double val)
        {
            if(this.usedRegexExpressions.Contains(this.realExpr))
            {
                if(val > absoluteMaxFloat || val < absoluteMinFloat)
                {
                    return false;
                }
                else
                {
                    if(this.checkMinMax)
                    {
                        return (val >= this.minimum && val <= this.maximum);
                    }
                    else 
                        return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Determines whether [is design mode] [the specified control].
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>
        /// 	<c>true</c> if [is design mode] [the specified control]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDesignMode(Control control)
        {
	        
            while (control != null)
            {
                PropertyInfo pi = control.GetType().GetProperty("Site");

                if (pi != null)
                {
                    ISite s = pi.GetGetMethod().Invoke(control, new object[] { }) as ISite;

                    if (s != null)
                        if (s.DesignMode)
                            return true;
                }

                control = control.Parent;
            }

	        return false;
        }
    }    
}
