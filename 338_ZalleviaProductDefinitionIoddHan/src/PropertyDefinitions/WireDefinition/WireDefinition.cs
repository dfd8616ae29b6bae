using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.WireDefinition
{
    public class WireDefinition : ObservableBase, IPropertyDefinition
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="WireDefinition"/> class.
        /// </summary>
        /// <param name="name">Name of the wire.</param>
        /// <param name="function">Function of the wire.</param>
        /// <param name="color">Color of the wire.</param>
        public WireDefinition(string color, string function, Commissioning.Common.Interfaces.Types.LocalizedString name)
        {
            Color = color;
            Function = function;
            Name = name;
        }

        #endregion

        #region Public Properties..

        /// <summary>
        /// Gets the color of the wire.
        /// </summary>
        public string Color { get; }

        /// <summary>
        /// Gets the function of the wire.
        /// </summary>
        public string Function { get; }

        public Commissioning.Common.Interfaces.Types.LocalizedString Name { get; }

        #endregion


        #region IEquatable<IPropertyDefinition>, IEquatable<object>

        public bool Equals(IPropertyDefinition other)
        {
            return other is WireDefinition wire
                && Color == wire.Color 
                && Name == wire.Name 
                && Function == wire.Function;
        }

        public override bool Equals(object obj)
        {
            return obj is IPropertyDefinition propertyDefinition && Equals(propertyDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Color, Name, Function);
        }

        #endregion
    }
}
