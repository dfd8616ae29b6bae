/*
 * Stores a channel's direction and data type in a mutable struct whose properties read and write
 * two backing fields directly.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Generic.OptionModules
{
    /// <summary>
    /// As a struct, each copy is independent, so setting a property through an IChannel reference
    /// changes only the boxed copy.
    /// </summary>
    public struct Channel : IChannel
    {
        Direction direction;
        DataType dataType;

        public Direction Direction {
            get => direction;
            set => direction = value;
        }

        public DataType DataType {
            get => dataType;
            set => dataType = value;
        }
    }
}
