// The drive plug-ins' pages show gear ratios and factor groups with these: numerator and denominator, each bound to a
// variable.
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A ratio: numerator and denominator text boxes bound to two variables.</summary>
    public class Gearbox : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly Zallevia.EditorSDK.Forms.TextBox numerator = new Zallevia.EditorSDK.Forms.TextBox();
        private readonly Zallevia.EditorSDK.Forms.TextBox denominator = new Zallevia.EditorSDK.Forms.TextBox();
        private readonly System.Windows.Forms.Label colon = new System.Windows.Forms.Label { Text = ":", AutoSize = true };
        private bool deactivated;

        public Gearbox()
        {
            Size = new Size(130, 20);
            numerator.SetBounds(0, 0, 55, 20);
            colon.Location = new Point(58, 3);
            denominator.SetBounds(70, 0, 55, 20);
            Controls.AddRange(new Control[] { numerator, colon, denominator });
        }

        public Variable NumeratorValueVarLink
        {
            get { return numerator.ValueVarLink; }
            set { numerator.ValueVarLink = value; }
        }

        public Variable DenominatorValueVarLink
        {
            get { return denominator.ValueVarLink; }
            set { denominator.ValueVarLink = value; }
        }

        /// <summary>The full names of the variables of numerator and denominator.</summary>
        public string NumeratorValueVar
        {
            get { return numerator.ValueVar; }
            set { numerator.ValueVar = value; }
        }

        public string DenominatorValueVar
        {
            get { return denominator.ValueVar; }
            set { denominator.ValueVar = value; }
        }

        public bool ReadOnly
        {
            get { return numerator.ReadOnly; }
            set { numerator.ReadOnly = denominator.ReadOnly = value; }
        }

        /// <summary>A deactivated ratio is shown greyed and can't be edited.</summary>
        public bool Deactivated
        {
            get { return deactivated; }
            set
            {
                deactivated = value;
                numerator.Enabled = denominator.Enabled = !value;
            }
        }
    }

    /// <summary>A labelled ratio: a label (translation key) and a Gearbox bound to two variables by name.</summary>
    public class GearboxPanel : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly Zallevia.EditorSDK.Forms.Label label = new Zallevia.EditorSDK.Forms.Label();
        private readonly Gearbox gearbox = new Gearbox();
        private readonly PictureBox descriptionImage = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Visible = false };
        private int maxDigits = -1;

        public GearboxPanel()
        {
            Size = new Size(269, 20);
            label.SetBounds(0, 3, 130, 17);
            gearbox.Location = new Point(135, 0);
            Controls.AddRange(new Control[] { label, gearbox, descriptionImage });
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string LabelTranslationKey
        {
            get { return label.TranslationKey; }
            set { label.TranslationKey = value; }
        }

        public string NumeratorValueVar
        {
            get { return gearbox.NumeratorValueVar; }
            set { gearbox.NumeratorValueVar = value; }
        }

        public string DenominatorValueVar
        {
            get { return gearbox.DenominatorValueVar; }
            set { gearbox.DenominatorValueVar = value; }
        }

        /// <summary>The number of decimals shown (negative: as the variables' unit type says).</summary>
        /// <summary>The unit type the ratio is shown in.</summary>
        public string UnitType { get; set; }

        public int MaxDigits
        {
            get { return maxDigits; }
            set { maxDigits = value; }
        }

        public bool ReadOnly
        {
            get { return gearbox.ReadOnly; }
            set { gearbox.ReadOnly = value; }
        }

        public bool Deactivated
        {
            get { return gearbox.Deactivated; }
            set { gearbox.Deactivated = value; }
        }

        /// <summary>Shows an image after the ratio (a sketch of what it means).</summary>
        public void SetDescriptionLabelImage(Image image)
        {
            descriptionImage.Image = image;
            descriptionImage.Location = new Point(gearbox.Right + 4, 0);
            descriptionImage.Visible = image != null;
        }

        /// <summary>The same (the image box takes the image's size, so the alignment changes nothing).</summary>
        public void SetDescriptionLabelImage(Image image, ContentAlignment align)
        {
            SetDescriptionLabelImage(image);
        }
    }
}
