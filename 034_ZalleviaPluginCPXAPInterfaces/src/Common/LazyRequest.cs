using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    /// <summary>
    /// Creates its value on the first read through the given factory, once, and returns that value afterwards.
    /// </summary>
    public class LazyRequest<TType> : ILazyRequest<TType>
    {
        private readonly Lazy<TType> _value;

        public LazyRequest(Func<TType> valueFactory)
        {
            if (valueFactory == null)
            {
                throw new ArgumentNullException(nameof(valueFactory));
            }

            _value = new Lazy<TType>(valueFactory);
        }

        public TType Value => _value.Value;
    }
}
