// Stand-in for the CODESYS IDE (not part of its SDK): the frame with its views and the device editor. Opening a device
// builds its editor: an information page, the communication page for a programmable device, and for each connector the
// pages of the editor that the best matching [TypeGuid] IConnectorEditorFactory creates (GetMatch; -1 takes none). A
// page whose control can't be made here (a WPF page under Mono) shows the reason instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

namespace _3S.CoDeSys.Core.StandIn
{
    public class Frame : IFrame, IViewFactoryManager
    {
        /// <summary>The view factory of the device editor.</summary>
        public static readonly Guid DeviceEditorViewFactory = new Guid("{6B7D4E2A-0C35-4B8E-9F1A-7A5D3C2E1B40}");

        private readonly List<IEditorView> views = new List<IEditorView>();

        public IView ActiveView { get; private set; }
        public IEditorView EditorViewInFront { get; private set; }
        public IViewFactoryManager ViewFactoryManager { get { return this; } }
        public IList<IEditorView> Views { get { return views.AsReadOnly(); } }

        public event ViewEventHandler ViewOpened;

        public Guid GetDefaultEditorViewFactory(Type objectType, Type[] embeddedObjectTypes)
        {
            return typeof(IDeviceObject).IsAssignableFrom(objectType) ? DeviceEditorViewFactory : Guid.Empty;
        }

        /// <summary>Opens the editor of the object (one per object: an open one comes to the front).</summary>
        public IEditorView OpenEditorView(IMetaObjectStub metaObjectStub, Guid viewFactoryGuid, string stViewParameters)
        {
            IEditorView view = views.OfType<DeviceEditorView>().FirstOrDefault(v => v.ObjectGuid == metaObjectStub.ObjectGuid && v.ProjectHandle == metaObjectStub.ProjectHandle);
            if (view == null)
            {
                if (viewFactoryGuid != DeviceEditorViewFactory)
                    throw new ArgumentException("The stand-in opens device editors only.");
                view = new DeviceEditorView(metaObjectStub.ProjectHandle, metaObjectStub.ObjectGuid);
                views.Add(view);
                ActiveView = view;
                EditorViewInFront = view;
                ViewEventHandler handler = ViewOpened;
                if (handler != null)
                    handler(this, new ViewEventArgs(view));
            }
            ActiveView = view;
            EditorViewInFront = view;
            return view;
        }

        internal void Close(IEditorView view)
        {
            views.Remove(view);
            if (EditorViewInFront == view)
                EditorViewInFront = views.LastOrDefault();
            if (ActiveView == view)
                ActiveView = EditorViewInFront;
        }
    }

    public class EditorManager : IEditorManager
    {
        public IEditorView[] GetEditors(int nProjectHandle, Guid objectGuid)
        {
            return Host.Engine.Frame.Views.OfType<DeviceEditorView>().Where(v => v.ProjectHandle == nProjectHandle && v.ObjectGuid == objectGuid).Cast<IEditorView>().ToArray();
        }

        public void SaveEditor(IEditorView editor, bool bCommit)
        {
            DeviceEditorView view = editor as DeviceEditorView;
            if (view != null)
                view.Save(bCommit);
        }

        public void CloseEditor(IEditorView editor)
        {
            Host.Engine.Frame.Close(editor);
            DeviceEditorView view = editor as DeviceEditorView;
            if (view != null)
                view.Control.Dispose();
        }

        public void SaveAllEditors(bool bCommit)
        {
            foreach (DeviceEditorView view in Host.Engine.Frame.Views.OfType<DeviceEditorView>())
                view.Save(bCommit);
        }
    }

    /// <summary>The frame a connector editor works in: the device and its connectors (for reading or changing).</summary>
    public class DeviceFrame : IConnectorEditorFrame
    {
        public DeviceFrame(int projectHandle, Guid objectGuid)
        {
            ProjectHandle = projectHandle;
            ObjectGuid = objectGuid;
        }

        public int ProjectHandle { get; private set; }
        public Guid ObjectGuid { get; private set; }

        public IDeviceObject GetDeviceObject(bool bToModify)
        {
            IMetaObject meta = bToModify ? Host.ObjectManager.GetObjectToModify(ProjectHandle, ObjectGuid) : Host.ObjectManager.GetObjectToRead(ProjectHandle, ObjectGuid);
            return (IDeviceObject)meta.Object;
        }

        public IConnector GetConnector(int nConnectorId, bool bToModify)
        {
            return GetDeviceObject(bToModify).Connectors.Cast<IConnector>().FirstOrDefault(c => c.ConnectorId == nConnectorId);
        }
    }

    /// <summary>The editor of one device: its pages in tabs.</summary>
    public class DeviceEditorView : DeviceFrame, IEditorView, IEditor, IDeviceEditorFrame, IEditorFrameBase
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly List<IEditorPage> pages = new List<IEditorPage>();
        private readonly List<IBaseDeviceEditor> editors = new List<IBaseDeviceEditor>();

        internal DeviceEditorView(int projectHandle, Guid objectGuid) : base(projectHandle, objectGuid)
        {
            DeviceObject device = (DeviceObject)GetDeviceObject(false);
            Add(new DeviceInformationControl(device));
            if (device.MetaObject.SubObjectGuids.Any(g => Host.ObjectManager.GetObjectToRead(projectHandle, g).Object is PlcLogicObject.IPlcLogicObject))
                Add(new DeviceCommunicationEditor.CommunicationPage(objectGuid));
            List<IConnectorEditorFactory> factories = Host.FindTypes<IConnectorEditorFactory>()
                .Select(g => ComponentManager.Singleton.TryCreateInstance<IConnectorEditorFactory>(g)).Where(f => f != null).ToList();
            foreach (IConnector connector in device.Connectors)
            {
                IConnectorEditorFactory best = null;
                int bestMatch = -1;
                foreach (IConnectorEditorFactory factory in factories)
                {
                    int match = factory.GetMatch(device, connector);
                    if (match > bestMatch)
                    {
                        bestMatch = match;
                        best = factory;
                    }
                }
                if (best == null)
                    continue;
                IConnectorEditor editor = best.Create(device, connector, null);
                editor.ConnectorEditorFrame = this;
                editor.ConnectorId = connector.ConnectorId;
                editor.Reload();
                editors.Add(editor);
                foreach (IEditorPage page in editor.Pages ?? new IEditorPage[0])
                    Add(page);
            }
        }

        public IEditor Editor { get { return this; } }
        public Control Control { get { return tabs; } }
        public IList<IEditorPage> Pages { get { return pages.AsReadOnly(); } }
        public IList<IBaseDeviceEditor> Editors { get { return editors.AsReadOnly(); } }

        private void Add(IEditorPage page)
        {
            pages.Add(page);
            TabPage tab = new TabPage(page.PageName ?? page.GetType().Name);
            try
            {
                Control control = page.Control;
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);
            }
            catch (Exception e)
            {
                tab.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "This page can't be shown here: " + e.Message });
            }
            tabs.TabPages.Add(tab);
        }

        /// <summary>Brings the page to the front.</summary>
        public void Activate(IEditorPage page)
        {
            tabs.SelectedIndex = pages.IndexOf(page);
        }

        public IEditorPage GetActiveEditorPage()
        {
            return tabs.SelectedIndex < 0 ? null : pages[tabs.SelectedIndex];
        }

        /// <summary>Saves the editors' changes into the device.</summary>
        public void Save(bool bCommit)
        {
            foreach (IBaseDeviceEditor editor in editors)
                editor.Save(bCommit);
            Host.ObjectManager.SetObject(Host.ObjectManager.GetObjectToModify(ProjectHandle, ObjectGuid), true, null);
        }
    }
}

namespace _3S.CoDeSys.DeviceEditor
{
    using _3S.CoDeSys.Core.StandIn;

    /// <summary>The information page of the device editor: what the device's description tells of it.</summary>
    public class DeviceInformationControl : UserControl, IEditorPage
    {
        public DeviceInformationControl(DeviceObject device)
        {
            Controls.Add(new Label
            {
                Left = 8,
                Top = 8,
                Width = 300,
                Height = 80,
                Text = "Name: " + device.DeviceInfo.Name + "\nVendor: " + device.DeviceInfo.Vendor + "\nVersion: " + device.DeviceIdentification.Version
                    + "\nOrder number: " + device.DeviceInfo.OrderNumber
            });
        }

        public string PageName { get { return "Information"; } }
        public string PageIdentifier { get { return "Information"; } }
        public Control Control { get { return this; } }
        public System.Drawing.Icon Icon { get { return null; } }
    }
}
