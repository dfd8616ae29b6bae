/*
 * Progress report with a percentage and a message; neither value is checked here.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class SerializationProgress
    {
        public int Percent { get; set; }
        public string Message { get; set; }
    }
}
