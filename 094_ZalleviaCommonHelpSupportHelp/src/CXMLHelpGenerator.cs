using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

//////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// CXMLHelpGenerator class
/// </summary>
///-----------------------------------------------------------------------------------------------
/// <remarks>
/// Generate and write the XML Help Structure to file.
/// </remarks>
///-----------------------------------------------------------------------------------------------
namespace Zallevia.Common.HelpSupport.Help
{
    public class CXMLHelpGenerator
    {
        private PROJECT_HELP m_ProjectHelp     = null;    ///< Project help structure
        private ArrayList    m_HelpList        = null;    ///< Arraylist of Help Structure
        private ctHELP       m_CurrentHelp     = null;    ///< Current Help Structure
        private int          m_HelpControlIndex= 0;       ///< Index to Help control list

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        public CXMLHelpGenerator()
        {
            // A new generator starts with an empty list and a placeholder main help file name that
            // authors replace in the written XML.
            m_ProjectHelp = new PROJECT_HELP();
            m_ProjectHelp.MainHelpFile = "[YOUR *.CHM HELP FILE NAME]";
            m_HelpList     = new ArrayList();                           // Create new Arraylist
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Get the Control.ControlCollection and the Control ID as string
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="oControl">Control to inspect</param>
        /// <param name="ctrCollection">Control.Collection</param>
        /// <param name="sControlName">ControlID</param>
        ///-------------------------------------------------------------------------------------------
        /// <returns>void</returns>  
        ///-------------------------------------------------------------------------------------------
        public static void GetControlContainerProperties(object oControl, out Control.ControlCollection ctrCollection, out string sControlName)
        {
            Exception oEx = null;   // Create Exception object

            // Both out parameters must be assigned on every path, including the throw.
            ctrCollection = null;   // Init
            sControlName  = null;

            // oControl shout not be null!
            if (oControl == null)
            {
                // A null argument is rejected with an exception rather than returning null
                // outputs. Callers never pass null on the recursion path, because they only pass
                // items taken from a control collection.
                oEx = new Exception("The oControl MUST not be null!"); // Create exception
                throw (oEx);    // Throw exception
            }

            // Form derives from ContainerControl, and both derive from ScrollableControl and
            // Control. Only the first matching branch runs, so the order of these tests decides
            // which cast is used.
            if (oControl is System.Windows.Forms.Form)  // Special control container
            {
                ctrCollection = ((Form)oControl).Controls;
                sControlName  = ((Form)oControl).Name;
            }
            else if (oControl is System.Windows.Forms.ContainerControl)    // Special control container
            {
                ctrCollection = ((ContainerControl)oControl).Controls;
                sControlName  = ((ContainerControl)oControl).Name;
            }
            else if (oControl is System.Windows.Forms.Panel)    // Special control container
            {
                ctrCollection = ((Panel)oControl).Controls;
                sControlName  = ((Panel)oControl).Name;
            }
            else if (oControl is System.Windows.Forms.Control)  // Common control container
            {
                ctrCollection = ((System.Windows.Forms.Control)oControl).Controls;
                sControlName  = ((Control)oControl).Name;
            }
            else if (oControl is System.Windows.Forms.ScrollableControl)  // Common scrollable container
            {
                ctrCollection = ((System.Windows.Forms.ScrollableControl)oControl).Controls;
                sControlName  = ((System.Windows.Forms.ScrollableControl)oControl).Name;
            }
            else if (oControl is System.Windows.Forms.UserControl)  // Special usercontrol container
            {
                ctrCollection = ((UserControl)oControl).Controls;
                sControlName  = ((UserControl)oControl).Name;
            }
            else
            {
                ctrCollection = null;
                sControlName  = null;
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Write the Xml-Help structure to xml file.
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="XmlHelpFile">Path of the XML help file.</param>
        ///-------------------------------------------------------------------------------------------
        /// <returns>void</returns>
        ///-------------------------------------------------------------------------------------------
        public void WriteXmlHelpStructToFile(string XmlHelpFile)
        {
            // Copy ArrayList into the project help
            m_ProjectHelp.HELP = (ctHELP[])m_HelpList.ToArray(typeof(ctHELP));

            XmlTextWriter           oWriter     = null;                                 // Create XmlTextWriter
            // PROJECT_HELPSerializer is used in place of constructing an XmlSerializer from the
            // type at run time.
            XmlSerializer           oSerializer = new PROJECT_HELPSerializer();   // Create new XmlSerializer with the in generated XmlSerializer class

            try
            {
                // Create Writer
                oWriter = new XmlTextWriter(XmlHelpFile, System.Text.Encoding.UTF8);
                oWriter.Formatting = Formatting.Indented;                  // Formatting
                oSerializer.Serialize(oWriter, m_ProjectHelp);
            }
            finally
            {
                // The writer is null if the file could not be opened. Otherwise it is closed even
                // when serialization throws, so the file handle is always released.
                if (oWriter != null)    // Close XmlWriter
                    oWriter.Close();

                oSerializer = null;     // Clear Serializer
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Create the help structure from a form or other control collection.
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="ControlContainer">Form or other controlcollection</param>
        /// <returns>void</returns>
        ///-------------------------------------------------------------------------------------------
        public void GenerateXmlStruct(object ControlContainer)
        {
            // Clearing makes each generation start fresh. Calling AddToXmlStruct directly instead
            // appends another container entry to the existing list.
            m_HelpList.Clear();                 // Clear Arraylist
            AddToXmlStruct(ControlContainer);   // Create the XmlStructur
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Add a form or other control collection to the help structure.
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="ControlContainer">Form or other controlcollection</param>
        ///-------------------------------------------------------------------------------------------
        /// <returns>void</returns>
        ///-------------------------------------------------------------------------------------------
        public void AddToXmlStruct(object ControlContainer)
        {
            Control.ControlCollection ctrCollection = null; // Control colsection
            string  sControlName = "";

            GetControlContainerProperties(ControlContainer, out ctrCollection, out sControlName);

            // nothing to add
            if (ctrCollection == null)  // Nothing to write
                return;

            // m_CurrentHelp and m_HelpControlIndex are shared state for the recursive walk that
            // follows. They are replaced here, so one container must be finished before the next
            // is added.
            m_CurrentHelp = new ctHELP();               // Create a new CurrentHelp
            m_HelpList.Add(m_CurrentHelp);              // Add a new form object
        
            m_CurrentHelp.ControlContainer = sControlName; // Set container name
            // Each container gets a placeholder HTML file name that authors fill in later.
            m_CurrentHelp.HelpFile         = "[YOUR .HTML HELP FILE]";                // Set filename
            // The array is sized to every descendant at any depth, not just the direct children.
            // GenerateXmlControlStruct then fills exactly one slot per descendant, in the same
            // traversal, so both walks must visit the same controls or the index runs past the end
            // or leaves null slots.
            m_CurrentHelp.CONTROL          = new ctHELPCONTROL[GetControlCount(ControlContainer)];  // Create control array
            m_HelpControlIndex = 0;                     // Init index

            GenerateXmlControlStruct(ControlContainer, null);  
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Set HelpControl properties
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="HelpControl">Help control to modify</param>
        /// <param name="ControlNamePrefix">prefix path string for the control name</param>
        /// <param name="Control">Control to map</param>
        ///-------------------------------------------------------------------------------------------
        /// <returns>void</returns>
        ///-------------------------------------------------------------------------------------------
        private void SetHelpControlProperties(ctHELPCONTROL HelpControl, string ControlNamePrefix, object Control)
        {
            Control.ControlCollection   ctrColection = null;
            string                      ctrName      = "";
            string                      CtrlType     = null;

            GetControlContainerProperties(Control, out ctrColection, out ctrName);

            // A null prefix marks a direct child of the root container, whose name is used as is.
            if (ControlNamePrefix != null) // Do we have a prefix
                HelpControl.ControlName = ControlNamePrefix + "." + ctrName;
            else
                HelpControl.ControlName = ctrName; // Set the Control name

            // Create the Type of the control
            CtrlType = Control.GetType().ToString();

                // Only the short type name after the last dot is kept. Example:
                // System.Windows.Forms.Button named btnOk gives the bookmark "Button_btnOk". If
                // there is no dot, LastIndexOf returns -1 and nothing is removed.
                CtrlType = CtrlType.Remove(0, CtrlType.LastIndexOf(".") + 1);

            // Every mapped entry starts as new, static-and-dynamic help and opens a topic. Authors
            // adjust these values in the generated file.
            HelpControl.TypeOfHelp    = stTypeOfHelp.StaticDynamic; // Init
            HelpControl.HelpNavigator = stHelpNavigator.Topic;      // Navigate to Topics
            HelpControl.Bookmark      = CtrlType + "_" + ctrName;   // Create the Bookmarke
            HelpControl.Status        = stHelpStatus.New;           // Help defination status

            // Is it a tree view control
            if (Control is System.Windows.Forms.TreeView)
            {
                // A tree view gets a node placeholder in its bookmark, e.g.
                // "TreeView_tvMain_[TreeNode]", plus a third event for node selection.
                HelpControl.Bookmark   += "_[TreeNode]";
                HelpControl.AddOnInfo   = "[NameOfTheTreeNode]";

                // Add more events
                HelpControl.DynamicHelpEvent = new ctHELPCONTROLDynamicHelpEvent[3];

                // Selected item is added
                HelpControl.DynamicHelpEvent[2] = new ctHELPCONTROLDynamicHelpEvent();  // Create Dynamic Help Event
                // Slot 2 exists only in the three-element tree view array. Slots 0 and 1 are
                // filled below for every control.
                HelpControl.DynamicHelpEvent[2].Event = stHelpEvent.AfterSelect;        // Set Event
            }
            else
                HelpControl.DynamicHelpEvent = new ctHELPCONTROLDynamicHelpEvent[2];

            // Now add the standard events
            // Only those are not static
            HelpControl.DynamicHelpEvent[0]       = new ctHELPCONTROLDynamicHelpEvent();  // Create Dynamic Help Event
            // Every control gets focus and mouse-down as dynamic help triggers, in this fixed slot
            // order.
            HelpControl.DynamicHelpEvent[0].Event = stHelpEvent.GotFocus;                 // Set Event

            HelpControl.DynamicHelpEvent[1]       = new ctHELPCONTROLDynamicHelpEvent();  // Create Dynamic Help Event
            HelpControl.DynamicHelpEvent[1].Event = stHelpEvent.MouseDown;                // Set Event
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Generate the XmlHelp structure from a form or other control collection.
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="ControlContainer">Form or other controlcollection</param>
        /// <param name="ControlNamePrefix">prefix path string for the control names</param>
        ///-------------------------------------------------------------------------------------------
        /// <returns>void</returns>
        ///-------------------------------------------------------------------------------------------
        private void GenerateXmlControlStruct(object ControlContainer, string ControlNamePrefix)
        {
            Control.ControlCollection   ctrCollection = null; // Help control 
            ctHELPCONTROL               TempElement   = null;
            string                      ctrName       = "";

            GetControlContainerProperties(ControlContainer, out ctrCollection, out ctrName);

            // Just look for controls
            if (ctrCollection == null)  // Nothing to write
                return;

            // Each child is recorded and then descended into. Leaf controls return early from the
            // recursive call because their collection is empty.
            foreach (object ctr in ctrCollection)
            {
                Control.ControlCollection   _ctrCollection = null;                      // Help control 
                string                      _ctrName       = "";

                // Get properties of the public control
                GetControlContainerProperties(ctr, out _ctrCollection, out _ctrName);

                m_CurrentHelp.CONTROL[m_HelpControlIndex] = new ctHELPCONTROL(); // Create a new control element
                TempElement = m_CurrentHelp.CONTROL[m_HelpControlIndex];          // Set reference

                // Set the Help control properties
                SetHelpControlProperties(TempElement, ControlNamePrefix, ctr);

                // Just count up controls
                m_HelpControlIndex++;

                // Child names carry the full path below the root container. Example: button1
                // inside panel1 becomes "panel1.button1". The root container's own name is never
                // part of the path.
                if (ControlNamePrefix != null) // Do we have a prefix
                    GenerateXmlControlStruct(ctr, ControlNamePrefix + "." + _ctrName);
                else
                    GenerateXmlControlStruct(ctr, _ctrName);    // To the next
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Get the number of contained controls.
        /// </summary>
        ///-------------------------------------------------------------------------------------------
        /// <param name="ControlContainer">Form or other controlcollection</param>
        /// <returns>Number if controls</returns>
        ///-------------------------------------------------------------------------------------------
        private int GetControlCount(object ControlContainer)
        {
            Control.ControlCollection ctrCollection = null; // Help control 
            string ctrName = "";
            int    iCount  = 0;

            GetControlContainerProperties(ControlContainer, out ctrCollection, out ctrName);

            // Just look for controls
            if (ctrCollection == null)  // Nothing to write
                return (iCount);

            // Direct children are counted here. The loop below adds each child's own descendants,
            // so a control with no children contributes 0.
            iCount += ctrCollection.Count;

            foreach (object ctr in ctrCollection)
            {
                // This count must match the number of slots GenerateXmlControlStruct fills.
                // Example: a form holding panel1 (with button1 and button2) and label1 gives 2
                // direct children + 2 grandchildren = 4.
                iCount += GetControlCount(ctr); // Get count from next
            }

            return (iCount);
        }
    }
}
