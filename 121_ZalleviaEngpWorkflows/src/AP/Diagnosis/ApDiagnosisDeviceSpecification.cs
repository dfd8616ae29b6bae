/*
 * Pairs an AP address with the device object used to reach it, as an immutable struct whose two
 * values are fixed by the constructor.
 */
using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public struct ApDiagnosisDeviceSpecification
    {
        public ApDiagnosisDeviceSpecification(ushort apAddress, IEngpDevice engpDevice)
        {
            this.ApAddress = apAddress;
            this.EngpDevice = engpDevice;

        }

        public ushort ApAddress { get; }

        public IEngpDevice EngpDevice { get;  }
    }
}
