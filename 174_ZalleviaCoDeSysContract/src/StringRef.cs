/*
 * Immutable text reference made of a namespace, an identifier and a default string. ParameterData
 * uses it for a parameter's name and description.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    [Serializable]
    public struct StringRef
    {
        public StringRef(string @namespace, string identifier, string @default)
        {
            Namespace = @namespace;
            Identifier = identifier;
            Default = @default;
        }

        public string Namespace { get; }

        public string Identifier { get; }

        public string Default { get; }
    }
}
