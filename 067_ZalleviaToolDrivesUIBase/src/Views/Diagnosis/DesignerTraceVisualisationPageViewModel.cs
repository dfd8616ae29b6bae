/*
 * Supplies TraceVisualisationPageViewModel's abstract members as plain auto-properties, which stay
 * at their defaults unless set, so that the type can be instantiated.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    class DesignerTraceVisualisationPageViewModel : TraceVisualisationPageViewModel
    {

    protected override EnumEntry TraceStateIdleEnumEntry { get; }
    protected override ToolParameterWrapper OverallTraceStatus { get; set; }
    protected override ToolParameterWrapper TraceEndTimeStamp { get; set; }
    protected override MethodAddress[] ReadTraceCommandMethodAddresses { get; }
  }
}
