using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using Zallevia.Common.HelpSupport.Help;
using System.ComponentModel.Design;

namespace Zallevia.Common.HelpSupport.Help
{
	/// <summary>
	/// Maps controls to help topics from the PROJECT_HELP XML. Static help goes through a
	/// HelpProvider, dynamic help hands page strings to the delegate given in the constructor, and
	/// OnClick help opens the compiled help file.
	/// </summary>
	public class CHelp : IDisposable
	{
		#region Private Variables
		string lastHelpFile;
        public event EventHandler ErrorOccurred;

        protected virtual void OnErrorOccured(EventArgs e)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, e);
            }
        }

		#region Delegate
		private object							m_HelpDelegate				= null;
		/// <summary>
		/// Static, so every CHelp instance shares one "last page" and a page set by one instance
		/// suppresses the same page from another.
		/// </summary>
		static private string					m_LastSetPage				= null;
		private string							m_LastBeforeMouseEnterSetPage= null;


		#endregion

		#region XMLHelpStructure
		private PROJECT_HELP					m_ProjectHelp				= null;
    	private string							m_sProjectHelpPath			= null;
		private string							m_sNationalLanguage			= null;
		#endregion

		#region Help File
		eTypeOfHelp								m_TypeOfHelp;
		
		#endregion

		#region Internal Structure

		//Provider for Help; Level is very low
		private System.Windows.Forms.HelpProvider m_HelpProvider			= null;
		
		//list, where all controls, that will cause a dynamic help are stored
		private ArrayList						m_DynamicHelpControlList	= null;
		
		//structure for quick access to control in XML file
		private SortedList						m_SortedHelpControlList		= null;
		/// <summary>
		/// Static switch shared by all instances; when false, every dynamic focus and mouse handler
		/// returns at once.
		/// </summary>
		static private bool						m_bDynamicHelpEnabled		= true;
		#endregion


		#region Error Related
		//this value returns an error message when presetting the class vars
		//can be checked.
		private Exception						m_LastError					= null;
		#endregion
		#endregion

		/// <summary>
		/// HelpPageSetting must be a non-null delegate taking one string; it is called by
		/// reflection through "Invoke", so a wrong signature fails only when a page is set. A null
		/// project file gives an empty PROJECT_HELP and no search list.
		/// </summary>
		public CHelp(string			sProjectHelpFile, 
					 string			sProjectHelpPath, 
					 string			sNationalLanguage, 
					 eTypeOfHelp	TypeOfHelp, 
					 object			HelpPageSetting)
		{
			m_TypeOfHelp		= TypeOfHelp;
			m_HelpDelegate		= HelpPageSetting;
			m_sProjectHelpPath	= sProjectHelpPath;
			m_sNationalLanguage	= sNationalLanguage;
			// Checked after the fields are assigned, so a throw here leaves no usable instance
			// anyway.
			if(m_HelpDelegate==null)
			{
				Exception ex	= new Exception("HelpDelegate must not be null!");
				throw ex;
			}

			// The search structure is built only from a loaded file; with a null file,
			// m_SortedHelpControlList stays null and any dynamic lookup would dereference it.
			if(sProjectHelpFile!=null)
			{
				Initialize(sProjectHelpFile);
				CreateInternalControlSearchStructure();
			}
			else
			{
				m_ProjectHelp	= new PROJECT_HELP();
			}
		}

		private void Initialize(string sProjectHelpFile)
		{
			XmlSerializer  xs		= new PROJECT_HELPSerializer();
			FileStream fs			= null;

			try
			{
				// If Deserialize throws, the stream is closed in the catch before the exception
				// is rethrown.
				fs			= new FileStream(sProjectHelpFile,FileMode.Open,FileAccess.Read);
				m_ProjectHelp = (PROJECT_HELP)xs.Deserialize(fs);
				fs.Close();
			}
			catch(Exception e)
			{
				m_ProjectHelp		= null;
				if(fs!=null) fs.Close();
				m_LastError = e;
				// "throw e" rethrows with the stack trace reset to this line.
				throw e;
			}
		}

		/// <summary>
		/// This structure creates a quick mapping for finding a controlname within a parent
		/// container. The quick mapping is achived by a sorted hash list and a array list.
		/// The array list includes all included controls. For access. The array list includes a quick
		/// mapping layer for specifying the parent container
		/// </summary>
		private void CreateInternalControlSearchStructure()
		{

			// Keyed by the last segment of the XML control name. For example, entries "okbutton"
			// in form A and "grp.okbutton" in form B share the key "okbutton", and each array
			// holds every such entry across all containers.
			m_SortedHelpControlList			= new SortedList();
			
			CHelpControl				HelpControl		= null;
			CHelpControlArray			HelpControlArray= null;
			int							iIndex			= 0;
			
			//iterate through all HELP objects
			foreach(ctHELP	HelpContainerEntry in m_ProjectHelp.HELP)
			{
				foreach(ctHELPCONTROL HelpControlEntry in HelpContainerEntry.CONTROL)
				{
					HelpControl = new CHelpControl(HelpControlEntry,HelpContainerEntry);
					//try to find control entry within level 1 list
					if((iIndex=m_SortedHelpControlList.IndexOfKey(HelpControl.ControlName))==-1)
					{
						HelpControlArray	= new CHelpControlArray();
					}
					else
					{
						HelpControlArray	= (CHelpControlArray)(m_SortedHelpControlList.GetByIndex(iIndex));
					}
					
					//put the control into the help control array (HelpControl is stored within sorted list, if there is a 
					//entry within the helpcontrolarray
					HelpControlArray.Add(HelpControl);
					
					//the help control array existed previously, so it does not need to be 
					//inserted into the sorted list.
					if(iIndex==-1)
						m_SortedHelpControlList.Add(HelpControl.ControlName, HelpControlArray);
				}
			}
		}


		/// <summary>
		/// Unhooks controls that got dynamic or click handlers; HelpProvider keywords stay
		/// attached.
		/// </summary>
		public void RemoveHelpSupportFromControls()
		{
			if(m_DynamicHelpControlList==null)
				return;

			foreach(Control ctr in m_DynamicHelpControlList)
				AddOrRemoveEvent(ctr,null, false);
			
			m_DynamicHelpControlList.Clear();
		}

		public string HelpName
		{
			get {return m_ProjectHelp.MainHelpFile;}
			set {m_ProjectHelp.MainHelpFile=value;}
		}

		/// <summary>
		/// Swaps the language both in the static help namespace and in the last dynamic page, so an
		/// open dynamic view follows the switch.
		/// </summary>
		public void SetNationalLanguage(string sLanguage)
		{
			string lastLanguage		= m_sNationalLanguage;
			m_sNationalLanguage		= sLanguage;

			if(m_HelpProvider!=null)
			{
				m_HelpProvider.HelpNamespace		= HelpFileWithExtension(m_sProjectHelpPath,
					m_ProjectHelp.MainHelpFile,
					m_sNationalLanguage,
					"chm",
					stTypeOfHelp.Static);
			}

			// lastHelpFile may be null before any page was shown; GetNewHelpFile then returns
			// null and nothing is pushed.
			string helpfilename				= GetNewHelpFile(lastHelpFile,lastLanguage,sLanguage);
			try{
				if(helpfilename!= null)
				{
					SetHelpPage(helpfilename);
					lastHelpFile				= helpfilename;
				}
			}
			catch(Exception e2)
			{
				e2.ToString();
			}
		}

		/// <summary>
		/// Builds "path\name.Static.lang" or "path\name.Dynamic.lang" without an extension, e.g.
		/// ("C:\h","main","EN",Static) gives "C:\h\main.Static.en". Name and language must be
		/// non-empty; a null path simply concatenates as empty.
		/// </summary>
		private static string GetHelpFile(string sHelpFilePath, string sHelpFileName, string sLanguage, stTypeOfHelp TypeOfHelp)
		{
			Exception ex							= null;

			if(sHelpFileName==null)
				sHelpFileName						= "";

			if(sHelpFileName.CompareTo("")==0)
			{
				ex									= new Exception("sHelpFileName must not be null or empty!");
				throw ex;
			}

			if(sLanguage==null)
				sLanguage							= "";

			if(sLanguage.CompareTo("")==0)
			{
				ex									= new Exception("sLanguage must not be null or empty!");
				throw ex;
			}

			string sFinalHelpFile					= sHelpFilePath+"\\"+sHelpFileName+".";
			switch(TypeOfHelp)
			{
				case stTypeOfHelp.Dynamic:
					sFinalHelpFile					+="Dynamic.";
					break;
				case stTypeOfHelp.Static:
					sFinalHelpFile					+="Static.";
					break;
				default:
					ex							= new Exception("This type of Help is not supported (just dynamic|static)");
					throw ex;
			}

			// The language is always lower-cased, so GetNewHelpFile must search for the
			// lower-cased form.
			sFinalHelpFile							+=sLanguage.ToLower();

			return sFinalHelpFile;
		}

		public static string HelpFile(string				sHelpFilePath, 
									  string				sHelpFileName, 
									  string				sLanguage,
									  stTypeOfHelp			TypeOfHelp)
		{						
			string sFinalHelpFile					= GetHelpFile(sHelpFilePath, sHelpFileName, sLanguage, TypeOfHelp);
			return sFinalHelpFile;
		}

		private static string HelpFileWithExtension(string				sHelpFilePath, 
									  string				sHelpFileName, 
									  string				sLanguage,
									  string				extension,
									  stTypeOfHelp			TypeOfHelp)
		{	
			string sFinalHelpFile					= GetHelpFile(sHelpFilePath, sHelpFileName, sLanguage, TypeOfHelp);
			// Falls back to "EN" when the file for the language is missing; the English file
			// itself is not checked, so a missing one still yields a path.
			if(!File.Exists(sFinalHelpFile+"." + extension))
			{
				//no help for language exists, choose EN
				sFinalHelpFile					= GetHelpFile(sHelpFilePath, sHelpFileName, "EN", TypeOfHelp);
			}
			// The extension is added after the language, e.g. "C:\h\main.Static.en.chm".
			return     sFinalHelpFile+"."+extension;
		}

		/// <summary>
		/// Replaces the first segment ".old." searching from the end with ".new.", e.g.
		/// "its:C:\h\main.Dynamic.de.chm::/p1.htm" with de to fr gives
		/// "...main.Dynamic.fr.chm::/p1.htm". Any failure, including a null input or the segment
		/// not found, returns null.
		/// </summary>
		private static string GetNewHelpFile(string helpfile, string lastLanguage, string language)
		{						
			try{
				int pos	= helpfile.LastIndexOf(string.Format(".{0}.",lastLanguage.ToLower()));
				// Skips the old language plus its two dots, so the remainder keeps everything from
				// the next character on.
				helpfile = string.Format("{0}.{1}.{2}",helpfile.Substring(0,pos),language.ToLower(),helpfile.Substring(pos+lastLanguage.Length+2));
			}
			catch
			{
				return null;
			}
			return     helpfile;
		}

		/// <summary>
		/// Looks up the CHelp registered in a service container, so callers need not hold the
		/// instance; a missing service is ignored.
		/// </summary>
		public static void AddHelpSupport(Control control, IServiceProvider provider)
		{
			if(control==null || provider==null) return;
			CHelp help = (CHelp)provider.GetService(typeof(CHelp));
			if(help!=null) help.AddHelpSupport(control);
		}
		public static void RemoveHelpSupport(Control control, IServiceProvider provider)
		{
			if(control==null || provider==null) return;
			CHelp help = (CHelp)provider.GetService(typeof(CHelp));
			if(help!=null) help.RemoveHelpSupport(control);
		}
		/// <summary>
		/// Matches only a direct child under its parent's name. ctrControl.Parent must not be null.
		/// </summary>
		public void AddHelpSupport(Control ctrControl)
		{
			ctHELPCONTROL				HelpControlEntry			= null;
			string						sHelpFile					= null;
			
			string ctlname											= ctrControl.Name;
			// A control with no parent throws here.
			string parentctlname									= ctrControl.Parent.Name;

			if(FindControlWithinXmlStruct(parentctlname,ctlname,null,out sHelpFile,out HelpControlEntry))
			{
				AddHelpEvent(ctrControl,sHelpFile, HelpControlEntry);
			}
		}
		public void RemoveHelpSupport(Control control)
		{
			AddOrRemoveEvent(control, null, false);
			if(m_DynamicHelpControlList!=null && m_DynamicHelpControlList.Contains(control))
				m_DynamicHelpControlList.Remove(control);
		}
		public void AddHelpSupport(CTreeNode treATreeNode)
		{
			ctHELPCONTROL				HelpControlEntry			= null;
			string						sHelpFile					= null;

			// Help is bound to the node's TreeView, not to the node; the node is resolved at event
			// time by AddOnInfo.
			string ctlname											= treATreeNode.TreeView.Name;
			string parentctlname									= treATreeNode.TreeView.Parent.Name;

			if(FindControlWithinXmlStruct(parentctlname,ctlname,null,out sHelpFile,out HelpControlEntry))
			{
				AddHelpEvent(treATreeNode.TreeView,sHelpFile, HelpControlEntry);
			}
		}

		/// <summary>
		/// Entry point for a whole form or container; its own name becomes the XML ControlContainer
		/// used for every lookup below.
		/// </summary>
		public void AddHelpSupport(object oControlContainer)
		{
			Control.ControlCollection	ctrCollection				= null;
			string						sContainerName				= null;
			CXMLHelpGenerator.GetControlContainerProperties(oControlContainer,out ctrCollection,out sContainerName);
			AddHelpSupport(oControlContainer,sContainerName,null);
		}

		/// <summary>
		/// Walks the tree of controls recursively, building dotted names relative to the main
		/// container, e.g. "panel1.okbutton". It returns true for a control with no child
		/// collection, where it has already tried the lookup itself, and false for a container,
		/// whose parent then tries the lookup with the plain child name.
		/// </summary>
		private bool AddHelpSupport(object	oControlContainer,
									string	sMainContainerName,
									string	sControlName)
		{
			ctHELPCONTROL				HelpControlEntry			= null;
			Control.ControlCollection	ctrCollection				= null;
			string						sContainerName				= null;
			string						sHelpFile					= null;
			CXMLHelpGenerator.GetControlContainerProperties(oControlContainer	,out ctrCollection,out sContainerName);
			
			//until no collection is found recursive search
			//stored in its containercontrol within xml
			if(ctrCollection==null)
			{
				if(sControlName==null)
				{
					sControlName			= ((Control)oControlContainer).Name;
				}
				else
				{
					sControlName			= sControlName+"."+((Control)oControlContainer).Name;
				}
				if(FindControlWithinXmlStruct(sMainContainerName,
					sControlName,null,out sHelpFile,out HelpControlEntry))
				{
					AddHelpEvent((Control)oControlContainer,sHelpFile, HelpControlEntry);
				}
				return true;
			}
			else
			{
				//found controls within current control. It is a  section, which
				//applies to a containing frame

				//search for controls within collections
				if(sControlName!=null)
				{
					if(FindControlWithinXmlStruct(sMainContainerName,
						sControlName+"."+((Control)oControlContainer).Name,null,out sHelpFile,out HelpControlEntry))
					{
						AddHelpEvent((Control)oControlContainer,sHelpFile, HelpControlEntry);
					}
				}
				
				//recursive search for child controls
				//Method is executed recursivly for all child controls, beginning by
				//the root control.
				string sConcatenatedContainerName			= null;
				foreach(Control ctrHelpControl in ctrCollection)
				{
					//get concanated collection information
					if(sContainerName.CompareTo(sMainContainerName)!=0)
					{
						if(sControlName==null)
						{
							sConcatenatedContainerName		= sContainerName;
						}
						else
						{
							sConcatenatedContainerName		= sControlName+"."+sContainerName;
						}
					}

					//if the element was not a container => try to find the control
					//and each nested entry
					if(!AddHelpSupport(ctrHelpControl,
						sMainContainerName, 
						sConcatenatedContainerName))
					{
						string tmp = sConcatenatedContainerName;
						
						if(tmp==null)
						{
							tmp = ctrHelpControl.Name;
						}
						else
						{
							tmp		= tmp+"."+ctrHelpControl.Name;
						}
						if(FindControlWithinXmlStruct(sMainContainerName,
							tmp,null,out sHelpFile,out HelpControlEntry))
						{
							AddHelpEvent(ctrHelpControl,sHelpFile, HelpControlEntry);
						}
					
					}
				
				}
				return false;
			}
		}

		/// <summary>
		/// Opens the CHM topic on click. Only a Button sender shows help; other control types fall
		/// through silently.
		/// </summary>
		private void OnClickEventHandler(System.Object sender, System.EventArgs e)
		{
			ctHELPCONTROL		HelpControlEntry	= null;
			string				sKeyword			= null;
			string				sCtrTypeName		= null;
			string				sHelpFile			= null;
			string				sHelpFileName		= null;
			Type				ctrType				= GetControlProperties(sender,out sCtrTypeName, out sKeyword);

			//if the sender is no known control; must never happen
			if(sCtrTypeName==null)
			{
				Exception ex	= new Exception("This type of control is not supported!");
				m_LastError	= ex;
				OnErrorOccured(null);
			}
					
			sHelpFile			= null;
			if(FindControlWithinContainer(sender,out sHelpFileName,out HelpControlEntry,e))
			{
				//Prepare&Show Help
				switch(this.m_TypeOfHelp)
				{
					case eTypeOfHelp.CHM:
                        sHelpFile			= HelpFileWithExtension(m_sProjectHelpPath, 
							 m_ProjectHelp.MainHelpFile,
							 m_sNationalLanguage,
							 "chm",
							 stTypeOfHelp.Static);

						// The keyword names the opened file without its folder, e.g.
						// "\name.Static.xx.chm", so the language fallback matches that file.
						string keyword = sHelpFile.Substring(sHelpFile.LastIndexOf('\\')) +"::/" + sHelpFileName + ".htm";

						if(HelpControlEntry.Bookmark!=null)
							keyword				+= "#"+HelpControlEntry.Bookmark;

                        
						if(ctrType==typeof(System.Windows.Forms.Button))
						{
							// The first call opens the help file and the second navigates to the
							// topic keyword.
							System.Windows.Forms.Help.ShowHelp(((Button)sender).Parent, sHelpFile);
							System.Windows.Forms.Help.ShowHelp(((Button)sender).Parent, sHelpFile,keyword);
						}
						break;
				}
			}
			else
			{
				Exception ex	= new Exception("The Help Entry could not be found => must never happen!");
				m_LastError	= ex;
				OnErrorOccured(null);
			}
		}

		//Handlers for treeview events
		private void TreeViewEventHandler(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			GotFocusEventHandler(sender, e);
		}
		private void MouseEventHandler_(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GotFocusEventHandler(sender, e);
		}

		/// <summary>
		/// Stores the page shown before entering, so MouseLeave can restore it.
		/// </summary>
		private void MouseEnterEventHandler(object sender, System.EventArgs e)
		{			
			m_LastBeforeMouseEnterSetPage	= m_LastSetPage;
			GotFocusEventHandler(sender, e);
		}
		private void MouseLeaveEventHandler(object sender, System.EventArgs e)
		{
			// When the stored page is null, SetHelpPage ignores it and the page stays.
			SetHelpPage(m_LastBeforeMouseEnterSetPage);
		}
		private void MouseHoverEventHandler(object sender, System.EventArgs e)
		{
			GotFocusEventHandler(sender, e);
		}

		/// <summary>
		/// Shared dynamic help path for all events. It builds either a loose HTML page
		/// "path\topic.Dynamic.xx.htm" or a "its:...Dynamic.xx.chm::/topic.htm" URL, then pushes
		/// it.
		/// </summary>
		private void GotFocusEventHandler(object sender, System.EventArgs e)
		{
			ctHELPCONTROL		HelpControlEntry			= null;
			string				sKeyword					= null;
			string				sCtrTypeName				= null;
			string				sHelpFile					= null;
			string				sHelpFileName				= null;
			bool				bFound						= false;
			string				HelpPage					= null;

			//must never be executed, when dynamic help is not enabled
			if(!DynamicHelpActiveEnabled)
				return;

			//determine type of control
			GetControlProperties(sender,out sCtrTypeName, out sKeyword);

			//if the sender is no known control; must never happen
			if(sCtrTypeName==null)
			{
				Exception ex	= new Exception("This type of control is not supported (sender:'"+sender.ToString()+"')!");
				m_LastError	= ex;
				OnErrorOccured(null);
			}
					
			sHelpFile			= null;
			
			bFound				= FindControlWithinContainer(sender,out sHelpFileName,out HelpControlEntry,e);

			//if control was found set helppage
			if(bFound)
			{
				switch(m_TypeOfHelp)
				{
					case eTypeOfHelp.HTMLHelp:
						HelpPage			= HelpFileWithExtension(m_sProjectHelpPath, 
							sHelpFileName,
							m_sNationalLanguage,
							"htm",
							stTypeOfHelp.Dynamic);
						
						break;
					case eTypeOfHelp.CHM:
						// The "its:" prefix forms an InfoTech protocol URL into the compiled help
						// file.
						HelpPage			= "its:"+HelpFileWithExtension(
							m_sProjectHelpPath,
							m_ProjectHelp.MainHelpFile,
							m_sNationalLanguage,
							"chm",
							stTypeOfHelp.Dynamic) +"::/" + sHelpFileName + ".htm";
						break;
				}

				if(HelpPage!=null)
				{
					if(HelpControlEntry.Bookmark!=null)
					{
						HelpPage							+="#"+HelpControlEntry.Bookmark;
					}
					// Stored with any bookmark so that SetNationalLanguage can rewrite it later.
					lastHelpFile							= HelpPage;
					SetHelpPage(HelpPage);
				}
			}
			else
			{
				Exception ex	= new Exception("The Help Entry for '"+sCtrTypeName+"' could not be found => must never happen!");
				m_LastError	= ex;
				OnErrorOccured(null);
			}
		}

		

		//find sHelpFileName and the helpcontrolEntry of control within container of Help Structure (for example within Web-Container)
		private bool FindControlWithinContainer(	object oControlToSearchFor, 
													out string HelpFile,
													out ctHELPCONTROL HelpControlEntry, 
													System.EventArgs e)
		{
			HelpFile			= null;
			HelpControlEntry	= null; 
			int iIndex				= 0;
			string sControlName		= null;
			string sParentControlName		= null;
			object element			= null;
			//get control properties
			Type SenderType = GetControlProperties(oControlToSearchFor,out sControlName, out sParentControlName);

			if(sControlName==null)
				return false;
			//find control within XML structure
			else if((iIndex=m_SortedHelpControlList.IndexOfKey(sControlName))==-1)
			{
				return false;
			}
			else
			{
				CHelpControlArray CHelpControlArray	= (CHelpControlArray)(m_SortedHelpControlList.GetByIndex(iIndex));
	      		element = oControlToSearchFor;
				string completectlname = "";
				bool found	= false;
				// Builds the full parent path from the top down, e.g. Form1 > panel1 > button
				// gives "Form1.panel1."; the control's own name is not included.
				while(!found)
				{
					element = ((Control)element).Parent;
					if(element==null)
						found = true;
					else
					{
						completectlname = ((Control)element).Name + "."+completectlname;
					}
				}
				completectlname = completectlname.TrimEnd(new char[] {'.'});
				
				

				//iterate through all list entries containing the desired controlname
				foreach(CHelpControl element2 in CHelpControlArray.HelpControlArrayList)
				{
					// A suffix match on whole path segments, so "panel1" does not match a path
					// ending in "xpanel1". The first match in XML order wins.
					if(element2.ControlName.CompareTo(sControlName)==0 && (completectlname==element2.ParentContainerControl || completectlname.EndsWith("."+element2.ParentContainerControl)))
					{
						HelpFile							= element2.HelpFile;
						HelpControlEntry					= element2.HelpControl;

						//in case of treeview there is a check for the determining of the treenode
						//if an addon information within the help info is contained and the corresponding
						//treenode class has a property 'Name' it is evaluated
						//if the properties don't match => subsequent controls are analyzed until match is found
						//if none match then not found is returned
						if(typeof(TreeView).IsAssignableFrom(SenderType))
						{
							//event by mouse => node under the mouse, otherwise the selected node
							TreeNode treenode		= ((TreeView)oControlToSearchFor).SelectedNode;
							// A mouse event picks the node under the cursor; other events use the
							// selected node.
							if(e.GetType()==typeof(MouseEventArgs))
							{
								treenode			= ((TreeView)oControlToSearchFor).GetNodeAt((e as MouseEventArgs).X,(e as MouseEventArgs).Y);
							}

							if(treenode!=null)
							{
								Type treenodetype	= treenode.GetType();
								PropertyInfo info	= treenodetype.GetProperty("Name");
								string name			= "";
								if(info!=null)
								{
									MethodInfo minfo	= info.GetGetMethod();
									name				= (string)minfo.Invoke(treenode,null);
								}

								//Search addon info =>important for Tree View Help Looking at Treenode
								if(HelpControlEntry.AddOnInfo!=null)
								{
									if(HelpControlEntry.AddOnInfo.CompareTo(name)==0)
										return true;
								}
							}

							
							else return true;
						}
						else
						//not treeview
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		//finds a controlname within the xml docs structure and returns pointer to the correct ctHELPCONTROL
		//structure for providing access for requestor
		private bool FindControlWithinXmlStruct(string				sContainerName, 
												string				sControlName, 
												string				sAddOnInfo, 
												out string			HelpFile,
												out ctHELPCONTROL	HelpControlEntry)
		{
			HelpControlEntry		= null;
			HelpFile				= null;

			//iterate through all HELP objects
			foreach(ctHELP HelpContainerEntry in m_ProjectHelp.HELP)
			{
				// Throws when a HELP block has a null ControlContainer.
				if(HelpContainerEntry.ControlContainer.CompareTo(sContainerName)==0)
				{
					foreach(ctHELPCONTROL HelpControlEntry2 in HelpContainerEntry.CONTROL)
					{
						if(HelpControlEntry2.ControlName.CompareTo(sControlName)==0)
						{
							if(sAddOnInfo!=null)
							{
								if(sAddOnInfo.CompareTo(HelpControlEntry2.AddOnInfo)==0)
								{
									HelpFile				= HelpContainerEntry.HelpFile;
									HelpControlEntry		= HelpControlEntry2;
									return true;
								}
							}
							else
							{
								HelpFile				= HelpContainerEntry.HelpFile;
								HelpControlEntry		= HelpControlEntry2;
								return true;
							}
						}
					}
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Deduplicates: the same page twice in a row does not call the delegate. Null is ignored.
		/// </summary>
		private void SetHelpPage(string HelpPage)
		{
			if(HelpPage==null)
				return;

			// CompareTo(null) returns positive for a non-null string, so the first page always
			// passes.
			if(HelpPage.CompareTo(m_LastSetPage)!=0)
			{
				m_LastSetPage= HelpPage;
				if(m_HelpDelegate!=null)
				{
					Type type		= m_HelpDelegate.GetType();
					MethodInfo info	= type.GetMethod("Invoke");
					object[] param = new object[1]{HelpPage};
					// Late-bound call; exceptions from the callback arrive wrapped in
					// TargetInvocationException.
					info.Invoke(m_HelpDelegate, param);
				}
				else
				{
					Exception ex	= new Exception("The delegate must not be null!");
					m_LastError	= ex;
					OnErrorOccured(null);
				}
			}
		}

		private object GetProperty(object Object, string Property, Type TypeOfProperty)
		{
			object ret				= null;
			
			try
			{
				// A missing property, a type mismatch or a getter that throws all give null.
				System.Reflection.PropertyInfo PropInfo = Object.GetType().GetProperty(Property,TypeOfProperty);
				if(PropInfo!=(PropertyInfo)null)
				{
					//get out sControlName
					if(PropInfo.CanRead)
					{
						ret				= PropInfo.GetValue(Object,null);
					}

				}
			}
			catch(Exception e)
			{
				e.ToString();
				ret				= null;
			}
			return ret;
		}

		/// <summary>
		/// Resolves a name and parent name for a Control, a ToolBar button under the cursor, or any
		/// object with a string Name property. Returns the sender type, or null when no name is
		/// available.
		/// </summary>
		private Type GetControlProperties(object oControl, out string sControlName, out string sControlParentName)
		{
			sControlName					= null;
			sControlParentName				= null;
			//null control
			if(oControl==null)
				return null;
			
			//native support (toolbar)
			if(oControl is ToolBar)
			{
				ToolBar tb					= (ToolBar)oControl;
				sControlName				= tb.Name;

				if(tb.Parent!=null)
					sControlParentName		= tb.Parent.Name;

				//=>toolbar support
				System.Drawing.Point pt		= tb.PointToClient(Cursor.Position);

				ToolBarButton tBtn			= null;
				bool found					= false;
				for(int i=0;i<tb.Buttons.Count && !found; i++)
				{
					tBtn					= tb.Buttons[i];
					System.Drawing.Rectangle r				= tBtn.Rectangle;
					// A 4-pixel margin also counts hits just outside the button edges.
					r.Inflate(4,4);
					if(r.Contains(pt))
					{
						found				= true;
						sControlName		= (string)GetProperty(tBtn,"Name",typeof(string));

						//if button has no name, then return toolbarname
						if(sControlName==null)
							sControlName	= tb.Name;
						
					}
				}
			}

			//if standard control
			else if(oControl is Control)
			{
				sControlName				= ((Control)oControl).Name;

				if(((Control)oControl).Parent!=null)
					sControlParentName		= ((Control)oControl).Parent.Name;
			}

			//a property
			else
			{
				sControlName				= (string)GetProperty(oControl,"Name",typeof(string));
				if(sControlName==null)
				{
					sControlName			= null;
					sControlParentName		= null;
					return null;
				}
				sControlParentName			= null;
				Object ctrParent			= GetProperty(oControl,"Parent",typeof(object));
				if(ctrParent!=null)
				{
					sControlParentName		= (string)GetProperty(ctrParent,"Name",typeof(string));
				}
			}


			if(oControl==null)
				return null;
		
			//return class type
			return oControl.GetType();
		}

		/// <summary>
		/// The remove path unhooks every handler unconditionally; removing one that is not attached
		/// is a no-op for .NET events. The add path hooks only the events listed in the entry and
		/// returns whether any was hooked.
		/// </summary>
		private bool AddOrRemoveEvent(	Control			ctrHelpControl,
										ctHELPCONTROL	HelpControlEntry,
										bool			bAdd)
		{
			bool			bRegisterEventHandler			= false;

			if(!bAdd)
			{
				if(ctrHelpControl is System.Windows.Forms.Form)
				{
					((Form)ctrHelpControl).Activated	-= new System.EventHandler(this.GotFocusEventHandler);
				}
				if(ctrHelpControl is System.Windows.Forms.TreeView)
				{
					((TreeView)ctrHelpControl).MouseDown	-= new MouseEventHandler(this.MouseEventHandler_);
					((TreeView)ctrHelpControl).AfterSelect	-= new TreeViewEventHandler(this.TreeViewEventHandler);
				}
				ctrHelpControl.GotFocus				-= new System.EventHandler(this.GotFocusEventHandler);
				ctrHelpControl.MouseDown			-= new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
				ctrHelpControl.MouseEnter			-= new System.EventHandler(this.MouseEnterEventHandler);
				ctrHelpControl.MouseLeave			-= new System.EventHandler(this.MouseLeaveEventHandler);
				ctrHelpControl.MouseHover			-= new System.EventHandler(this.MouseHoverEventHandler);
				ctrHelpControl.MouseUp				-= new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
				ctrHelpControl.Click				-= new System.EventHandler(this.OnClickEventHandler);
			}
			else
			{
				// Throws when DynamicHelpEvent is null; AddHelpEvent calls this only when it is
				// non-null.
				if(HelpControlEntry.DynamicHelpEvent.Length!=0)
				{
					for(int i=0; i<HelpControlEntry.DynamicHelpEvent.Length; i++)
					{
						try
						{
							//evaluate help event => add possible events
							switch(HelpControlEntry.DynamicHelpEvent[i].Event)
							{
								case stHelpEvent.Activated:
									if(ctrHelpControl is System.Windows.Forms.Form)
									{
										bRegisterEventHandler =true;												
										((Form)ctrHelpControl).Activated +=
											new System.EventHandler(this.GotFocusEventHandler);
									}
							
									break;
								case stHelpEvent.AfterSelect:
									if(ctrHelpControl is System.Windows.Forms.TreeView)
									{
										bRegisterEventHandler =true;												
										((TreeView)ctrHelpControl).AfterSelect +=
											new TreeViewEventHandler(this.TreeViewEventHandler);
									}
									break;
								case stHelpEvent.GotFocus:
									bRegisterEventHandler =true;
									ctrHelpControl.GotFocus +=
										new System.EventHandler(this.GotFocusEventHandler);
									break;
								case stHelpEvent.MouseDown:
									bRegisterEventHandler =true;
									ctrHelpControl.MouseDown +=
										new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
									break;
								case stHelpEvent.MouseEnterLeave:
									bRegisterEventHandler =true;
									ctrHelpControl.MouseEnter +=
										new System.EventHandler(this.MouseEnterEventHandler);
									ctrHelpControl.MouseLeave +=
										new System.EventHandler(this.MouseLeaveEventHandler);
									break;
								case stHelpEvent.MouseHover:	
									bRegisterEventHandler =true;
									ctrHelpControl.MouseHover +=
										new System.EventHandler(this.MouseHoverEventHandler);
									break;
								case stHelpEvent.MouseUp:
									bRegisterEventHandler =true;
									ctrHelpControl.MouseUp +=
										new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
									break;
							}
						}
						catch
						{
						}
					}
				}
			}
			return bRegisterEventHandler;
		}

		/// <summary>
		/// Attaches the help kinds an entry asks for. Dynamic first unhooks earlier handlers so a
		/// repeat call does not stack them. Static points the shared HelpProvider at the current
		/// language CHM. OnClick adds a click handler.
		/// </summary>
		private void AddHelpEvent(Control			ctrHelpControl,
							      string			sHelpFile,
								  ctHELPCONTROL		HelpControlEntry)
		{
			bool			bRegisterEventHandler			= false;

			if(m_DynamicHelpControlList==null)
				m_DynamicHelpControlList	= new ArrayList();

			if((HelpControlEntry.TypeOfHelp==stTypeOfHelp.Dynamic) ||
				(HelpControlEntry.TypeOfHelp==stTypeOfHelp.StaticDynamic))
			{
				//remove previously added items
				try
				{
					// Without an event list, the defaults are AfterSelect for a TreeView plus
					// GotFocus and MouseDown.
					if(HelpControlEntry.DynamicHelpEvent==null)
					{ 
						if(ctrHelpControl is System.Windows.Forms.TreeView)
						{
							((TreeView)ctrHelpControl).AfterSelect	-= new TreeViewEventHandler(this.TreeViewEventHandler);
						}
						ctrHelpControl.GotFocus					-= new System.EventHandler(this.GotFocusEventHandler);
						ctrHelpControl.MouseDown				-= new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
					}
					else
					{
						AddOrRemoveEvent(ctrHelpControl,HelpControlEntry,false);
					}
				}
				catch(Exception e)
				{
					e.ToString();
				}


				//register Event Handler
				if(HelpControlEntry.DynamicHelpEvent==null)
				{
					if(ctrHelpControl is System.Windows.Forms.TreeView)
					{
						((TreeView)ctrHelpControl).AfterSelect		+= new TreeViewEventHandler(this.TreeViewEventHandler);
					}
					ctrHelpControl.GotFocus				+= new System.EventHandler(this.GotFocusEventHandler);
					ctrHelpControl.MouseDown			+= new System.Windows.Forms.MouseEventHandler(this.MouseEventHandler_);
					bRegisterEventHandler				= true;
				}
				else
				{
					bRegisterEventHandler				= AddOrRemoveEvent(ctrHelpControl,HelpControlEntry,true);
				}
			}

			if((HelpControlEntry.TypeOfHelp==stTypeOfHelp.Static) ||
				(HelpControlEntry.TypeOfHelp==stTypeOfHelp.StaticDynamic))
			{
				if(m_HelpProvider==null) 
				{
					m_HelpProvider						= new System.Windows.Forms.HelpProvider();
					// A single HelpProvider is shared, so each call resets the namespace for all
					// controls to the current language.
					m_HelpProvider.HelpNamespace		= HelpFileWithExtension(m_sProjectHelpPath, 
						m_ProjectHelp.MainHelpFile,
						m_sNationalLanguage,
						"chm",
						stTypeOfHelp.Static);
				}
				else
				{
					m_HelpProvider.HelpNamespace		= HelpFileWithExtension(m_sProjectHelpPath, 
						m_ProjectHelp.MainHelpFile,
						m_sNationalLanguage,
						"chm",
						stTypeOfHelp.Static);
				}
			
				// sHelpFile is the HELP block's file; every control in one block opens the same
				// topic and differs only by bookmark.
				string kw							= sHelpFile+".htm";
				if(HelpControlEntry.Bookmark!=null)
					kw								+= "#"+HelpControlEntry.Bookmark;

				
				m_HelpProvider.SetHelpKeyword(ctrHelpControl,kw);
				m_HelpProvider.SetShowHelp(ctrHelpControl,true);

				// Topic is set for every value, since the keyword names a topic page.
				m_HelpProvider.SetHelpNavigator(ctrHelpControl,System.Windows.Forms.HelpNavigator.Topic);
				switch(HelpControlEntry.HelpNavigator)
				{
					case stHelpNavigator.AssociateIndex:
						break;
					case stHelpNavigator.Find:
						break;
					case stHelpNavigator.ForwardBackwardMenu:
						break;
					case stHelpNavigator.OtherMenu:
						break;
					case stHelpNavigator.TableOfContentsMenu:
						break;
					case stHelpNavigator.Topic:
						break;

					case stHelpNavigator.NoNavigator:
						break;


					default:
						m_HelpProvider.SetHelpNavigator(ctrHelpControl,System.Windows.Forms.HelpNavigator.Topic);
						break;
				}
			}

			//add simple onclick handler for e.g. offline help
			if(HelpControlEntry.TypeOfHelp==stTypeOfHelp.OnClick)
			{
					// Unhooked first so repeated calls do not stack; listed so it can be removed.
					ctrHelpControl.Click					-= new System.EventHandler(this.OnClickEventHandler);
					ctrHelpControl.Click					+= new System.EventHandler(this.OnClickEventHandler);
					bRegisterEventHandler					= true;
			}

			//add control to dynamic help control list for being able to remove the support
			if(bRegisterEventHandler)
			{
				m_DynamicHelpControlList.Add(ctrHelpControl);
			}
		}
		
		#region Objects
		/// <summary>
		/// Unhooks the dynamic and click handlers; static keywords set on controls remain until the
		/// provider is disposed.
		/// </summary>
		public void Dispose()
		{
			RemoveHelpSupportFromControls();
			if(m_HelpProvider!=null) m_HelpProvider.Dispose();
		}
		#endregion

		#region Exceptions
		//return value in case of unexpected class behaviour

		public Exception GetLastError()
		{
			return m_LastError;
	}
		#endregion

		#region Helper Class For HelpEvent
		static public bool DynamicHelpActiveEnabled
		{
			get{ return m_bDynamicHelpEnabled; }
			set{ m_bDynamicHelpEnabled = value;}
		}
		#endregion

		#region Helper Class For HelpSupport
		//implements an HelpArray containing all help controls
		//sharing the same control name
		private class CHelpControlArray
		{
			//helpcontrolentries
			public	ArrayList				HelpControlArrayList			= null;

			public CHelpControlArray()
			{
				HelpControlArrayList		= new ArrayList();
			}
			public void Add(CHelpControl HelpControl)
			{
				HelpControlArrayList.Add(HelpControl);
			}
		}

		//Control control
		//control parent tree, including level
		//helpfile
		private class CHelpControl
		{
			protected ctHELPCONTROL			m_HelpControl			= null;
			protected ctHELP				m_HelpContainer			= null;

			public string					ParentContainerControl
			{
				get { return m_sParentContainerControl; }
			}

			/// <summary>
			/// Counts the segments of the parent path, e.g. "Form1.panel1" gives 2. Throws when the
			/// path is null.
			/// </summary>
			public int						ParentDepth
			{
				//get null => one parent node is treated as an existing node
				get 
				{ 
					int i	= 1;
					int j	= -1;
					do
					{
						j = m_sParentContainerControl.IndexOf(".",j+1);
						if(j!=-1)
							i++;
					} while(j!=-1);

					return i; 
				}
			}

			public ctHELPCONTROL			HelpControl
			{
				get { return m_HelpControl; }
			}

			public string					HelpFile
			{
				get { return m_HelpContainer.HelpFile; }
			}

			public string					ControlName
			{
				get { return m_sControlName; }
			}

			protected string				m_sParentContainerControl		= null;
			protected string				m_sControlName					= null;

			/// <summary>
			/// Splits at the last dot: "grp.sub.ok" in container "Form1" gives name "ok" and parent
			/// "Form1.grp.sub".
			/// </summary>
			public CHelpControl(ctHELPCONTROL	HelpControl, ctHELP HelpContainer)
			{
				int FirstDot			= HelpControl.ControlName.LastIndexOf(".");
				
				//like okbutton or cancelbutton => FirstDot =-1
				if(FirstDot==-1)
				{
					m_sControlName				= HelpControl.ControlName;
					//prepended parent container
					m_sParentContainerControl	= HelpContainer.ControlContainer;
				}

				//like bla1.bla2.okbutton => control is okbutton; parent is container.bla1.bla2
				else
				{
					m_sControlName				= HelpControl.ControlName.Substring(FirstDot+1);
					m_sParentContainerControl	= HelpContainer.ControlContainer+"."+HelpControl.ControlName.Substring(0,FirstDot);
				}

				m_HelpControl					= HelpControl;
				m_HelpContainer					= HelpContainer;
			}
		}

		#endregion

		#region Help Delegate
		public delegate void DelegateSetDynamicHelpPage(string sHelpPage);
		#endregion

		#region Type of Handler
		public enum eTypeOfHelp
		{
			//help pages as html files
			HTMLHelp,
		
			//context sensitive help within a compiled help file
			CHM,
		}
		#endregion
	}
}
