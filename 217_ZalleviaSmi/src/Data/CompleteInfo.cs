/*
 * Combines module, network, plant and revision info into one record. The record is serialized as
 * the four parts in that fixed order, each reading or writing its own fields on the shared reader
 * or writer.
 */
using System;
namespace Zallevia.Smi.Data;

[Serializable]
public class CompleteInfo : DataObject
{
    private ModuleInfo _moduleInfo;
    private NetworkInfo _networkInfo;
    private PlantInfo _plantInfo;
    private RevisionInfo _revisionInfo;

    public ModuleInfo ModuleInfo
    {
        // Creates an empty part on first access, so ReadFrom and WriteTo never meet null.
        // Assigning null only means a fresh instance appears on the next get.
        get { return _moduleInfo ??= new ModuleInfo(); }
        set { _moduleInfo = value; }
    }

    public NetworkInfo NetworkInfo
    {
        get { return _networkInfo ??= new NetworkInfo(); }
        set { _networkInfo = value; }
    }

    public PlantInfo PlantInfo
    {
        get { return _plantInfo ??= new PlantInfo(); }
        set { _plantInfo = value; }
    }

    public RevisionInfo RevisionInfo
    {
        get { return _revisionInfo ??= new RevisionInfo(); }
        set { _revisionInfo = value; }
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        ModuleInfo.WriteTo(writer);
        NetworkInfo.WriteTo(writer);
        PlantInfo.WriteTo(writer);
        RevisionInfo.WriteTo(writer);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        // The order must match WriteTo, because the parts are read back-to-back from the same
        // reader.
        ModuleInfo.ReadFrom(reader);
        NetworkInfo.ReadFrom(reader);
        PlantInfo.ReadFrom(reader);
        RevisionInfo.ReadFrom(reader);
    }
}
