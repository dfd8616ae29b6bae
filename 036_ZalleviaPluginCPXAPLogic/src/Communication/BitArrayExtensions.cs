// Joins the force mask and force value tags read one after another (EngpOnlineDevice).
using System.Collections;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    internal static class BitArrayExtensions
    {
        /// <summary>
        /// A new bit array holding the bits of <paramref name="first"/> followed by those of <paramref name="second"/>.
        /// </summary>
        public static BitArray Append(this BitArray first, BitArray second)
        {
            var bits = new bool[first.Length + second.Length];
            first.CopyTo(bits, 0);
            second.CopyTo(bits, first.Length);
            return new BitArray(bits);
        }
    }
}
