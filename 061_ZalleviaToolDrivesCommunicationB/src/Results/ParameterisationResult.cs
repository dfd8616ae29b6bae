/*
 * Collects per-parameter results keyed by IToolParameter, with one acknowledge code for the whole
 * operation. The dictionary starts empty and uses the key type's default equality, so adding the
 * same parameter twice with Add throws.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class ParameterisationResult : IParameterisationResult
    {
        public ParameterisationResult()
        {
            Parameters = new Dictionary<IToolParameter, IParameterisationElementResult>();
        }

        public byte AckCode { get; set; }

        public Dictionary<IToolParameter, IParameterisationElementResult> Parameters { get; set; }
    }
}
