/*
 * Builds the fixed contents of an array-type variable nested inside
 * EXCMVarsT.CmmoBaseT.DeviceDataT. The constructor gives the base class a name and a template
 * ItemT called "Item". It then marks the variable for default saving, calls BeginInit on the
 * template, and adds 256 ItemT elements named Item0 through Item255 in ascending order. The
 * template and every element are built with the same VariantFactory supplied by the caller. Both
 * the element count and the element names are written out as literals, so no loop, parameter or
 * constant controls them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.Scan;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region CmmoBaseT

        /// <summary>
        /// Variable with list containing subvariables.
        /// </summary>
        public partial class CmmoBaseT : 
            GenBaseComplexVar,
            ICmmoBaseT
        {
            #region DeviceDataT

            public partial class DeviceDataT : 
                GenBaseComplexVar,
                IDeviceDataT
            {
                #region FehlerhandlerFehlerReaktZul01T

                /// <summary>
                /// Array variable with template member type. Custom template member types are required if multiple baseobjects ar present in one processdata definition.
                /// </summary>
                public partial class FehlerhandlerFehlerReaktZul01T : 
                    GenBaseArrayVar,
                    IFehlerhandlerFehlerReaktZul01T,
                    IEnumerable
                {
                    /// <summary>
                    /// The caller's name is passed unchanged to GenBaseArrayVar, together with a
                    /// new ItemT named "Item" built from the same factory as the elements. Because
                    /// that template is created in the base-constructor call, it already exists
                    /// when the body runs. TemplateMember can therefore be used at once in the
                    /// body.
                    /// </summary>
                    public FehlerhandlerFehlerReaktZul01T(string name, VariantFactory varFactory) : 
                            base(name, new ItemT("Item", varFactory))
                    {
                        // This is set before any element is added, so every Add call below runs
                        // with DefaultSaveData already true. What the flag controls is defined by
                        // the base class.
                        DefaultSaveData = true;

                        // BeginInit is called once on the template and ahead of all element
                        // creation. Keep it before the first Add if the body is reordered, so that
                        // the order of template initialization and element construction stays as
                        // it is now.
                        TemplateMember.BeginInit();
                        // Each Add gets a new ItemT instance, so the elements share the factory
                        // but no element object is shared with another element or with the
                        // template. The name suffix follows the order of the calls: this first
                        // call gets "Item0", and the k-th call gets "Item" followed by k minus
                        // one.
                        Add (new ItemT("Item0", varFactory));
                        Add (new ItemT("Item1", varFactory));
                        Add (new ItemT("Item2", varFactory));
                        Add (new ItemT("Item3", varFactory));
                        Add (new ItemT("Item4", varFactory));
                        Add (new ItemT("Item5", varFactory));
                        Add (new ItemT("Item6", varFactory));
                        Add (new ItemT("Item7", varFactory));
                        Add (new ItemT("Item8", varFactory));
                        Add (new ItemT("Item9", varFactory));
                        // From here the suffix has two digits and no zero padding: "Item10", not
                        // "Item010". Names compared as plain strings therefore sort "Item10"
                        // before "Item2", so position must come from the order of the Add calls
                        // and not from sorting names.
                        Add (new ItemT("Item10", varFactory));
                        Add (new ItemT("Item11", varFactory));
                        Add (new ItemT("Item12", varFactory));
                        Add (new ItemT("Item13", varFactory));
                        Add (new ItemT("Item14", varFactory));
                        Add (new ItemT("Item15", varFactory));
                        Add (new ItemT("Item16", varFactory));
                        Add (new ItemT("Item17", varFactory));
                        Add (new ItemT("Item18", varFactory));
                        Add (new ItemT("Item19", varFactory));
                        Add (new ItemT("Item20", varFactory));
                        Add (new ItemT("Item21", varFactory));
                        Add (new ItemT("Item22", varFactory));
                        Add (new ItemT("Item23", varFactory));
                        Add (new ItemT("Item24", varFactory));
                        Add (new ItemT("Item25", varFactory));
                        Add (new ItemT("Item26", varFactory));
                        Add (new ItemT("Item27", varFactory));
                        Add (new ItemT("Item28", varFactory));
                        Add (new ItemT("Item29", varFactory));
                        Add (new ItemT("Item30", varFactory));
                        Add (new ItemT("Item31", varFactory));
                        Add (new ItemT("Item32", varFactory));
                        Add (new ItemT("Item33", varFactory));
                        Add (new ItemT("Item34", varFactory));
                        Add (new ItemT("Item35", varFactory));
                        Add (new ItemT("Item36", varFactory));
                        Add (new ItemT("Item37", varFactory));
                        Add (new ItemT("Item38", varFactory));
                        Add (new ItemT("Item39", varFactory));
                        Add (new ItemT("Item40", varFactory));
                        Add (new ItemT("Item41", varFactory));
                        Add (new ItemT("Item42", varFactory));
                        Add (new ItemT("Item43", varFactory));
                        Add (new ItemT("Item44", varFactory));
                        Add (new ItemT("Item45", varFactory));
                        Add (new ItemT("Item46", varFactory));
                        Add (new ItemT("Item47", varFactory));
                        Add (new ItemT("Item48", varFactory));
                        Add (new ItemT("Item49", varFactory));
                        Add (new ItemT("Item50", varFactory));
                        Add (new ItemT("Item51", varFactory));
                        Add (new ItemT("Item52", varFactory));
                        Add (new ItemT("Item53", varFactory));
                        Add (new ItemT("Item54", varFactory));
                        Add (new ItemT("Item55", varFactory));
                        Add (new ItemT("Item56", varFactory));
                        Add (new ItemT("Item57", varFactory));
                        Add (new ItemT("Item58", varFactory));
                        Add (new ItemT("Item59", varFactory));
                        Add (new ItemT("Item60", varFactory));
                        Add (new ItemT("Item61", varFactory));
                        Add (new ItemT("Item62", varFactory));
                        Add (new ItemT("Item63", varFactory));
                        Add (new ItemT("Item64", varFactory));
                        Add (new ItemT("Item65", varFactory));
                        Add (new ItemT("Item66", varFactory));
                        Add (new ItemT("Item67", varFactory));
                        Add (new ItemT("Item68", varFactory));
                        Add (new ItemT("Item69", varFactory));
                        Add (new ItemT("Item70", varFactory));
                        Add (new ItemT("Item71", varFactory));
                        Add (new ItemT("Item72", varFactory));
                        Add (new ItemT("Item73", varFactory));
                        Add (new ItemT("Item74", varFactory));
                        Add (new ItemT("Item75", varFactory));
                        Add (new ItemT("Item76", varFactory));
                        Add (new ItemT("Item77", varFactory));
                        Add (new ItemT("Item78", varFactory));
                        Add (new ItemT("Item79", varFactory));
                        Add (new ItemT("Item80", varFactory));
                        Add (new ItemT("Item81", varFactory));
                        Add (new ItemT("Item82", varFactory));
                        Add (new ItemT("Item83", varFactory));
                        Add (new ItemT("Item84", varFactory));
                        Add (new ItemT("Item85", varFactory));
                        Add (new ItemT("Item86", varFactory));
                        Add (new ItemT("Item87", varFactory));
                        Add (new ItemT("Item88", varFactory));
                        Add (new ItemT("Item89", varFactory));
                        Add (new ItemT("Item90", varFactory));
                        Add (new ItemT("Item91", varFactory));
                        Add (new ItemT("Item92", varFactory));
                        Add (new ItemT("Item93", varFactory));
                        Add (new ItemT("Item94", varFactory));
                        Add (new ItemT("Item95", varFactory));
                        Add (new ItemT("Item96", varFactory));
                        Add (new ItemT("Item97", varFactory));
                        Add (new ItemT("Item98", varFactory));
                        Add (new ItemT("Item99", varFactory));
                        // Three-digit suffixes start here. One hundred elements, Item0 to Item99,
                        // have been added before this call, which adds the 101st element.
                        Add (new ItemT("Item100", varFactory));
                        Add (new ItemT("Item101", varFactory));
                        Add (new ItemT("Item102", varFactory));
                        Add (new ItemT("Item103", varFactory));
                        Add (new ItemT("Item104", varFactory));
                        Add (new ItemT("Item105", varFactory));
                        Add (new ItemT("Item106", varFactory));
                        Add (new ItemT("Item107", varFactory));
                        Add (new ItemT("Item108", varFactory));
                        Add (new ItemT("Item109", varFactory));
                        Add (new ItemT("Item110", varFactory));
                        Add (new ItemT("Item111", varFactory));
                        Add (new ItemT("Item112", varFactory));
                        Add (new ItemT("Item113", varFactory));
                        Add (new ItemT("Item114", varFactory));
                        Add (new ItemT("Item115", varFactory));
                        Add (new ItemT("Item116", varFactory));
                        Add (new ItemT("Item117", varFactory));
                        Add (new ItemT("Item118", varFactory));
                        Add (new ItemT("Item119", varFactory));
                        Add (new ItemT("Item120", varFactory));
                        Add (new ItemT("Item121", varFactory));
                        Add (new ItemT("Item122", varFactory));
                        Add (new ItemT("Item123", varFactory));
                        Add (new ItemT("Item124", varFactory));
                        Add (new ItemT("Item125", varFactory));
                        Add (new ItemT("Item126", varFactory));
                        Add (new ItemT("Item127", varFactory));
                        // Item128 is the 129th element. It starts the second half of the list: 128
                        // elements come before it, and 128 more, Item128 through Item255, are
                        // added from here on.
                        Add (new ItemT("Item128", varFactory));
                        Add (new ItemT("Item129", varFactory));
                        Add (new ItemT("Item130", varFactory));
                        Add (new ItemT("Item131", varFactory));
                        Add (new ItemT("Item132", varFactory));
                        Add (new ItemT("Item133", varFactory));
                        Add (new ItemT("Item134", varFactory));
                        Add (new ItemT("Item135", varFactory));
                        Add (new ItemT("Item136", varFactory));
                        Add (new ItemT("Item137", varFactory));
                        Add (new ItemT("Item138", varFactory));
                        Add (new ItemT("Item139", varFactory));
                        Add (new ItemT("Item140", varFactory));
                        Add (new ItemT("Item141", varFactory));
                        Add (new ItemT("Item142", varFactory));
                        Add (new ItemT("Item143", varFactory));
                        Add (new ItemT("Item144", varFactory));
                        Add (new ItemT("Item145", varFactory));
                        Add (new ItemT("Item146", varFactory));
                        Add (new ItemT("Item147", varFactory));
                        Add (new ItemT("Item148", varFactory));
                        Add (new ItemT("Item149", varFactory));
                        Add (new ItemT("Item150", varFactory));
                        Add (new ItemT("Item151", varFactory));
                        Add (new ItemT("Item152", varFactory));
                        Add (new ItemT("Item153", varFactory));
                        Add (new ItemT("Item154", varFactory));
                        Add (new ItemT("Item155", varFactory));
                        Add (new ItemT("Item156", varFactory));
                        Add (new ItemT("Item157", varFactory));
                        Add (new ItemT("Item158", varFactory));
                        Add (new ItemT("Item159", varFactory));
                        Add (new ItemT("Item160", varFactory));
                        Add (new ItemT("Item161", varFactory));
                        Add (new ItemT("Item162", varFactory));
                        Add (new ItemT("Item163", varFactory));
                        Add (new ItemT("Item164", varFactory));
                        Add (new ItemT("Item165", varFactory));
                        Add (new ItemT("Item166", varFactory));
                        Add (new ItemT("Item167", varFactory));
                        Add (new ItemT("Item168", varFactory));
                        Add (new ItemT("Item169", varFactory));
                        Add (new ItemT("Item170", varFactory));
                        Add (new ItemT("Item171", varFactory));
                        Add (new ItemT("Item172", varFactory));
                        Add (new ItemT("Item173", varFactory));
                        Add (new ItemT("Item174", varFactory));
                        Add (new ItemT("Item175", varFactory));
                        Add (new ItemT("Item176", varFactory));
                        Add (new ItemT("Item177", varFactory));
                        Add (new ItemT("Item178", varFactory));
                        Add (new ItemT("Item179", varFactory));
                        Add (new ItemT("Item180", varFactory));
                        Add (new ItemT("Item181", varFactory));
                        Add (new ItemT("Item182", varFactory));
                        Add (new ItemT("Item183", varFactory));
                        Add (new ItemT("Item184", varFactory));
                        Add (new ItemT("Item185", varFactory));
                        Add (new ItemT("Item186", varFactory));
                        Add (new ItemT("Item187", varFactory));
                        Add (new ItemT("Item188", varFactory));
                        Add (new ItemT("Item189", varFactory));
                        Add (new ItemT("Item190", varFactory));
                        Add (new ItemT("Item191", varFactory));
                        Add (new ItemT("Item192", varFactory));
                        Add (new ItemT("Item193", varFactory));
                        Add (new ItemT("Item194", varFactory));
                        Add (new ItemT("Item195", varFactory));
                        Add (new ItemT("Item196", varFactory));
                        Add (new ItemT("Item197", varFactory));
                        Add (new ItemT("Item198", varFactory));
                        Add (new ItemT("Item199", varFactory));
                        Add (new ItemT("Item200", varFactory));
                        Add (new ItemT("Item201", varFactory));
                        Add (new ItemT("Item202", varFactory));
                        Add (new ItemT("Item203", varFactory));
                        Add (new ItemT("Item204", varFactory));
                        Add (new ItemT("Item205", varFactory));
                        Add (new ItemT("Item206", varFactory));
                        Add (new ItemT("Item207", varFactory));
                        Add (new ItemT("Item208", varFactory));
                        Add (new ItemT("Item209", varFactory));
                        Add (new ItemT("Item210", varFactory));
                        Add (new ItemT("Item211", varFactory));
                        Add (new ItemT("Item212", varFactory));
                        Add (new ItemT("Item213", varFactory));
                        Add (new ItemT("Item214", varFactory));
                        Add (new ItemT("Item215", varFactory));
                        Add (new ItemT("Item216", varFactory));
                        Add (new ItemT("Item217", varFactory));
                        Add (new ItemT("Item218", varFactory));
                        Add (new ItemT("Item219", varFactory));
                        Add (new ItemT("Item220", varFactory));
                        Add (new ItemT("Item221", varFactory));
                        Add (new ItemT("Item222", varFactory));
                        Add (new ItemT("Item223", varFactory));
                        Add (new ItemT("Item224", varFactory));
                        Add (new ItemT("Item225", varFactory));
                        Add (new ItemT("Item226", varFactory));
                        Add (new ItemT("Item227", varFactory));
                        Add (new ItemT("Item228", varFactory));
                        Add (new ItemT("Item229", varFactory));
                        Add (new ItemT("Item230", varFactory));
                        Add (new ItemT("Item231", varFactory));
                        Add (new ItemT("Item232", varFactory));
                        Add (new ItemT("Item233", varFactory));
                        Add (new ItemT("Item234", varFactory));
                        Add (new ItemT("Item235", varFactory));
                        Add (new ItemT("Item236", varFactory));
                        Add (new ItemT("Item237", varFactory));
                        Add (new ItemT("Item238", varFactory));
                        Add (new ItemT("Item239", varFactory));
                        Add (new ItemT("Item240", varFactory));
                        Add (new ItemT("Item241", varFactory));
                        Add (new ItemT("Item242", varFactory));
                        Add (new ItemT("Item243", varFactory));
                        Add (new ItemT("Item244", varFactory));
                        Add (new ItemT("Item245", varFactory));
                        Add (new ItemT("Item246", varFactory));
                        Add (new ItemT("Item247", varFactory));
                        Add (new ItemT("Item248", varFactory));
                        Add (new ItemT("Item249", varFactory));
                        Add (new ItemT("Item250", varFactory));
                        Add (new ItemT("Item251", varFactory));
                        Add (new ItemT("Item252", varFactory));
                        Add (new ItemT("Item253", varFactory));
                        Add (new ItemT("Item254", varFactory));
                        // This last call brings the total to 256 elements, indexed 0 to 255, which
                        // is exactly the range of one unsigned byte. To change the size, edit this
                        // list and keep the suffixes contiguous. No other part of this constructor
                        // derives the count, so the list must stay in step with itself.
                        Add (new ItemT("Item255", varFactory));
                    }
                }
                #endregion 
            }
            #endregion 
        }
        #endregion 
    }
}
