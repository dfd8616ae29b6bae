/*
 * Extends the drive variable interface with CMAX variable groups, such as interface, password,
 * output, images, runtime and trace. It also adds trace configuration variables for the X and Y
 * axes.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
  public partial interface ICMAXVarsT : IDrivesVarsT
  {
    CMAXVarsT.IInterfaceT Interface { get; }             
    CMAXVarsT.IPasswordT Password { get; }
    CMAXVarsT.IOutputT Output { get; }
    CMAXVarsT.IImagesT Images { get; }
    CMAXVarsT.IRuntimeT Runtime { get; }
    CMAXVarsT.ICMAXT CMAX { get; }
    CMAXVarsT.ITraceT Trace { get; }
    /// <summary>
    /// Trace settings come in X and Y pairs: plain min and max, absolute min and max, a relative
    /// difference, precision, format and unit string.
    /// </summary>
    CMAXVarsT.TraceConfigXMinT TraceConfigXMin { get; } 
    CMAXVarsT.TraceConfigXMaxT TraceConfigXMax { get; }
    CMAXVarsT.TraceConfigYMinT TraceConfigYMin { get; } 
    CMAXVarsT.TraceConfigYMaxT TraceConfigYMax { get; }
    CMAXVarsT.TraceConfigAbsoluteXMinT TraceConfigAbsoluteXMin { get; }                   
    CMAXVarsT.TraceConfigAbsoluteXMaxT TraceConfigAbsoluteXMax { get; }
    CMAXVarsT.TraceConfigRelativeXDiffT TraceConfigRelativeXDiff { get; }
    CMAXVarsT.TraceConfigAbsoluteYMinT TraceConfigAbsoluteYMin { get; }                   
    CMAXVarsT.TraceConfigAbsoluteYMaxT TraceConfigAbsoluteYMax { get; }
    CMAXVarsT.TraceConfigRelativeYDiffT TraceConfigRelativeYDiff { get; }
    CMAXVarsT.TraceConfigXPrecisionT TraceConfigXPrecision { get; }
    CMAXVarsT.TraceConfigYPrecisionT TraceConfigYPrecision { get; }
    CMAXVarsT.TraceConfigXFormatVarT TraceConfigXFormatVar { get; }
    CMAXVarsT.TraceConfigYFormatVarT TraceConfigYFormatVar { get; }
    CMAXVarsT.TraceConfigXUnitStringVarT TraceConfigXUnitStringVar { get; }
    CMAXVarsT.TraceConfigYUnitStringVarT TraceConfigYUnitStringVar { get; }
    /// <summary>
    /// Returns the concrete CMAXVarsT object rather than one of its interfaces.
    /// </summary>
    CMAXVarsT GetVariables();
  }
}
