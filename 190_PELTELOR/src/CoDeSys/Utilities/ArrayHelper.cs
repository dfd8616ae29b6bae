namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Array helpers of the utilities.
    /// </summary>
    public static class ArrayHelper
    {
        /// <summary>
        /// True when both arrays are null, or have the same length and equal elements.
        /// </summary>
        public static bool Equals<T>(T[] first, T[] second)
        {
            if (ReferenceEquals(first, second))
                return true;
            if (first == null || second == null || first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(first[i], second[i]))
                    return false;
            }
            return true;
        }
    }
}
