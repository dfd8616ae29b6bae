using System;
using System.Drawing;
using System.Resources;
using Zallevia.CPX.Control;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.DeviceEditor;
using System.Windows.Forms;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.DeviceEditorCPX.Resources;
namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
    /// <summary>
    /// This Class represents the UserControl for the CPX-Modules Configuration Page
    /// </summary>
    public partial class CPXModuleConfigurationPage: UserControl, IEditorPage, IEditorPageAppearance
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="environment">The module environment.</param>
        public CPXModuleConfigurationPage(CPXModuleEnvironment environment)
        {
            this.InitializeComponent();
            elementHost1.Child = new CPXModulePageWPF(environment);
        }

        /// <summary>
        /// Returns the Control Object of the Child Control
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns the Page Icon
        /// </summary>
        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the Name of the Page
        /// </summary>
        public string PageName
        {
            get
            {
                return PluginStrings.CPXModuleConfigurationPage;
            }
        }

        /// <summary>
        /// Returns the Unique Identifier for this Page
        /// </summary>
        public string PageIdentifier
        {
            get
            {
                return "CPXModuleConfigPage";
            }
        }
        
    }
}
