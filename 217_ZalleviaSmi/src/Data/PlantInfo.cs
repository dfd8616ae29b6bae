using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Plant tag and function. Returned with a ReadRequest to the Diagnosis VarAddress
    /// </summary>
    [Serializable]
    public class PlantInfo : DataObject
    {
        /// <summary>
        /// Usually the name of the machine or process participant to be controlled.
        /// </summary>
        public PString FunctionTag { get; } = new PString();

        /// <summary>
        /// Usually the physical location of the machine or participant within the plant.
        /// </summary>
        public PString LocationTag { get; } = new PString();

        /// <summary>
        /// The two tags are length-prefixed strings written back to back, so the order must match
        /// ReadFrom.
        /// </summary>
        public override void WriteTo(SmiBinaryWriter writer)
        {
            FunctionTag.WriteTo(writer);
            LocationTag.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            FunctionTag.ReadFrom(reader);
            LocationTag.ReadFrom(reader);
        }
    }
}
