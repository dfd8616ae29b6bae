/*
 * Connects the device editor framework to a single EditorPage: it shows that page as the only
 * page, hides the generic editor, and passes load, save and change events to it, using the
 * connector picked by ConnectorId. Reload reads the connector with the false flag, while Save and
 * value changes fetch it with the true flag.
 */
using _3S.CoDeSys.DeviceEditor;
using System;
using System.Windows.Forms;

namespace Zallevia.CECC.IOLink.Device
{
    public class EditorPages : IConnectorEditor
    {
        EditorPage editorPage;
        /// <summary>
        /// Set only while Reload runs, so change events raised by loading values do not start
        /// process data updates.
        /// </summary>
        bool NoChange;

        public EditorPages()
        {
            editorPage = new EditorPage();

            editorPage.AnyValueChanged += editorPage_AnyValueChanged;
        }

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get;
            set;
        }

        public int ConnectorId
        {
            get;
            set;
        }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor
        {
            get { return true; }
        }

        public IEditorPage[] Pages
        {
            get
            {
                return new IEditorPage[] { editorPage };
            }
        }

        public void Reload()
        {
            NoChange = true;
            editorPage.LoadParams(ConnectorEditorFrame.GetConnector(ConnectorId, false));
            NoChange = false;
        }

        public void Save(bool bCommit)
        {
            editorPage.Save(ConnectorEditorFrame.GetConnector(ConnectorId, true));
        }

        void editorPage_AnyValueChanged(object sender, EventArgs e)
        {
            if (NoChange)
                return;

            editorPage.UpdateProcessData(ConnectorEditorFrame.GetConnector(ConnectorId, true));
        }
    }
}
