/*
 * Builds the array variable for error-handler reaction entries. The base receives a template ItemT
 * named "Item", and the constructor then fills the array with 256 ItemT elements and sets its
 * length to match.
 */
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.UI;
using Zallevia.TORNETOR.PlugInImplementation.CMMO;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.UI;
using Zallevia.TORNETOR.PlugInBase.DatabaseAccess;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMVarsT: DrivesVarsT,IEXCMVarsT
  {
    #region cmmo Data Root

    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      public partial class DeviceDataT : GenBaseComplexVar, CmmoBaseT.IDeviceDataT
      {
        public partial class FehlerhandlerFehlerReaktion01T : GenBaseArrayVar, DeviceDataT.IFehlerhandlerFehlerReaktion01T
        {
          public FehlerhandlerFehlerReaktion01T(string name, VariantFactory varFactory)
          : base(name, new ItemT("Item", varFactory))
          {
            DefaultSaveData = true;
            // The additions below happen between BeginInit and EndInit on the template member.
            base.TemplateMember.BeginInit();
            int i;
            // Elements are named "Item0" through "Item255", and each one gets the same factory.
            for (i = 0; i < 256; i = i + 1) base.Add(new ItemT("Item" + i.ToString(), varFactory));
            // When the loop ends, i is 256, so the length equals the number of elements added.
            SetLength(i);
            base.TemplateMember.EndInit();
		  }
        }
      }
    }
    #endregion
  }
}
