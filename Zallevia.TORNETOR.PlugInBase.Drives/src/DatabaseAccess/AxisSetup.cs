// The closed-loop simulation 170 takes the setup of the axis; its interface imports this namespace.
namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data
{
    /// <summary>How the load is put on the axis.</summary>
    public enum AxisSetup
    {
        Load,
        Hanging,
        Driven,
        // the names the device plug-ins and the project generator give them: the axis alone, or driven through a connecting shaft
        NormalSetup = Load,
        DefaultSetup = Load,
        // the EMCA's name of the axis alone when its current limit is taken
        Performance = Load,
        ConnectingShaft = Driven
    }
}
