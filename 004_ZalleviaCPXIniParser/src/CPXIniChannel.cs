namespace Zallevia.CPX.IniParser
{
    /// <summary>
    /// Class for accessing channels
    /// </summary>
    public class CPXIniChannel
    {
        /// <summary>
        /// One-Based index of the channel
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Creates a new instance of CPXIniChannel
        /// </summary>
        /// <param name="Id">The one-based index of the channel</param>
        public CPXIniChannel(int Id) {
            // This is stored as given. Nothing checks the one-based rule, so 0 or a negative value
            // is kept.
            this.Id = Id;
        }

        /// <summary>
        /// Sets the text for the channel and marks it as set
        /// </summary>
        /// <param name="Text">The text for the channel</param>
        public void SetText(CPXIniText Text)
        {
            // The flag is set even when Text is null. Because of this, HasText means that SetText
            // was called, not that a text exists. HasFormat is not tied to Format in any way.
            HasText = true;
            this.Text = Text;
        }

        /// <summary>
        /// Accesses if the channel has text
        /// </summary>
        public bool HasText { get; set; }
        /// <summary>
        /// Accesses if the channel has a unit
        /// </summary>
        public bool HasUnit { get { return UnitAddress != null; } }
        /// <summary>
        /// Accesses if the channel has a format
        /// </summary>
        public bool HasFormat { get; set; }

        /// <summary>
        /// The text of the channel
        /// </summary>
        public CPXIniText Text { get; set; }

        /// <summary>
        /// Format property
        /// </summary>
        public CPXIniParamFormat Format { get; set; }

        /// <summary>
        /// Gets the UnitAddress if HasUnit is true
        /// </summary>
        public CPXIniUnitAddress UnitAddress { get; set; }
    }
}
