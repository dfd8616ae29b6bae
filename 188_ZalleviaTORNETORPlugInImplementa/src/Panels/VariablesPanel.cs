/*
 * Loads the variable file of the current program into the editor. The file's path is built under
 * the component data directory from the project and program names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.DynamicsEditors.Tools.ProgramEditor;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class VariablesPanel : ProgramPanel
	{
		public VariablesPanel ()
		{
		}

		/// <summary>
		/// Passes the page configuration on to ProgramPanel unchanged; neither constructor adds any
		/// setup of its own.
		/// </summary>
		public VariablesPanel ( Object pageConfiguration ) : base ( pageConfiguration )
		{
		}

		protected override void LoadEditorData ( )
		{
			//Get Parameters
			String componentDataDir = Params.Runtime.ComponentDataDirectory.Value;

			//Concatenate path; \controller_data\application\control\teachcontrol\default.tt\def_user.tid
            String teachTablesDir = Path.Combine(componentDataDir, @"controller_data\application\control\teachcontrol");
			String projectDir = Path.Combine ( teachTablesDir, ProjectName + ".tt" );

			FileInfo fileInfo = new FileInfo ( Path.Combine ( projectDir, ProgramName + ".tid" ) );

			//Load VarData
			Editor.LoadVariableFile ( fileInfo );
		}
	}
}
