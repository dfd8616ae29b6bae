/*
 * Complex variable that holds one module code and subcode pair as two named unsigned children,
 * used as items in FirmwareVar's ModuleCodes array.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Data;

namespace Zallevia.Firmware.CPX
{
  public class ModuleVar : ComplexVar
  {
    public const string MODULE = "Module";
    public const string MODULECODE = "ModuleCode";
    public const string SUBMODULECODE = "SubModuleCode";

    private readonly UIntVar moduleCodeVar;
    private readonly UIntVar subModuleCodeVar;

    public ModuleVar()
    {
      SetName(ModuleVar.MODULE);
      // These names are also the N attribute values that LoadModuleCode matches.
      Add(this.moduleCodeVar = new UIntVar(ModuleVar.MODULECODE));
      Add(this.subModuleCodeVar = new UIntVar(ModuleVar.SUBMODULECODE));
    }

    /// <summary>
    /// Re-binds the fields by looking up the children under the names the public constructor used,
    /// so those constants must stay in step.
    /// </summary>
    protected ModuleVar(ModuleVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {
      this.moduleCodeVar = (UIntVar)this[ModuleVar.MODULECODE];
      this.subModuleCodeVar = (UIntVar)this[ModuleVar.SUBMODULECODE];
    }

    public UInt32 ModuleCode
    {
      get
      {
        return moduleCodeVar.Value;
      }
      set
      {
        moduleCodeVar.Value = value;
      }
    }

    public UInt32 SubModuleCode
    {
      get
      {
        return subModuleCodeVar.Value;
      }
      set
      {
        subModuleCodeVar.Value = value;
      }
    }
  }
}
