/*
 * Returns a file's byte length as int; Convert.ToInt32 throws OverflowException past
 * Int32.MaxValue bytes.
 */
using System;
using System.IO;

namespace Zallevia.Common.ExtensionMethods
{
    public static class FileInfoExtensions
    {
        public static int ToIntLength(this FileInfo fi)
        {
            return Convert.ToInt32(fi.Length);
        }//ToIntLength() extension method
    }
}
