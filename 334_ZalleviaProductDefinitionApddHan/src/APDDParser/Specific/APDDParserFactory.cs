/*
 * Decides whether an APDD JSON string can be parsed and picks a parser for it from its schema
 * version, which APDDAnalyzer reads from Description.ApddSchemaVersion. Supports accepts only
 * versions 1 through 16. Create sends 16 and above to the V16 parser, 15 and 14 to their own
 * parsers, and 13 or below to the V13 parser, so callers check Supports before calling Create.
 */
using System;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific
{
    /// <summary>
    /// APDD parser factory.
    /// Holds a collection of all available APDD schema version parsers.
    /// </summary>
    internal class APDDParserFactory : IAPDDParserFactory
    {
        /// <inheritdoc/>
        public bool Supports(string apddString)
        {
            if (string.IsNullOrWhiteSpace(apddString)) return false;
            if (!APDDAnalyzer.TryGetSchemaVersion(apddString, out var apddVersion)) return false;

            // Version 0 never reaches this line, because TryGetSchemaVersion reports failure for
            // it, so only values from 1 to 16 return true.
            if (apddVersion > 16 || apddVersion <= 0) return false;

            return true;
        }

        /// <param name="apddString">APDD String.</param>
        /// <inheritdoc/>
        public IAPDDParser Create(string apddString)
        {
            if (string.IsNullOrWhiteSpace(apddString)) throw new ArgumentNullException(nameof(apddString));
            if (!APDDAnalyzer.TryGetSchemaVersion(apddString, out var apddVersion))
                throw new Exception("Failed to extract schema version from APDD");

            IAPDDParser parser = null;

            if (apddVersion >= 16)
            {
                parser = new APDDParserV16();
            }
            else if (apddVersion == 15)
            {
                parser = new APDDParserV15();
            }
            else if (apddVersion == 14)
            {
                parser = new APDDParserV14();
            }
            else if (apddVersion <= 13)
            {
                parser = new APDDParserV13();
            }

            // The four branches together cover every uint value, so parser is never null here once
            // the version has been read.
            return parser;
        }

    }

}
