// The drive plug-ins' online pages show digital inputs and outputs as rows of LEDs, each LED one bit of a variable
// chosen by a mapping adapter.
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>Which bit of the value each LED of a LEDByteControl shows (LED i: LEDMask i).</summary>
    public abstract class LEDMappingAdapter
    {
        public virtual long LEDMask0 { get { return 1L << 0; } }
        public virtual long LEDMask1 { get { return 1L << 1; } }
        public virtual long LEDMask2 { get { return 1L << 2; } }
        public virtual long LEDMask3 { get { return 1L << 3; } }
        public virtual long LEDMask4 { get { return 1L << 4; } }
        public virtual long LEDMask5 { get { return 1L << 5; } }
        public virtual long LEDMask6 { get { return 1L << 6; } }
        public virtual long LEDMask7 { get { return 1L << 7; } }

        /// <summary>The mask of LED index (0..7).</summary>
        internal long GetMask(int index)
        {
            switch (index)
            {
                case 0: return LEDMask0;
                case 1: return LEDMask1;
                case 2: return LEDMask2;
                case 3: return LEDMask3;
                case 4: return LEDMask4;
                case 5: return LEDMask5;
                case 6: return LEDMask6;
                case 7: return LEDMask7;
                default: throw new ArgumentOutOfRangeException("index");
            }
        }
    }

    /// <summary>LED i shows bit i.</summary>
    public class DefaultLEDMappingAdapter : LEDMappingAdapter
    {
    }

    /// <summary>A row of up to eight LEDs showing bits of a variable's value.</summary>
    public class LEDByteControl : Zallevia.EditorSDK.Forms.UserControl
    {
        public enum LEDColors
        {
            Round,
            Square,
            // the CMMP-AS's looks: round LEDs lit red or yellow
            RedLEDOn,
            YellowLEDOn
        }

        private string valueVar;
        private Variable variable;
        private int numberOfBits = 8;
        private LEDMappingAdapter mappingAdapter = new DefaultLEDMappingAdapter();

        public LEDByteControl()
        {
            DoubleBuffered = true;
        }

        public LEDColors LEDColor { get; set; }

        public int NumberOfBits
        {
            get { return numberOfBits; }
            set
            {
                numberOfBits = Math.Max(0, Math.Min(8, value));
                Invalidate();
            }
        }

        public LEDMappingAdapter MappingAdapter
        {
            get { return mappingAdapter; }
            set
            {
                mappingAdapter = value ?? new DefaultLEDMappingAdapter();
                Invalidate();
            }
        }

        /// <summary>The full name of the variable whose bits are shown.</summary>
        public string ValueVar
        {
            get { return valueVar; }
            set
            {
                valueVar = value;
                Bind();
            }
        }

        /// <summary>Whether LED index is on for the variable's value.</summary>
        private bool IsLedOn(int index)
        {
            return variable != null && (variable.Value.LongValue & mappingAdapter.GetMask(index)) != 0;
        }

        protected override void InitSP()
        {
            base.InitSP();
            Bind();
        }

        protected override void CleanupSP()
        {
            Unbind();
            base.CleanupSP();
        }

        private void Bind()
        {
            Unbind();
            variable = ServiceProvider != null && valueVar != null ? ServiceProvider.GlobalVariables.TryGetVariable(valueVar) : null;
            if (variable != null) variable.ValueChanged += VariableValueChanged;
            Invalidate();
        }

        private void Unbind()
        {
            if (variable != null) variable.ValueChanged -= VariableValueChanged;
            variable = null;
        }

        private void VariableValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Max(4, Height - 4);
            for (int i = 0; i < numberOfBits; i++)
            {
                var area = new Rectangle(2 + i * (size + 4), 2, size, size);
                Color on = LEDColor == LEDColors.RedLEDOn ? Color.Red : LEDColor == LEDColors.YellowLEDOn ? Color.Yellow : Color.LimeGreen;
                using (var brush = new SolidBrush(IsLedOn(i) ? on : Color.DarkGreen))
                {
                    if (LEDColor == LEDColors.Square) e.Graphics.FillRectangle(brush, area);
                    else e.Graphics.FillEllipse(brush, area);
                }
            }
        }
    }
}
