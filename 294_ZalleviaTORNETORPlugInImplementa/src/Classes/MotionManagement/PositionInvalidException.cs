/*
 * Motion execution exception for an invalid position; the parameterless constructor passes an
 * empty message.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    internal class PositionInvalidException : ExecuteMotionException
    {
        public PositionInvalidException()
            : base(String.Empty)
        {
        }

        public PositionInvalidException(String message)
            : base(message)
        {
        }
    }
}
