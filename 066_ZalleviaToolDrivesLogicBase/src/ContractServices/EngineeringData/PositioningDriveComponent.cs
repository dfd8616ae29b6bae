/*
 * Plain settable data holder pairing a ComponentType with its ident code, part number and
 * DbNumber, plus application mass, working stroke and controller voltage values.
 */
namespace Zallevia.Tool.Drives.LogicBase.ContractServices.EngineeringData
{
  
    public class PositioningDriveComponent
    {
        public ComponentType ComponentType { get; set; }   
        public string IdentCode { get; set; }    
        public string PartNumber { get; set; }
        public int DbNumber { get; set; }
        public double ApplicationMass { get; set; }
        public double WorkingStroke { get; set; }
        public double VoltageController { get; set; }
    }
}
