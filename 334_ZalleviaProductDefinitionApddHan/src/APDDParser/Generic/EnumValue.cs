/*
 * Pairs one integer enum value with its display text.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class EnumValue
    {
        #region Constructors and Destructors

        /// <summary>
        /// text comes before value in the constructor, which is the reverse of the property order.
        /// </summary>
        public EnumValue(string text, int value)
        {
            Value = value;
            Text = text;
        }

        #endregion

        #region Public Properties

        public int Value { get; }
        public string Text { get; }

        #endregion
    }
}
