// The measurements dialog shows one for linear and one for rotative axes.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;

    /// <summary>
    /// The measurement unit of an axis kind (a choice of the unit variable) and the decimal places of its position,
    /// velocity and acceleration, each within its limits; the defaults are kept for the caller.
    /// </summary>
    public class MeasurementUnitDefinitionUserControl : CmmoBaseUserControl
    {
        private readonly Zallevia.EditorSDK.Forms.ComboBox measurementChoices = new Zallevia.EditorSDK.Forms.ComboBox { Location = new Point(150, 8), Width = 160 };
        private readonly NumericUpDown position = new NumericUpDown { Location = new Point(150, 40), Width = 60 };
        private readonly NumericUpDown velocity = new NumericUpDown { Location = new Point(150, 68), Width = 60 };
        private readonly NumericUpDown acceleration = new NumericUpDown { Location = new Point(150, 96), Width = 60 };

        public MeasurementUnitDefinitionUserControl()
        {
            Size = new Size(420, 130);
            Controls.Add(new Label { Text = "Unit", Location = new Point(8, 11), AutoSize = true });
            Controls.Add(new Label { Text = "Decimal places position", Location = new Point(8, 42), AutoSize = true });
            Controls.Add(new Label { Text = "Decimal places velocity", Location = new Point(8, 70), AutoSize = true });
            Controls.Add(new Label { Text = "Decimal places acceleration", Location = new Point(8, 98), AutoSize = true });
            Controls.AddRange(new Control[] { measurementChoices, position, velocity, acceleration });
        }

        /// <summary>The variable of the unit chosen.</summary>
        public Variable MeasurementChoicesVar
        {
            get { return measurementChoices.ValueVarLink; }
            set { measurementChoices.ValueVarLink = (SimpleVar)value; }
        }

        public decimal DecimalPlacesPositionValue { get { return position.Value; } set { position.Value = Clamp(position, value); } }
        public decimal DecimalPlacesPositionMinimum { get { return position.Minimum; } set { position.Minimum = value; } }
        public decimal DecimalPlacesPositionMaximum { get { return position.Maximum; } set { position.Maximum = value; } }
        public decimal DecimalPlacesPositionDefault { get; set; }

        public decimal DecimalPlacesVelocityValue { get { return velocity.Value; } set { velocity.Value = Clamp(velocity, value); } }
        public decimal DecimalPlacesVelocityMinimum { get { return velocity.Minimum; } set { velocity.Minimum = value; } }
        public decimal DecimalPlacesVelocityMaximum { get { return velocity.Maximum; } set { velocity.Maximum = value; } }
        public decimal DecimalPlacesVelocityDefault { get; set; }

        public decimal DecimalPlacesAccelerationValue { get { return acceleration.Value; } set { acceleration.Value = Clamp(acceleration, value); } }
        public decimal DecimalPlacesAccelerationMinimum { get { return acceleration.Minimum; } set { acceleration.Minimum = value; } }
        public decimal DecimalPlacesAccelerationMaximum { get { return acceleration.Maximum; } set { acceleration.Maximum = value; } }
        public decimal DecimalPlacesAccelerationDefault { get; set; }

        private static decimal Clamp(NumericUpDown box, decimal value)
        {
            return value < box.Minimum ? box.Minimum : value > box.Maximum ? box.Maximum : value;
        }
    }
}
