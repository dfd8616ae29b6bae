using System;

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
    /// <summary>
    /// Contains the result for a from IEC call. This is used to be able to transport the
    /// plain object as well as the type class, since the type class cannot be determined separately.
    /// </summary>
    [Serializable]
    public struct FromIECResult
    {
        /// <summary>
        /// The type class travels with the value because it cannot be determined from the value
        /// alone.
        /// </summary>
        public FromIECResult(object value, CdsTypeClass typeClass)
        {
            Value = value;
            TypeClass = typeClass;
        }

        public object Value { get; }
        public CdsTypeClass TypeClass { get; }
    }
}
