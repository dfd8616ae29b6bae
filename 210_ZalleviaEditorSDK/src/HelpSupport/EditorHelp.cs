/*
 * Attaches context help to Windows Forms controls using a help map read from an XML file. It
 * supports three modes: dynamic help, which sends a page address to a caller-supplied delegate
 * when a control raises chosen events; static F1 help through a HelpProvider keyword; and help
 * opened on click. The constructor loads the map and indexes its control entries by the last
 * segment of their dotted names. The AddHelpSupport overloads then look up single controls, tree
 * views or whole container trees and wire them in AddHelpEvent. At event time Control_Event finds
 * the sender's entry by matching its chain of parent names, builds an .htm or its: CHM address,
 * and SetHelpPage calls the delegate only when that address differs from the last one sent. Every
 * control that received handlers is recorded in a list so that RemoveHelpSupportFromControls and
 * Dispose can detach them again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Collections.Generic;

namespace Zallevia.EditorSDK.HelpSupport
{
	/// <summary>
	/// 
	/// </summary>
	public class EditorHelp : IDisposable
	{
		/// <summary>
		/// Static, so one switch covers every instance; while it is false, Control_Event returns at
		/// once and no dynamic page is sent.
		/// </summary>
		private static bool dynamicHelpEnabled = true;
		/// <summary>
		/// Holds the page that was current when the mouse entered a control, so that MouseLeave can
		/// put it back and hovering changes the page only for a while.
		/// </summary>
		private string lastBeforeMouseEnterSetPage;
		/// <summary>
		/// Static, shared by all instances: a page already sent by one instance is not sent again
		/// by another until a different page has been sent.
		/// </summary>
		private static string lastSetPage;
		/// <summary>
		/// Stored untyped and called through DynamicInvoke with one string argument, so the
		/// delegate must take exactly one string parameter, as DelegateSetDynamicHelpPage does.
		/// </summary>
		private Delegate helpDelegate;
		public static bool DynamicHelpActiveEnabled 
		{
			get
			{
				return dynamicHelpEnabled;
			}
			set
			{
				dynamicHelpEnabled = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public delegate void DelegateSetDynamicHelpPage(string sHelpPage);

		/// <summary>
		/// 
		/// </summary>
		private EditorHelp.eTypeOfHelp typeOfHelp;
		/// <summary>
		/// Decides how a found entry is shown: HTMLHelp and CHM build dynamic page addresses in
		/// Control_Event; CHM opens the static help in ShowHelp and on click; PDF is used only by
		/// ShowHelp.
		/// </summary>
		public enum eTypeOfHelp
		{
			/// <summary>
			/// 
			/// </summary>
			HTMLHelp = 0,
			/// <summary>
			/// 
			/// </summary>
			CHM,  
			/// <summary>
			/// 
			/// </summary>
			PDF
		}
		/// <summary>
		/// 
		/// </summary>
		private string projectHelpPath;	// wo liegen die Hilfedateien der Komponente
		/// <summary>
		/// 
		/// </summary>
		private string nationalLanguage;
		/// <summary>
		/// 
		/// </summary>
		private PROJECT_HELP projectHelp = null;
		/// <summary>
		/// 
		/// </summary>
		private HelpProvider helpProvider = null;
		/// <summary>
		/// 
		/// </summary>
		private ArrayList dynamicHelpControlList = new ArrayList();
		/// <summary>
		/// 
		/// </summary>
		private EventHandler controlEventHandler;
		/// <summary>
		/// 
		/// </summary>
		private SortedList sortedHelpControlList = null;
		/// <summary>
		/// Hilfsklasse für Struktur
		/// </summary>
		private class HelpControlArray
		{
			/// <summary>
			/// 
			/// </summary>
            public ArrayList HelpControlArrayList;
			/// <summary>
			/// 
			/// </summary>
			public HelpControlArray()
			{
                // Holds every entry whose last name segment is the same, even when they come from
                // different containers, so a lookup by short name returns all candidates.
                HelpControlArrayList = new ArrayList();
			}
			/// <summary>
			/// 
			/// </summary>
            /// <param name="HelpControl"></param>
			public void Add(CHelpControl HelpControl)
			{
                HelpControlArrayList.Add(HelpControl);
			}
		}
		
		/// <summary>
		/// One XML control entry, with its dotted name split into a short name (the index key) and
		/// a full parent path that FindControlWithinContainer compares against the live parent
		/// chain.
		/// </summary>
		private class CHelpControl
		{
			/// <summary>
			/// 
			/// </summary>
			private string parentContainerControl;
			/// <summary>
			/// 
			/// </summary>
			public string ParentContainerControl
			{
				// Full parent path: the container name joined with any leading name segments.
				get {return parentContainerControl;}
			}
			private ctHELPCONTROL helpControl;
			/// <summary>
			/// 
			/// </summary>
			public ctHELPCONTROL HelpControl
			{
				get {return helpControl;}
			}
			private ctHELP helpContainer;
			/// <summary>
			/// 
			/// </summary>
			public string HelpFile
			{
				// Taken from the container entry, so every control under one ctHELP shares that
				// container's help file.
				get {return helpContainer.HelpFile;}
			}
			private string controlName;
			/// <summary>
			/// 
			/// </summary>
			public string ControlName
			{
				get
				{
					return controlName;
				}
			}

            public CHelpControl(ctHELPCONTROL helpControl, ctHELP helpContainer)
			{
				// Example: ControlName "panel1.btnOk" under container "FormMain" gives controlName
				// "btnOk" and parent "FormMain.panel1"; a name with no dot keeps the container
				// name alone as its parent.
				int iIndex = helpControl.ControlName.LastIndexOf(".");
				if (iIndex == -1)
				{
					controlName = helpControl.ControlName;
					parentContainerControl = helpContainer.ControlContainer;
				}
				else
				{
					controlName = helpControl.ControlName.Substring(iIndex + 1);
					parentContainerControl = helpContainer.ControlContainer + "." +
						helpControl.ControlName.Substring(0, iIndex);
				}
				this.helpControl = helpControl;
				this.helpContainer = helpContainer;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		private Exception lastError = null;
		/// <summary>
		/// 
		/// </summary>
		public event EventHandler ErrorOccurred;
		/// <summary>
		/// Several callers pass null instead of EventArgs, so handlers should read the failure
		/// through GetLastError rather than from the arguments.
		/// </summary>
		protected virtual void OnErrorOccurred(EventArgs e)
		{
			if (ErrorOccurred != null)
				ErrorOccurred(this, e);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public Exception GetLastError()
		{
			// Returns the most recent failure stored by any path. It is never cleared on success,
			// so it may describe an earlier error.
			return lastError;
		}

		/// <summary>
		/// ctÖeffentlicher Konstruktor
		/// </summary>
		/// <param name="sProjectHelpFile">XML-Datei für ProjektHelp</param>
		/// <param name="sProjectHelpPath">Pfad  der Hilfedateien</param>
		/// <param name="sNationalLanguage">Sprache (DEU, ENU, GBR, …)</param>
		/// <param name="TypeOfHelp">HTML/CHM</param>
		/// <param name="helpDelegate">Übergabe einer Routine, welche die HilfeURL im Html-Fenster anzeigt.</param>
		public EditorHelp(string sProjectHelpFile, string sProjectHelpPath, 
			string sNationalLanguage, 
			EditorHelp.eTypeOfHelp TypeOfHelp, object helpDelegate)
		{
			// Created once and kept, so the same instance can be removed later with -=.
			controlEventHandler = new EventHandler(Control_Event);
			this.typeOfHelp = TypeOfHelp;
			this.helpDelegate = helpDelegate as Delegate;
			this.projectHelpPath = sProjectHelpPath;
			this.nationalLanguage = sNationalLanguage;
			// With a null path no XML is read, and an empty PROJECT_HELP is used instead; the
			// search index is then not built.
			if (sProjectHelpFile != null)
			{
				// Must run before the index is built, because CreateInternalControlSearchStructure
				// iterates projectHelp.HELP.
				Initialize(sProjectHelpFile);
				CreateInternalControlSearchStructure();
			}
			else
			{
				projectHelp = new PROJECT_HELP();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sProjectHelpFile">XML-Datei für ProjektHelp</param>
		private void Initialize(string sProjectHelpFile)
		{
			PROJECT_HELPSerializer	xmlSerializer	= new PROJECT_HELPSerializer();
			try
			{
				FileStream fileStream = new FileStream(sProjectHelpFile, FileMode.Open, FileAccess.Read);
				// The inner finally closes the stream even when deserialization throws. The outer
				// catch then stores the exception and throws it again, so the constructor fails
				// and projectHelp stays null.
				try
				{
					projectHelp = (PROJECT_HELP)xmlSerializer.Deserialize(fileStream);
				}
				finally
				{
					fileStream.Close();
				}
			}
			catch (Exception e)
			{
				projectHelp = null;
				lastError = e;
				throw e;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void CreateInternalControlSearchStructure()
		{
			// Builds the lookup used at event time. The key is the short control name and the
			// value lists every entry with that name. For example, "btnOk" under FormMain and
			// "panel1.btnOk" under FormOptions both go into the "btnOk" list.
			sortedHelpControlList = new SortedList();
			CHelpControl helpControl;
			HelpControlArray helpControlArray;
			int index;
			foreach (ctHELP item in projectHelp.HELP)
			{
				foreach (ctHELPCONTROL item1 in item.CONTROL)
				{
					helpControl = new CHelpControl(item1, item);
					// IndexOfKey both tests for the key and gives its position, so a new list is
					// inserted only the first time a short name is seen.
					if ((index = sortedHelpControlList.IndexOfKey(helpControl.ControlName)) == -1)
					{
						helpControlArray = new HelpControlArray();
					}
					else
					{
						helpControlArray = (HelpControlArray)sortedHelpControlList.GetByIndex(index);
					}
					helpControlArray.Add(helpControl);
					if (index == -1)
						sortedHelpControlList.Add(helpControl.ControlName, helpControlArray);
				}
			}
		}
		/// <summary>
		/// Hilfe für alle Controls entfernen
		/// </summary>
		public void RemoveHelpSupportFromControls()
		{
			// Works on a snapshot taken by ToArray, because AddOrRemoveEvent with add false
			// removes each control from the list while the loop is still running.
			foreach (Control control in this.dynamicHelpControlList.ToArray())
				AddOrRemoveEvent(control, null, false);

			this.dynamicHelpControlList.Clear();
		}
		/// <summary>
		/// Name der Hilfedatei
		/// </summary>
		public string HelpName
		{
			get 
			{
				// The base name from which the .chm and .pdf paths are built in HelpFile.
				return projectHelp.MainHelpFile;
			}
			set
			{
				projectHelp.MainHelpFile = value;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sLanguage"></param>
		public void SetNationalLanguage(string sLanguage)
		{
			nationalLanguage = sLanguage;
			// Refreshes only a provider that already exists; otherwise the new language is used
			// when AddHelpEvent creates the provider or when the next address is built.
			if (helpProvider != null)
			{
				helpProvider.HelpNamespace = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage, stTypeOfHelp.Static) + ".chm";
			}

		}

		/// <summary>
		///	Gibt den kompletten Hilfedateinamen und den Pfad zurück
		/// </summary>
		/// <param name="sHelpFilePath"></param>
		/// <param name="sHelpFileName"></param>
		/// <param name="sLanguage">ENU|DEU</param>
		/// <param name="TypeOfHelp">Static|Dynamic</param>
		/// <returns></returns>
		public static string HelpFile(string sHelpFilePath, string sHelpFileName, string sLanguage, stTypeOfHelp TypeOfHelp)
		{
			// Null and empty are treated the same way, and both end in ArgumentNullException.
			if (sHelpFileName == null)
				sHelpFileName = "";

			if (sHelpFileName.Length == 0)
			{
				throw new ArgumentNullException("sHelpFileName", "sHelpFileName must not be null or empty!");
			}

			if (sLanguage == null)
				sLanguage = "";

			if (sLanguage.Length == 0)
			{
				throw new ArgumentNullException("sHelpFileName", "sLanguage must not be null or empty!");
			}

            // Example: path "C:\Help", name "Editor", language "ENU" and Dynamic give
            // "C:\Help\Editor.Dynamic.ENU", to which callers append ".htm", ".chm" or ".pdf". With
            // an empty path, Path.Combine returns the name alone, as the click handler needs for
            // the file name inside the CHM.
            string retval = Path.Combine(sHelpFilePath, sHelpFileName + ".");
			switch (TypeOfHelp)
			{
				case stTypeOfHelp.Dynamic:
                    retval += "Dynamic.";
					break;
				case stTypeOfHelp.Static:
                    retval += "Static.";
					break;
				// Any other value, such as StaticDynamic or OnClick, has no name part and is
				// rejected here.
				default:
					throw new HelpException("This type of Help is not supported (just dynamic|static)");
			}

            
            retval += sLanguage;
            return retval;
		}

		/// <summary>
		/// Finds the instance registered as a service; a null argument or a missing service means
		/// nothing is done.
		/// </summary>
		public static void AddHelpSupport(Control control, IServiceProvider provider)
		{
			if (control == null || provider == null) return;

			EditorHelp editorHelp = (EditorHelp)provider.GetService(typeof(EditorHelp));

			if (editorHelp != null)
				editorHelp.AddHelpSupport(control);

		}
		
		public static void RemoveHelpSupport(Control control, IServiceProvider provider)
		{
			if (control == null || provider == null) return;

			EditorHelp editorHelp = (EditorHelp)provider.GetService(typeof(EditorHelp));

			if (editorHelp != null)
				editorHelp.RemoveHelpSupport(control);
		}

		public void AddHelpSupport(Control ctrControl)
		{
			if (ctrControl == null)
				throw new ArgumentNullException("ctrControl");

			// Help info supplied by the control through IHelpSupport takes priority. Otherwise the
			// XML is searched for the control's own name under a container named after its direct
			// parent, so Parent must be set.
			IHelpSupport helpSupport = ctrControl as IHelpSupport;
			if (helpSupport != null && helpSupport.HelpInfo != null)
			{
				AddHelpEvent(ctrControl, helpSupport.HelpInfo.HelpFile, helpSupport.HelpInfo.HelpControl);
			}
			else
			{
				ctHELPCONTROL ctControlHelp;
				string sHelpFile;
				string sControlName = ctrControl.Name;
				string sParentName = ctrControl.Parent.Name;

				// A null AddOnInfo selects the first entry with a matching name in that container.
				if (FindControlWithinXmlStruct(sParentName, sControlName, null, out sHelpFile, out ctControlHelp))
				{
					AddHelpEvent(ctrControl, sHelpFile, ctControlHelp);
				}
			}
		}
		/// <summary>
		/// Remove Help from a describted control
		/// </summary>
		/// <param name="control"></param>
		public void RemoveHelpSupport(Control control)
		{
			// Detaches every handler this class may have added, clears the HelpProvider settings
			// and drops the control from the tracked list; a control that is not tracked is left
			// as it is.
			AddOrRemoveEvent(control, null, false);
		}

		public void AddHelpSupport(HelpTreeNode treATreeNode)
		{
			// Help is wired to the node's whole TreeView. Picking the entry for a single node
			// happens at event time, when FindControlWithinContainer compares AddOnInfo with the
			// node's name.
			IHelpSupport helpSupport = treATreeNode as IHelpSupport;
			if (helpSupport != null && helpSupport.HelpInfo != null)
			{
				AddHelpEvent(treATreeNode.TreeView, helpSupport.HelpInfo.HelpFile, helpSupport.HelpInfo.HelpControl);
			}
			else
			{
				ctHELPCONTROL ctControlHelp;
				string sHelpFile;
				string sControlName = treATreeNode.TreeView.Name; 
				string sParentName = treATreeNode.TreeView.Parent.Name; 

				if (FindControlWithinXmlStruct(sParentName, sControlName, null, out sHelpFile, out ctControlHelp))
				{
					AddHelpEvent(treATreeNode.TreeView, sHelpFile, ctControlHelp);
				}
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="oControlContainer"></param>
		public void AddHelpSupport(object oControlContainer)
		{
			Control.ControlCollection rControls;
			string sContainerName;
			// Uses the container's own reported name as the main container name and starts the
			// recursion with no name prefix.
			XMLHelpGenerator.GetControlContainerProperties(oControlContainer,
				out rControls, out sContainerName);
			this.AddHelpSupport(oControlContainer, sContainerName, null);
		}
		/// <summary>
		/// Recursive walk. It returns true for an object with no child collection, which is handled
		/// as a leaf control, and false for a container. sControlName is the dotted prefix that is
		/// put in front of names below the main container.
		/// </summary>
		private bool AddHelpSupport(object oControlContainer, string sMainContainerName, string sControlName)
		{
			ctHELPCONTROL ctControlHelp;
			Control.ControlCollection rControls;
			string sContainerName;

			XMLHelpGenerator.GetControlContainerProperties(oControlContainer, 
				out rControls, out sContainerName);

			string sHelpFile;
			// Leaf: it is looked up under the main container by its name, plus the prefix if there
			// is one.
			if (rControls == null)	//1st Control
			{
				if (sControlName == null)
				{
					sControlName = ((Control)oControlContainer).Name;
				}
				else
				{
					sControlName = sControlName + "." + 
						((Control)oControlContainer).Name;
				}
				if (FindControlWithinXmlStruct(sMainContainerName, sControlName, null, out sHelpFile, out ctControlHelp))
				{
					AddHelpEvent(((Control)oControlContainer), sHelpFile,
						ctControlHelp);
				}
				return true;
			}
			else
			{
				// A nested container reached with a prefix is itself looked up under prefix.name.
				if (sControlName != null)
				{
					if (FindControlWithinXmlStruct(sMainContainerName, sControlName + "." + ((Control)oControlContainer).Name, null, out sHelpFile, out ctControlHelp))
					{
						AddHelpEvent(((Control)oControlContainer), sHelpFile,
							ctControlHelp);
					}
				}
			}

			string sTemp = null;
			foreach (Control oControl in rControls)
			{
				// Children of the main container keep a null prefix. Children of a nested
				// container whose reported name differs get that name as a prefix, for example
				// "panel1.btnOk" if the container reports "panel1".
				if(sContainerName.CompareTo(sMainContainerName) != 0)
				{
					if (sControlName == null)
					{
						sTemp = sContainerName;
					}
					else
					{
						sTemp = sControlName + "." + sContainerName;
					}
				}

				// A false result means the child was a container, so the child is also looked up
				// here under its own dotted name.
				if (!AddHelpSupport(oControl, sMainContainerName, sTemp))
				{
					string sControlNameTemp = sTemp;
					if (sControlNameTemp == null)
					{
						sControlNameTemp = oControl.Name;
					}
					else
					{
						sControlNameTemp = sControlNameTemp + "." + oControl.Name;
					}
					if (FindControlWithinXmlStruct(sMainContainerName, sControlNameTemp, null, out sHelpFile, out ctControlHelp))
					{
						AddHelpEvent(oControl, sHelpFile, ctControlHelp);
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Eventhandler fürs Clicken
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickEventHandler(object sender, EventArgs e)
		{
			string projectHelpFile;
			string sControlName;
			string sControlParentName;

			// Only the returned runtime type is used here; the Button test below depends on it.
			Type TypeOfControl = GetControlProperties(sender, out sControlName, out sControlParentName);

			// A missing name is only reported. The lookup below then fails as well and raises a
			// second error.
			if (sControlName == null)
			{
				Exception exp = new ArgumentNullException("sControlName"); ;
				lastError = exp;
				OnErrorOccurred(null);
			}

			ctHELPCONTROL ctHelpEntry;
			if (FindControlWithinContainer(sender, out projectHelpFile, out ctHelpEntry, e))
			{
				switch (typeOfHelp)
				{
					case eTypeOfHelp.CHM:
					{
						string sProjectHelpFileCHM = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage,
							stTypeOfHelp.Static) + ".chm";
						// Example: main name "Editor", "ENU", entry file "btnOk" and bookmark "b1"
						// give "Editor.Static.ENU.chm::/btnOk.htm#b1", with no directory.
						string sControlHelpFile = HelpFile("", projectHelp.MainHelpFile, nationalLanguage, 
							stTypeOfHelp.Static) + ".chm::/" + projectHelpFile + ".htm";
						if (ctHelpEntry.Bookmark != null && ctHelpEntry.Bookmark != "")
							sControlHelpFile = sControlHelpFile + "#" + ctHelpEntry.Bookmark;

						// Only Button senders get help opened; for other control types, and for
						// every help type except CHM, a found entry does nothing.
						if (TypeOfControl == typeof(Button))
						{
							Help.ShowHelp(((Button)sender).Parent, sProjectHelpFileCHM);
							Help.ShowHelp(((Button)sender).Parent, sProjectHelpFileCHM, sControlHelpFile);
						}

						break;
					}
					default:
						break;
				}

			}
			else
			{
				Exception exp = new HelpException("The Help Entry could not be found => must never happen!");
				lastError = exp;
				OnErrorOccurred(null);
			}
		}

		/// <summary>
		/// Zeigt die Hilfe im HTML-Fenster an
		/// </summary>
		/// <param name="userControl"></param>
		public void ShowHelp(Control userControl)
		{
			if (userControl == null)
				throw new ArgumentNullException("userControl");

			// Only controls that implement IHelpSupport and report HelpInfoAvail are handled; any
			// other control is ignored without an error.
			IHelpSupport helpSupport = userControl as IHelpSupport;
			if (helpSupport != null && helpSupport.HelpInfoAvail)
			{
				string sControlHelpFile = helpSupport.HelpInfo.HelpFile;
				ctHELPCONTROL ctHelpEntry = helpSupport.HelpInfo.HelpControl;
				switch (typeOfHelp)
				{
					case eTypeOfHelp.CHM:
					{
						string sProjectHelpFileCHM = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage,
							stTypeOfHelp.Static) + ".chm";
						// Here the HelpInfo file name is used directly as the topic inside the
						// CHM, with ".htm" and an optional bookmark added.
						string sHelpPage = sControlHelpFile + ".htm";
						if (ctHelpEntry.Bookmark != null && ctHelpEntry.Bookmark != "")
							sHelpPage = sHelpPage + "#" + ctHelpEntry.Bookmark;

						Help.ShowHelp(userControl, sProjectHelpFileCHM, sHelpPage);
						break;
					}
					case EditorHelp.eTypeOfHelp.PDF:
					{
						// generate acromat file name
						string sPdfHelpFile = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage, stTypeOfHelp.Static) + ".pdf";

						// A failure to start the PDF is stored and raised through ErrorOccurred
						// instead of being thrown to the caller.
						try 
						{
							Process.Start(sPdfHelpFile); 
						} 
						catch(Exception exception) 
						{
							lastError = exception;
							OnErrorOccurred(EventArgs.Empty);
						}
						break;
					}
					default:
						break;
				}

			}
		}

		/// <summary>
		/// Goes through the same path as control events, so the global switch and the check against
		/// the last page both apply.
		/// </summary>
		public void ShowDynamicHelp(IHelpSupport helpSupport)
		{			
			Control_Event(helpSupport, new EventArgs());
		}

		public static EditorHelp GetEditorHelp(IServiceProvider serviceProvider)
		{
			if (serviceProvider != null)
				return (EditorHelp)serviceProvider.GetService(typeof(EditorHelp));
			else
				return null;
		}

		private void TreeViewEventHandler(object sender, TreeViewEventArgs e)
		{
			Control_Event(sender, e);
		}
		private void MouseEventHandler(object sender, MouseEventArgs e)
		{
			Control_Event(sender, e);
		}
		private void MouseEnterEventHandler(object sender, EventArgs e)
		{
			// Saves the page shown before this control's page replaces it. If none had been sent
			// yet this is null, and the restore on leave does nothing.
			lastBeforeMouseEnterSetPage = lastSetPage;
			Control_Event(sender, e);
		}
		private void MouseLeaveEventHandler(object sender, EventArgs e)
		{
			SetHelpPage(lastBeforeMouseEnterSetPage);
		}
		private void MouseHoverEventHandler(object sender, EventArgs e)
		{
			Control_Event(sender, e);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_Event(object sender, EventArgs e)
		{
			if (!DynamicHelpActiveEnabled) return;

			ctHELPCONTROL ctHelpEntry;
			string projectHelpFile;

			string sControlName = null;
			string sControlParentName;
			bool bControlFound = false;
			string sHelpNamespace = null;

			// get Interface instead
			IHelpSupport helpSupport = sender as IHelpSupport;
			// Help info supplied through IHelpSupport skips the index search completely.
			if (helpSupport != null && helpSupport.HelpInfo != null)
			{
				ctHelpEntry = helpSupport.HelpInfo.HelpControl;
				projectHelpFile = helpSupport.HelpInfo.HelpFile;
				bControlFound = true;
			}
			else
			{
				Type TypeOfControl = GetControlProperties(sender, out sControlName, out sControlParentName);

				if (sControlName == null)
				{
					Exception exp = new ArgumentNullException("sControlName", "This type of control is not supported (sender:'" + sender.ToString() + "')!"); ;
					lastError = exp;
					OnErrorOccurred(null);
				}
							
				// The event arguments are passed through so that a TreeView mouse event can select
				// the node under the pointer.
				bControlFound = FindControlWithinContainer(sender, out projectHelpFile, out ctHelpEntry, e);
			}

			if (bControlFound)
			{

				switch (typeOfHelp)
				{
					// Example: path "C:\Help", entry file "btnOk" and "ENU" give
					// "C:\Help\btnOk.Dynamic.ENU.htm".
					case eTypeOfHelp.HTMLHelp:
						{
							sHelpNamespace = HelpFile(projectHelpPath, projectHelpFile, nationalLanguage, 
								stTypeOfHelp.Dynamic) + ".htm";
						}
						break;
					case eTypeOfHelp.CHM:
						{
							// Example: main name "Editor" gives
							// "its:C:\Help\Editor.Dynamic.ENU.chm::/btnOk.htm", the entry's page
							// inside the dynamic CHM.
							sHelpNamespace = "its:" + HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage, 
								stTypeOfHelp.Dynamic) + ".chm::/" + projectHelpFile + ".htm";
						}
						break;
					default:
						break;
				}

				// PDF sets no address, so nothing is sent for it.
				if (sHelpNamespace != null)
				{
					if (ctHelpEntry.Bookmark != null && ctHelpEntry.Bookmark != "")
					{
						sHelpNamespace = sHelpNamespace + "#" + ctHelpEntry.Bookmark;
					}

					SetHelpPage(sHelpNamespace);
				}
			}
			else
			{
				Exception exp = new HelpException("The Help Entry for '" + 
					sControlName + "' could not be found => must never happen!");
				lastError = exp;
				OnErrorOccurred(null);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="oControlToSearchFor"></param>
		/// <param name="HelpFile"></param>
		/// <param name="HelpControlEntry"></param>
		/// <returns></returns>
		private bool FindControlWithinContainer(
			object oControlToSearchFor, out string HelpFile,
			out ctHELPCONTROL HelpControlEntry, EventArgs e)
		{
			// Both outputs are cleared first, so they are null whenever false is returned.
			HelpFile = null;
			HelpControlEntry = null;
			int iIndex;
			string ControlName;
			string ControlParentName;
			object oControlParentName;

			Type TypeOfControl = GetControlProperties(oControlToSearchFor, out ControlName, out ControlParentName);

			if (ControlName == null)
				return false;

			// The index is keyed by short name, so only entries whose last segment equals the
			// control's name are checked below.
			if ((iIndex = sortedHelpControlList.IndexOfKey(ControlName)) == -1)
			{
				return false;
			}

			HelpControlArray helpControlArray =
				(HelpControlArray)sortedHelpControlList.GetByIndex(iIndex);

			// search for the parents
			string sParentCtrls = "";
			bool bEnd = false;
			// The parent chain is built innermost-last. A control on panel1 of FormMain yields
			// "FormMain.panel1", and an XML parent path matches when it equals this chain or ends
			// it after a dot.
			oControlParentName = oControlToSearchFor;
			while (!bEnd)
			{
				// Objects that are not controls add no parents, which leaves the chain empty.
				oControlParentName = oControlParentName is Control ? ((Control)oControlParentName).Parent : null;
				if (oControlParentName == null)
					bEnd = true;
				else
				{
					sParentCtrls = ((Control)oControlParentName).Name + "." + sParentCtrls;
				}
			}
			// Removes the dot left after the innermost parent, for example "FormMain.panel1."
			// becomes "FormMain.panel1".
			sParentCtrls = sParentCtrls.TrimEnd(new char[]{'.'});

			foreach(CHelpControl item in helpControlArray.HelpControlArrayList)
			{
				// The EndsWith test lets the XML path match the tail of a longer live chain, so a
				// form placed inside another container still matches its own entries.
				if (item.ControlName.CompareTo(ControlName) == 0 &&
					(sParentCtrls == item.ParentContainerControl ||
					sParentCtrls.EndsWith("." + item.ParentContainerControl)))
				{
					HelpFile = item.HelpFile;
					HelpControlEntry = item.HelpControl;
					// For controls other than tree views, the first entry that matches is the
					// result.
					if (!typeof(TreeView).IsAssignableFrom(TypeOfControl))
					{
						return true;
					}

					TreeNode treeNode = ((TreeView)oControlToSearchFor).SelectedNode;
					// Exactly MouseEventArgs chooses the node under the pointer; any other
					// argument type keeps the selected node.
					if (e.GetType() == typeof(MouseEventArgs)) //get the element at mouse position
					{
						treeNode = ((TreeView)oControlToSearchFor).GetNodeAt(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y); 
					}

					if (treeNode != null)
					{
						// einmal spezialTreeNode
						
						Type oType = treeNode.GetType();
						// The node name is read through reflection, so a node type without a Name
						// property gives an empty name.
						PropertyInfo oPropertyInfo = oType.GetProperty("Name");
						string sTreeNodeName = "";

						if (oPropertyInfo != null)
						{
							MethodInfo getValueMthd = oPropertyInfo.GetGetMethod();
							sTreeNodeName = (string)(getValueMthd.Invoke(treeNode, new object[]{}));
						}
						// With a node present, an entry matches only when its AddOnInfo equals the
						// node name; otherwise the loop goes on to the next candidate.
						if (HelpControlEntry.AddOnInfo != null)
						{
							if (HelpControlEntry.AddOnInfo.CompareTo(sTreeNodeName) == 0)
								return true;
						}
					}
					else
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sContainerName"></param>
		/// <param name="sControlName"></param>
		/// <param name="sAddOnInfo"></param>
		/// <param name="HelpFile"></param>
		/// <param name="HelpControlEntry"></param>
		/// <returns></returns>
		private bool FindControlWithinXmlStruct(string sContainerName, 
			string sControlName, string sAddOnInfo,
			out string HelpFile, out ctHELPCONTROL HelpControlEntry)
		{
			HelpControlEntry = null;
			HelpFile = null;

			foreach(ctHELP item in projectHelp.HELP)
			{
				if (item.ControlContainer.CompareTo(sContainerName) == 0)
				{
					foreach(ctHELPCONTROL itemControl in item.CONTROL)
					{
						if (itemControl.ControlName.CompareTo(sControlName) == 0)
						{
							if (sAddOnInfo != null)
							{
								if (sAddOnInfo.CompareTo(itemControl.AddOnInfo) == 0)
								{
									HelpFile = item.HelpFile;
									HelpControlEntry = itemControl;
									return true;
								}
							}
							else
							{
								HelpFile = item.HelpFile;
								HelpControlEntry = itemControl;
								return true;
							}
						}
					}
					return false;
				}
			}
			return false;
		}

        
		[DebuggerHidden()]
        private void SetHelpPage(string helpPage)
        {
            // A null page is ignored, and so is the page sent last; lastSetPage changes only when
            // a delegate exists to receive the page.
            if (helpPage == null)
                return;

            if (!helpPage.Equals(lastSetPage) && helpDelegate != null)
            {

                lastSetPage = helpPage;
                helpDelegate.DynamicInvoke(new object[]{helpPage});
            }
        }

		/// <summary>
		/// 
		/// </summary>
		public Delegate HelpDelegate
		{
			get { return helpDelegate; }
			set { helpDelegate = value; }
		}

		/// <summary>
		/// Reads a property by reflection; a missing or unreadable property, or any exception,
		/// gives null.
		/// </summary>
		private object GetProperty(object Object, string Property, Type TypeOfProperty)
		{
			object rtc = null;
			try
			{
				PropertyInfo propInfo = Object.GetType().GetProperty(
					Property, TypeOfProperty);
				if (propInfo != null)
				{
					if (propInfo.CanRead)
					{
						rtc = propInfo.GetValue(Object, null);
					}
				}
			}
			catch (Exception e) //all exceptions since this private routine
			{					// is the executer for an obj to get any property
				e.ToString();
				rtc = null;
			}
			return rtc;
		}

		/// <summary>
		/// Returns the object's runtime type and gives back a name and a parent name through the
		/// out parameters. For a ToolBar, the name comes from the button under the mouse. For other
		/// controls it is the Name property. For any other object, Name and Parent are read through
		/// reflection, and a missing name gives a null type.
		/// </summary>
		private Type GetControlProperties(object control, out string controlName, out string controlParentName)
		{
			controlName = null;
			controlParentName = null;

			if (control == null)
				return null;

			if (control is System.Windows.Forms.ToolBar)
			{
				System.Windows.Forms.ToolBar toolBar = (ToolBar)control;
				controlName = toolBar.Name;
				if(toolBar.Parent != null)
					controlParentName = toolBar.Parent.Name;

				ToolBarButton tbBtn;
				// The mouse position is converted to toolbar coordinates so it can be tested
				// against each button's rectangle.
				Point point = toolBar.PointToClient(Cursor.Position);
				bool bOK = false;
				for (int j = 0; j < toolBar.Buttons.Count && bOK == false; j++)
				{
					tbBtn = toolBar.Buttons[j];
					Rectangle rectangle = tbBtn.Rectangle;
					// Inflate(4,4) grows the rectangle by 4 pixels on every side, so a 23×22
					// button at (0,0) tests as (-4,-4) with size 31×30. The loop stops at the
					// first hit, and the toolbar's own name is used when no button is hit or the
					// button has no name.
					rectangle.Inflate(4,4);
					if (rectangle.Contains(point))
					{
						bOK = true;
						controlName = (string)GetProperty(tbBtn, "Name", typeof(string)); 
						if (controlName == null)
							controlName = toolBar.Name;
					}
				}
			}
			else if (control is System.Windows.Forms.Control)
			{
				controlName = ((Control)control).Name;
				if(((Control)control).Parent != null)
					controlParentName = ((Control)control).Parent.Name;
			}
			else
			{
				controlName = (string)GetProperty(control, "Name", typeof(string));
				if (controlName == null)
				{
					controlName = null;
					controlParentName = null;
					return null;
				}

				controlParentName = null;
				object oControlParent = GetProperty(control, "Parent", typeof(object));
				if (oControlParent != null)
				{
					controlParentName = (string)GetProperty(oControlParent,
						"Name", typeof(string)); 
				}
			}
			if (control == null)
				return null;
			return control.GetType();
		}

        /// <summary>
        /// For a control that is already tracked, removes every handler this class can add and
        /// clears its HelpProvider settings. With add true, it then attaches only the events listed
        /// in the entry and returns whether any of them was attached.
        /// </summary>
        private bool AddOrRemoveEvent(Control helpControl, ctHELPCONTROL helpControlEntry,
            bool add)
		{
			bool bEventEntryFound = false;
			bool bFound = dynamicHelpControlList.Contains(helpControl);

			if (bFound)
			{
				if (helpControl is Form)
				{
					((Form)helpControl).Activated -= controlEventHandler;
				}
				if (helpControl is TreeView)
				{
					((TreeView)helpControl).MouseDown -= new MouseEventHandler(MouseEventHandler);
					((TreeView)helpControl).AfterSelect -= new TreeViewEventHandler(TreeViewEventHandler);
					
				
				}

				helpControl.GotFocus -= controlEventHandler;
				helpControl.MouseDown -= new MouseEventHandler(MouseEventHandler);
				helpControl.MouseEnter -= new EventHandler(MouseEnterEventHandler);
				helpControl.MouseLeave -= new EventHandler(MouseLeaveEventHandler);
				helpControl.MouseHover -= new EventHandler(MouseHoverEventHandler);
				helpControl.MouseUp -= new MouseEventHandler(MouseEventHandler);
				helpControl.Enter -= controlEventHandler;
				helpControl.Click -= new EventHandler(OnClickEventHandler);

				if (helpProvider != null && helpControl != null)
				{
					helpProvider.SetShowHelp(helpControl, false);
					helpProvider.ResetShowHelp(helpControl);

					// Also removes the control from the provider's private keyword and navigator
					// tables, reached through reflection; a field that cannot be found is skipped.
					FieldInfo field_keywords_info = helpProvider.GetType().GetField("keywords", BindingFlags.Instance | BindingFlags.NonPublic);
					FieldInfo field_navigators_info = helpProvider.GetType().GetField("navigators", BindingFlags.Instance | BindingFlags.NonPublic);

					if (field_keywords_info != null)
					{  
						Hashtable hTable = field_keywords_info.GetValue(helpProvider) as Hashtable;

						if (hTable != null && hTable.ContainsKey(helpControl))
						{
							hTable.Remove(helpControl);
						}
					}

					if (field_navigators_info != null)
					{
						Hashtable hTable = field_navigators_info.GetValue(helpProvider) as Hashtable;

						if (hTable != null && hTable.ContainsKey(helpControl))
						{
							hTable.Remove(helpControl);
						}
					}
				}

				// With add true the control stays in the list, because its handlers are attached
				// again below.
				if (add == false)
					dynamicHelpControlList.Remove(helpControl);
			}

			// neues Control eintragen
			if (add)
			{
				if (bFound == false)
					dynamicHelpControlList.Add(helpControl);

				// Requires a non-null entry with a non-null DynamicHelpEvent whenever add is true.
				if (helpControlEntry.DynamicHelpEvent.Length > 0)
				{
					for (int z = 0; z < helpControlEntry.DynamicHelpEvent.Length; z++)
					{
						// Each event has its own try block, so a failure to attach one event skips
						// only that event.
						try
						{
							// Activated is attached only to forms and AfterSelect only to tree
							// views; a listed event that does not fit the control type is skipped
							// without error.
							switch (helpControlEntry.DynamicHelpEvent[z].Event)
							{

								case stHelpEvent.Activated:
									if (helpControl is Form)
									{
										bEventEntryFound = true;
										((Form)helpControl).Activated += controlEventHandler;
									}
									break;
								case stHelpEvent.AfterSelect:
									if (helpControl is TreeView)
									{
										bEventEntryFound = true;
										((TreeView)helpControl).AfterSelect += new TreeViewEventHandler(TreeViewEventHandler);
									}
									break;
								case stHelpEvent.GotFocus:
									bEventEntryFound = true;
									helpControl.GotFocus += controlEventHandler;
									break;
								case stHelpEvent.Enter:
									bEventEntryFound = true;
									helpControl.Enter += controlEventHandler;
									break;
								case stHelpEvent.MouseDown:
									bEventEntryFound = true;
									helpControl.MouseDown += new MouseEventHandler(MouseEventHandler);
									break;
								case stHelpEvent.MouseEnterLeave:
									bEventEntryFound = true;
									helpControl.MouseEnter += new EventHandler(MouseEnterEventHandler);
									helpControl.MouseLeave += new EventHandler(MouseLeaveEventHandler);
									break;
								case stHelpEvent.MouseHover:
									bEventEntryFound = true;
									helpControl.MouseHover += new EventHandler(MouseHoverEventHandler);
									break;
								case stHelpEvent.MouseUp:
									bEventEntryFound = true;
									helpControl.MouseUp += new MouseEventHandler(MouseEventHandler);
									break;
							}
						}
						catch
						{
						}
					}
				}
			}

			return bEventEntryFound;
		}

		private void AddHelpEvent(Control helpControl,
			string helpFile, ctHELPCONTROL helpControlEntry)
		{
			#region Dynamic Part

			// An entry's TypeOfHelp selects the parts below: Dynamic and StaticDynamic attach
			// event handlers, Static and StaticDynamic set up the HelpProvider, and OnClick
			// attaches the click handler.
			if (helpControlEntry.TypeOfHelp == stTypeOfHelp.Dynamic || helpControlEntry.TypeOfHelp == stTypeOfHelp.StaticDynamic)
			{
				#region Test	

				try
				{
					// With no event list, the default handlers are removed here and added again
					// below, so repeated calls do not pile up duplicate handlers.
					if (helpControlEntry.DynamicHelpEvent == null)
					{
						//treeview
						if(helpControl is TreeView)
						{
							((TreeView)helpControl).AfterSelect -= new TreeViewEventHandler(TreeViewEventHandler);
						}

						//Form
						helpControl.GotFocus -= controlEventHandler;

						//control
						helpControl.MouseDown -= new MouseEventHandler(MouseEventHandler);
						
					}
					else
					{
						// With an event list, first remove everything, then attach the listed
						// events again through the call with add true below.
						AddOrRemoveEvent(helpControl, helpControlEntry, false);
					}
				}
				catch (Exception e)
				{
					e.ToString();
				}
				// Folgende Events müssen für alle Controls immer implementiert werden,
				// damit im Dynamic Help auch angezeigt wird
				if (helpControlEntry.DynamicHelpEvent == null)
				{
					if (helpControl is TreeView)
					{
						((TreeView)helpControl).AfterSelect += new TreeViewEventHandler(TreeViewEventHandler);
					}

					helpControl.GotFocus += controlEventHandler;
					helpControl.MouseDown += new MouseEventHandler(MouseEventHandler);
					
					if (!dynamicHelpControlList.Contains(helpControl))
						dynamicHelpControlList.Add(helpControl);

				}
				else
				{
					AddOrRemoveEvent(helpControl, helpControlEntry, true);
				}

				#endregion
			}

			#endregion
 
			#region Static Part

			if (helpControlEntry.TypeOfHelp == stTypeOfHelp.Static ||
				helpControlEntry.TypeOfHelp == stTypeOfHelp.StaticDynamic)
			{
				// The provider is created on the first static entry. Its namespace is set again on
				// every call so that it follows the current language, for example
				// "C:\Help\Editor.Static.ENU.chm".
				if (helpProvider == null)
				{
					helpProvider = new HelpProvider();
					helpProvider.HelpNamespace = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage, 
						stTypeOfHelp.Static) + ".chm";
				}
				else
				{
					helpProvider.HelpNamespace = HelpFile(projectHelpPath, projectHelp.MainHelpFile, nationalLanguage, 
						stTypeOfHelp.Static) + ".chm";
				}

                // The keyword is the topic inside that CHM, for example "btnOk.htm#b1".
                string sHelpPage = helpFile + ".htm";
				if (helpControlEntry.Bookmark != null && helpControlEntry.Bookmark != "")
					sHelpPage = sHelpPage + "#" + helpControlEntry.Bookmark;

				helpProvider.SetHelpKeyword(helpControl, sHelpPage);
				helpProvider.SetShowHelp(helpControl, true);
				// Only the Button navigator is mapped, to Topic; any other value leaves the
				// provider's default.
				switch (helpControlEntry.HelpNavigator)
				{
					case stHelpNavigator.Button:
						helpProvider.SetHelpNavigator(helpControl, HelpNavigator.Topic);
						break;
					default:
						break;
				}				
			}
			#endregion

			#region OnClick

			// OnClick help is detached before it is attached, and the control is recorded so
			// that it can be detached later.
			if (helpControlEntry.TypeOfHelp == stTypeOfHelp.OnClick)
			{
				helpControl.Click -= new EventHandler(OnClickEventHandler);
				helpControl.Click += new EventHandler(OnClickEventHandler);
				if (!dynamicHelpControlList.Contains(helpControl))
					dynamicHelpControlList.Add(helpControl);
			}

			#endregion
		}

		/// <summary>
		/// 
		/// </summary>
		public void Dispose()
		{	// Must not be virtual.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// Detaches handlers from every tracked control before the provider is disposed.
			RemoveHelpSupportFromControls();
			if (helpProvider != null)
				helpProvider.Dispose();
		}
	}
}
