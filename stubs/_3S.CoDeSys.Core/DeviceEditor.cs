// Stand-in for the device editor of the CODESYS SDK (_3S.CoDeSys.DeviceEditor): the editor the IDE opens for a device,
// made of pages that plug-in factories contribute per connector.
using System.Drawing;
using System.Windows.Forms;
using _3S.CoDeSys.DeviceObject;

namespace _3S.CoDeSys.DeviceEditor
{
    /// <summary>Decides whether the generic parameter editor hides a parameter.</summary>
    public delegate bool HideParameterDelegate(long lParameterId);

    /// <summary>A page of a device editor.</summary>
    public interface IEditorPage
    {
        string PageName { get; }
        string PageIdentifier { get; }
        Control Control { get; }
        Icon Icon { get; }
    }

    public interface IEditorPageAppearance
    {
    }

    public interface IEditorPageAppearance2 : IEditorPageAppearance
    {
    }

    /// <summary>An editor that contributes pages to a device editor.</summary>
    public interface IBaseDeviceEditor
    {
        IEditorPage[] Pages { get; }
        bool HideGenericEditor { get; }
        HideParameterDelegate GetParameterFilter();
        void Reload();
        void Save(bool bCommit);
    }

    /// <summary>The device editor frame a connector editor is shown in.</summary>
    public interface IConnectorEditorFrame
    {
        IConnector GetConnector(int nConnectorId, bool bToModify);
        IDeviceObject GetDeviceObject(bool bToModify);
    }

    /// <summary>An editor for one connector of a device.</summary>
    public interface IConnectorEditor : IBaseDeviceEditor
    {
        IConnectorEditorFrame ConnectorEditorFrame { get; set; }
        int ConnectorId { get; set; }
    }

    public class ParameterEventArgs : System.EventArgs
    {
        public ParameterEventArgs(int nConnectorId, long lParameterId)
        {
            ConnectorId = nConnectorId;
            ParameterId = lParameterId;
        }

        public int ConnectorId { get; private set; }
        public long ParameterId { get; private set; }
    }

    public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);

    public delegate void ParameterChangedEventHandler(object sender, ParameterEventArgs e);

    /// <summary>An editor frame that tells of added, removed and changed parameters.</summary>
    public interface IParameterSetEditorFrame
    {
        event ParameterChangedEventHandler ParameterChanged;
        event ParameterEventHandler ParameterAdded;
        event ParameterEventHandler ParameterRemoved;
    }

    /// <summary>Creates the editor of the connectors it matches best.</summary>
    public interface IConnectorEditorFactory
    {
        /// <summary>How well the factory fits the connector (-1: not at all); the best fit is used.</summary>
        int GetMatch(IDeviceObject deviceObject, IConnector connector);
        IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter);
    }

    /// <summary>The device editor view: the editor of one device with its pages.</summary>
    public interface IDeviceEditorFrame : _3S.CoDeSys.Core.Views.IView
    {
        Control Control { get; }
        IDeviceObject GetDeviceObject(bool bToModify);
    }

    /// <summary>A device editor with several pages, one of them active.</summary>
    public interface IEditorFrameBase
    {
        IEditorPage GetActiveEditorPage();
    }
}
