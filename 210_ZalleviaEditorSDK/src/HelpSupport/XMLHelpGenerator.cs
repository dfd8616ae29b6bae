namespace Zallevia.EditorSDK.HelpSupport
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Windows.Forms;
	using System.Collections;
	using System.Reflection;



	/// <summary>
	/// This class is used to generate XML-Help files for TORNETORPlugIns. The following requirements must be fulfilled:
	///		All controls that inherit from IHelpSupport are added to the XML file:
	///		All objects with at least a type of Control (Windows.Forms) are also added, except those that inhert from
	///		IHelpSupport.
	///		Objects that inherit from ToolStripItem will never be added for now.
	/// </summary>
	public class XMLHelpGenerator
	{
		/// <summary>Contains all help information</summary>
		private PROJECT_HELP projectHelp;
		/// <summary>Contains all generated help items</summary>
		private ArrayList helpList;
		/// <summary>Pointer to the current help item</summary>
		private ctHELP currentHelp;
		/// <summary>Contains the current index of the help control</summary>
		private Int32 helpControlIndex;

		/// <summary>Default constructor of the XMLHelpGenerator class</summary>
		public XMLHelpGenerator() : this ("Unknown") {}

		/// <summary>This constructor sets the DeviceFamilyName property (used together with GenerateXmlStruct())</summary>
		/// <param name="deviceFamilyName">DeviceFamilyName</param>
		public XMLHelpGenerator(string deviceFamilyName)
		{
			// MainHelpFile carries the device family name; the default constructor stores
			// "Unknown".
			projectHelp = new PROJECT_HELP();
			projectHelp.MainHelpFile = deviceFamilyName;
			helpList = new ArrayList();
		}


		/// <summary>
		/// Retrieves the ControlCollection and the Name of an arbitrary Control
		/// </summary>
		public static void GetControlContainerProperties(object oControl, out Control.ControlCollection ctrCollection, out string sControlName)
		{
			if (oControl == null)
			{
				throw new ArgumentNullException("oControl");
			}

			Control ctr = oControl as Control;
			if (ctr != null)
			{
				// Only Control instances have children and names; anything else yields two nulls,
				// which callers treat as nothing to walk.
				ctrCollection = ctr.Controls;
				sControlName = ctr.Name;
			}
			else
			{
				sControlName = null;
				ctrCollection = null;
			}
		}

		/// <summary>
		/// Writes the XML help structure to a file.
		/// </summary>
		/// <param name="XmlHelpFile">Name of the file that should be generated</param>
		public void WriteXmlHelpStructToFile(String XmlHelpFile)
		{
			// The list is copied into the root right before writing, so entries added after the
			// last call are included.
			projectHelp.HELP = (ctHELP[])helpList.ToArray(typeof(ctHELP));
			XmlTextWriter xmlTextWriter = null;
			XmlSerializer mySerializer = new PROJECT_HELPSerializer();

			// write XML-help file
			try
			{
				xmlTextWriter = new XmlTextWriter(XmlHelpFile, System.Text.Encoding.UTF8);
				xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
				mySerializer.Serialize(xmlTextWriter, projectHelp);
			}
			finally
			{
				// Closing in finally releases the file handle even when serialisation throws,
				// though a partial file may remain.
				if (xmlTextWriter != null) xmlTextWriter.Close();
				mySerializer = null;
			}
		}


		/// <summary>
		/// Generate XML-Help structure
		/// </summary>
		/// <param name="ControlContainer">ControlContainer</param>
		public void GenerateXmlStruct(Object ControlContainer)
		{
			// Discards earlier containers; AddToXmlStruct alone appends to them.
			helpList.Clear();

			this.AddToXmlStruct(ControlContainer);
		}


		/// <summary>
		/// Add entries to XML-Help structure
		/// </summary>
		/// <param name="ControlContainer">ControlContainer</param>
		public void AddToXmlStruct(Object ControlContainer)
		{
			Control.ControlCollection controlCollection = null;
			string controlName = "";
			GetControlContainerProperties(ControlContainer, out controlCollection, out controlName);

			if (controlCollection == null)
			{
				return;
			}


			// A fresh container entry is added even when the container has no children, giving a
			// HELP element with no CONTROL items.
			currentHelp = new ctHELP();
			helpList.Add(currentHelp);

			IHelpSupport helpSupport = ControlContainer as IHelpSupport;
			if (helpSupport != null)
			{
				currentHelp.HelpFile = helpSupport.HelpInfo.HelpFile;
			}
			currentHelp.ControlContainer = controlName;
			// The array is sized by a separate recursive count, so the walk in
			// GenerateXmlControlStruct must visit exactly the same controls in the same amount, or
			// an index will overrun or leave null slots.
			currentHelp.CONTROL = new ctHELPCONTROL[GetControlCount(ControlContainer)];

			// The index is shared state reset per container; the recursive walk fills the array
			// depth-first.
			helpControlIndex = 0;
			GenerateXmlControlStruct(ControlContainer, null);
		}


		/// <summary>
		/// Set control help
		/// </summary>
		/// <param name="helpControl">help control</param>
		/// <param name="controlNamePrefix">prefix control name</param>
		/// <param name="control">control</param>
		private void SetHelpControlProperties(ctHELPCONTROL helpControl, string controlNamePrefix, IHelpSupport control)
		{
			if (helpControl == null) throw new ArgumentNullException("helpControl");
			if (control == null)     throw new ArgumentNullException("control");

			HelpInfo helpInfo = control.HelpInfo;
			Control.ControlCollection controlCollection = null;
			string controlName = "";
			GetControlContainerProperties(control, out controlCollection, out controlName);

			if (controlNamePrefix != null)
			{
				// Nested names are dotted paths from the container, for example "panel1.button1".
				helpControl.ControlName = controlNamePrefix + "." + controlName;
			}
			else
			{
				helpControl.ControlName = controlName;
			}
			helpControl.TypeOfHelp = helpInfo.TypeOfHelp;
			helpControl.HelpNavigator = helpInfo.HelpNavigator;
			helpControl.Bookmark = helpInfo.Bookmark;
			helpControl.Status = helpInfo.Status;
			// Events come from the control's own help info rather than the defaults below.
			helpControl.DynamicHelpEvent = helpInfo.Events.EventArray;
		}


		/// <summary>
		/// Set control help
		/// </summary>
		/// <param name="helpControl">help control</param>
		/// <param name="controlNamePrefix">prefix control name</param>
		/// <param name="control">control</param>
		private void SetHelpControlProperties(ctHELPCONTROL helpControl, string controlNamePrefix, object control)
		{
			if (control is IHelpSupport)
			{
				SetHelpControlProperties(helpControl, controlNamePrefix, (IHelpSupport)control);
			}
			else
			{
				Control.ControlCollection controlCollection = null;
				string controlName = "";
				GetControlContainerProperties(control, out controlCollection, out controlName);

				if (controlNamePrefix != null)
				{
					helpControl.ControlName = controlNamePrefix + "." + controlName;
				}
				else
				{
					helpControl.ControlName = controlName;
				}

				string controlTypeFull = control.GetType().ToString();
				// Keeps only the part after the last dot, for example System.Windows.Forms.Button
				// gives "Button".
				string controlType = controlTypeFull.Remove (0, controlTypeFull.LastIndexOf(".") + 1);
				helpControl.TypeOfHelp = stTypeOfHelp.StaticDynamic;
				helpControl.HelpNavigator = stHelpNavigator.Topic;
				helpControl.Bookmark = null;
				helpControl.Status = stHelpStatus.New;
				if (control is TreeView)
				{
					// Bookmark is null just before, so concatenation leaves it as "_[TreeNode]".
					helpControl.Bookmark += "_[TreeNode]";
					helpControl.AddOnInfo = "[NameOfTheTreeNode]";
					// Slots 0 and 1 are filled below for every control; TreeViews add AfterSelect
					// in slot 2.
					helpControl.DynamicHelpEvent = new ctHELPCONTROLDynamicHelpEvent[3];
					helpControl.DynamicHelpEvent[2] = new ctHELPCONTROLDynamicHelpEvent();
					helpControl.DynamicHelpEvent[2].Event = stHelpEvent.AfterSelect;
				}
				else
				{
					helpControl.DynamicHelpEvent = new ctHELPCONTROLDynamicHelpEvent[2];
				}
				helpControl.DynamicHelpEvent[0] = new ctHELPCONTROLDynamicHelpEvent();
				helpControl.DynamicHelpEvent[0].Event = stHelpEvent.GotFocus;
				helpControl.DynamicHelpEvent[1] = new ctHELPCONTROLDynamicHelpEvent();

				helpControl.DynamicHelpEvent[1].Event = stHelpEvent.MouseDown;
			}
		}


		/// <summary>
		/// Generate XML-Help structure for controls
		/// </summary>
		/// <param name="controlContainer">control container</param>
		/// <param name="controlNamePrefix">control name prefix</param>
		private void GenerateXmlControlStruct(object controlContainer, string controlNamePrefix)
		{
			Control.ControlCollection controlCollection = null;
			string controlName = "";
			ctHELPCONTROL helpControl = null;
			GetControlContainerProperties(controlContainer, out controlCollection, out controlName);

			if (controlCollection == null)
			{
				return;
			}


			foreach (object control in controlCollection)
			{
				Control.ControlCollection childControlCollection = null;
				string childControlName = "";
				GetControlContainerProperties(control, out childControlCollection, out childControlName);

				// Parent is written before its children, so the array order is a pre-order walk.
				currentHelp.CONTROL[helpControlIndex] = new ctHELPCONTROL();
				helpControl = currentHelp.CONTROL[helpControlIndex];
				SetHelpControlProperties(helpControl, controlNamePrefix, control);
				helpControlIndex++;

				// The child's own name is appended to the prefix so grandchildren get a full
				// dotted path.
				if (controlNamePrefix != null)
				{
					GenerateXmlControlStruct(control, controlNamePrefix + "." + childControlName);
				}
				else
				{
					GenerateXmlControlStruct(control, childControlName);
				}
			}
		}

		/// <summary>
		/// Get the count of all controls
		/// </summary>
		/// <param name="controlContainer">control container</param>
		/// <returns>count of all controls</returns>
		private int GetControlCount(object controlContainer)
		{
			int count = 0;
			Control.ControlCollection controlCollection = null;
			string controlName = "";
			GetControlContainerProperties(controlContainer, out controlCollection, out controlName);
			if (controlCollection == null) return count;

			// Counts direct children and then every descendant, for example a form with a panel
			// holding two buttons gives 1 + 2 = 3.
			count += controlCollection.Count;
			foreach (object control in controlCollection)
			{
				count += GetControlCount(control);
			}
			return count;
		}
	}
}
