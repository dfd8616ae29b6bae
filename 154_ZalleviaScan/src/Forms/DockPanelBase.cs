using System;
using WeifenLuo.WinFormsUI.Docking;
using Zallevia.EditorSDK;
using System.Windows.Forms;
using Zallevia.Sys;
using System.IO;
using System.Xml;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Represents the base class for all DockPanels
    /// </summary>
    /// <remarks>
    /// See: <see cref="DockPanel"/>
    /// </remarks>
    public class DockPanelBase : DockPanel, IEditorService
    {
        private IEditorServiceProvider serviceProvider = null;
        static DeserializeDockContent restoreDelegate;

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                // Every docked content must be a BasePanel, or the cast throws. Panels already
                // docked get the new provider here.
                foreach (BasePanel panel in Contents)
                {
                    panel.ServiceProvider = value;
                }
                serviceProvider = value;
            }
        }

        /// <summary>
        /// Saves the <see cref="DockPanel"/> layout to an Xml Document.
        /// </summary>
        /// <param name="xmlFile">File name of the Xml Document</param>
        /// <seealso cref="LoadLayout"/>
        public void SaveLayout(string xmlFile)
        {
            // Save and load must build the same folder path, or a saved layout will never be
            // found.
            string dirPath = Path.Combine(CommonApplicationData.CreateApplicationDirectory("Zallevia", "ZalleviaFieldDeviceTool", true), "Layout");
            Directory.CreateDirectory(dirPath);
            SaveAsXml(Path.Combine(dirPath, xmlFile));
        }

        /// <summary>
        /// Restore the <see cref="DockContent"/> from an Xml Document
        /// </summary>
        /// <param name="xmlFile">File name of the Xml Document</param>
        /// <param name="restoreDelegate">The handler that instantiates the <see cref="DockContent"/></param>
        /// <seealso cref="SaveLayout"/>
        public bool LoadLayout(string xmlFile, DeserializeDockContent restoreDelegate)
        {
            string dirPath = Path.Combine(CommonApplicationData.CreateApplicationDirectory("Zallevia", "ZalleviaFieldDeviceTool", true), "Layout");
            Directory.CreateDirectory(dirPath);
            bool res;

            // A missing file is not an error: the caller gets false and keeps its current layout.
            if (!File.Exists(Path.Combine(dirPath, xmlFile)))
            {
                return false;
            }

            try
            {
                // The file is first loaded into a throwaway panel whose callback returns null, so
                // a malformed layout throws here, before this panel's own layout is touched.
                DockPanel panel = new DockPanel() { DocumentStyle = DocumentStyle.DockingWindow };
                panel.LoadFromXml(Path.Combine(dirPath, xmlFile), delegate(string str)
                {
                    return null;
                });

                LoadFromXml(Path.Combine(dirPath, xmlFile), restoreDelegate);
                res = true;
            }
            catch(Exception)
            {
                // A layout that fails to load is deleted, so the next start begins from the
                // default layout instead of failing again.
                File.Delete(Path.Combine(dirPath, xmlFile));
                res = false;
            }

            return res;
        }
    }
}
