/*
 * Lists the supported schema versions and returns a validator chosen for a given file text.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces
{
    public interface ISchemaValidatorFactory
    {
        IEnumerable<string> SupportedDeviceEngPXsdVersions { get; }
        ISchemaValidator GetSchemaValidatorFor(string text);
    }
}
