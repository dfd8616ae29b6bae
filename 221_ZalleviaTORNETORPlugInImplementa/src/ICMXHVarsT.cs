namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
  using Zallevia.EditorSDK.Data;
  using Zallevia.TORNETOR.PlugInBase;
  using Zallevia.TORNETOR.PlugInBase.Drives;
  using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;

  /// <summary>
  /// Defines the CMXH specific variables.
  /// </summary>
  public interface ICMXHVarsT : IDrivesVarsT, IPlugInVars
  {
    /// <summary>
    /// CmmoBase Namespace
    /// </summary>
    CMXHVarsT.ICmmoBaseT CmmoBase { get; } 
    /// <summary>
    /// Gets the variables.
    /// </summary>
    /// <returns></returns>
    CMXHVarsT GetVariables();
    
  }
}
