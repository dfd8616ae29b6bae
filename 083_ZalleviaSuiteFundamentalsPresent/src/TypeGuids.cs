/*
 * Holds a fixed GUID identifier for the loading view, grouped under view identifiers.
 */
using System;


namespace Zallevia.SuiteFundamentals.Presentation
{
   public static class TypeGuids
    {
        public static class ViewGuids
        {
            public static readonly Guid LoadingView = new Guid("BB686A4B-8AF4-4A92-967B-7A6C9183B98E");
        }
    }
}
