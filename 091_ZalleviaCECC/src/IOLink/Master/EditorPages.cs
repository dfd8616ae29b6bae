/*
 * Adapts a port-based master EditorPage to the device editor framework, showing it as the only
 * page and hiding the generic editor. The constructor builds the page for the requested number of
 * ports and subscribes to each port's change event. Reload creates the service handler on first
 * use, then loads parameters from the connector, and Save writes them back.
 */
using System;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.CECC.IOLink.Master
{
    public class EditorPages : IConnectorEditor
    {
        EditorPage editorPage;

        bool NoChange;

        public EditorPages(int numberOfPorts)
        {
            editorPage = new EditorPage(numberOfPorts);
            foreach (var p in editorPage.Ports)
                p.AnyValueChanged += p_AnyValueChanged;
        }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }
        public int ConnectorId { get; set; }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor { get { return true; } }

        public IEditorPage[] Pages { get { return new IEditorPage[] { editorPage }; } }
        
        public void Reload()
        {
            // The handler is created here rather than in the constructor because it needs
            // ConnectorEditorFrame and ConnectorId, which are only set through properties after
            // construction.
            if (editorPage.ServiceHandler == null)
                editorPage.ServiceHandler = new IOLinkServiceHandler(ConnectorEditorFrame, ConnectorId);
            NoChange = true;
            editorPage.LoadParams(ConnectorEditorFrame.GetConnector(ConnectorId, false));
            NoChange = false;
        }

        public void Save(bool bCommit)
        {            
            editorPage.Save(ConnectorEditorFrame.GetConnector(ConnectorId, true));
        }

        void p_AnyValueChanged(object sender, EventArgs e)
        {
            if (NoChange)
                return;
            
            ConnectorEditorFrame.GetConnector(ConnectorId, true);
        }
    }
}
