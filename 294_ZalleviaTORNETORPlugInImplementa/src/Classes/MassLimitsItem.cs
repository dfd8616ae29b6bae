/*
 * Holds one immutable set of five mass limit values for a given diameter: the constructor fills
 * all of them once, and they are read through the IMassLimitsItem properties.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class MassLimitsItem : IMassLimitsItem
    {
        public MassLimitsItem(double diameter, double minLow, double minOk, double maxOk, double maxHigh)
        {
            Diameter = diameter;
            MinLow = minLow;
            MinOk = minOk;
            MaxOk = maxOk;
            MaxHigh = maxHigh;
        }
        
        public double Diameter { get; private set; }
        public double MinLow { get; private set; }
        public double MinOk { get; private set; }
        public double MaxOk { get; private set; }
        public double MaxHigh { get; private set; }
    }
}
