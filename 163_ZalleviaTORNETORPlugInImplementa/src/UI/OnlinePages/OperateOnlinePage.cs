/*
 * Device status page that adds dynamic data and additional states controls. The constructor points
 * both controls at the page's help file, and InitSP binds the dynamic data control's undocked
 * state to a docking variable.
 */
#region Imports


#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
  public partial class OperateOnlinePage : DeviceStatusOnlinePage
  {
    #region Method definitions

    public OperateOnlinePage()
    {
      InitializeComponent();

      //Register Helppage
      HelpInfo.HelpFile = "OnlinePageOperate";

      dynamicDataUserControl.HelpFile = HelpInfo.HelpFile;
      ((Zallevia.EditorSDK.Forms.UserControl)additionalStatesControl1).HelpInfo.HelpFile = HelpInfo.HelpFile;
    }

    protected override void InitSP()
    {
      base.InitSP();

      dynamicDataUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DynamicData;
    }

    #endregion
  }
}
