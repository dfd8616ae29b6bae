/*
 * Builds a drop-down window of checkable device-type entries, with a select/deselect-all item and
 * top and bottom resize handles. The main constructor merges device types that share a non-empty
 * Guid into one entry, then sets which entries are visible. The other constructor also pre-checks
 * entries. Callers read the outcome through GetSelectedDeviceTypes and GetDeSelectedDeviceTypes,
 * and they can listen to OnDeviceTypeClicked, which just forwards clicks from the entries. A click
 * inside the window cancels the close that follows it, and the menu title is translated again on
 * each language change until Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using Qios.DevSuite.Components;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class DeviceTypeQCompositeWindow : QCompositeWindow
    {
        private QCompositeImage qCompositeImage1;
        private QCompositeResizeItem qCompositeResizeItem1;
        private QCompositeResizeItem qCompositeResizeItemTop;
        private QCompositeText qCompositeText1;
        private QCompositeGroup qcgItems;
        private QCompositeGroup qcgSelection;
        private QCompositeImage qciResizeItem;
        private QCompositeMenuItem qcmSelectDeselect;
        private QCompositeResizeItem qcrResizeItemBottom;
        private QCompositeSeparator qcs1;
        private QShape qsResizeItemBottom;
        private QShape qsResizeItemTop;
        /// <summary>
        /// The provider supplies the translation table, both for the titles and for removing the
        /// subscription in Dispose.
        /// </summary>
        private readonly IEditorServiceProvider serviceProvider;

        /// <summary>
        /// Raised with the sender and arguments from whichever group item was clicked, so handlers
        /// see the item and not the window.
        /// </summary>
        public event DeviceTypeGroupItem.DeviceTypeSelectionHandler OnDeviceTypeClicked;

        /// <summary>
        /// The chained constructor has already built the entries. This one checks each entry that
        /// holds at least one of selectedDeviceTypes, and the inner break stops at the first match.
        /// Selected types that have no entry are ignored.
        /// </summary>
        public DeviceTypeQCompositeWindow(List<IDeviceType> deviceTypes, List<IDeviceType> selectedDeviceTypes, IEditorServiceProvider serviceProvider)
            : this(deviceTypes, serviceProvider)
        {
            foreach (DeviceTypeGroupItem item in qcgItems.Items)
            {
                foreach (IDeviceType selectedDeviceType in selectedDeviceTypes)
                {
                    if (item.ContainsDeviceType(selectedDeviceType))
                    {
                        item.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Set by a click or double-click inside the window. OnClosing consumes it to cancel
        /// exactly one close.
        /// </summary>
        private bool preventClosing = false;
        /// <summary>
        /// Holds the value that the next select/deselect-all applies to every entry. Because it
        /// starts as false, the first use unchecks everything.
        /// </summary>
        private bool selectAll = false;

        public DeviceTypeQCompositeWindow(List<IDeviceType> deviceTypes, IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            InitializeComponent();

            qcmSelectDeselect.Title = serviceProvider.TransTable.Translate("Select/Deselect all");
            serviceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;

            SuspendChangeNotification();

            // Maps each non-empty Guid to the first entry created for it. Later types with the
            // same Guid join that entry instead of adding a new one.
            var mainGuidToDeviceTypeGroupItemMap = new Dictionary<Guid, DeviceTypeGroupItem>();
            foreach (var deviceType in deviceTypes)
            {
                {
                    DeviceTypeGroupItem deviceTypeGroupItem;
                    // A type with Guid.Empty is never merged. For example, A(g1), B(g1), C(empty)
                    // and D(empty) produce three entries: [A,B], [C] and [D].
                    if (deviceType.Guid != Guid.Empty && mainGuidToDeviceTypeGroupItemMap.TryGetValue(deviceType.Guid, out deviceTypeGroupItem))
                    {
                        deviceTypeGroupItem.AddDeviceType(deviceType);
                    }
                    else
                    {
                        var item = new DeviceTypeGroupItem(deviceType);
                        item.OnDeviceTypeClicked += item_OnDeviceTypeClicked;
                        qcgItems.Items.Add(item);

                        if (deviceType.Guid != Guid.Empty)
                            mainGuidToDeviceTypeGroupItemMap.Add(deviceType.Guid, item);
                    }
                }
            }

            // Entries are added and their visibility is set while change notification is
            // suspended.
            UpdateItemVisibility();

            ResumeChangeNotification(false);
        }

        /// <summary>
        /// An entry is shown only if, while walking its types in order, an enabled ScanHandler is
        /// found before the fixed Guid below. If the fixed Guid comes first, or nothing is enabled,
        /// the entry is hidden. The method is public so that it can be run again after enable
        /// states change.
        /// </summary>
        public void UpdateItemVisibility()
        {
            foreach (var item in qcgItems.Items)
            {
                var typeGroupItem = item as DeviceTypeGroupItem;
                if (typeGroupItem != null)
                {
                    bool visibleOnWindow = false;
                    foreach (var deviceType in typeGroupItem.DeviceTypes)
                    {
                        if (deviceType.Guid == new Guid("{A95BB931-A1FB-4863-920A-AD28DB1A943D}"))
                        {
                            visibleOnWindow = false;
                            break; // non-device: we dont want this on the window ever
                        }

                        if (deviceType.ScanHandler.Enable)
                        {
                            visibleOnWindow = true;
                            break;
                        }
                    }

                    typeGroupItem.Visible = visibleOnWindow;
                }
            }
        }

        private void item_OnDeviceTypeClicked(object sender, DeviceTypeSelectionEventArgs e)
        {
            if (OnDeviceTypeClicked != null)
                OnDeviceTypeClicked(sender, e);
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            qcmSelectDeselect.Title = serviceProvider.TransTable.Translate("Select/Deselect all");
        }

        public IList<IDeviceType> GetSelectedDeviceTypes()
        {
            var deviceTypes = new List<IDeviceType>();

            // The foreach casts every item to QCompositeGroup, and the as-check then skips groups
            // that are not device-type entries. Each checked entry contributes all of its merged
            // types, in entry order.
            foreach (QCompositeGroup group in qcgItems.Items)
            {
                var deviceTypeGroupItem = group as DeviceTypeGroupItem;
                           
                if (deviceTypeGroupItem != null)
                { 
                    if (deviceTypeGroupItem.Checked)
                        deviceTypes.AddRange(deviceTypeGroupItem.DeviceTypes);
                }
            }
            // Returned as a read-only wrapper, whereas GetDeSelectedDeviceTypes hands back its
            // list directly.
            return deviceTypes.AsReadOnly();
        }

        public IList<IDeviceType> GetDeSelectedDeviceTypes()
        {
            var deviceTypes = new List<IDeviceType>();
            foreach (QCompositeGroup group in qcgItems.Items)
            {
                var deviceTypeGroupItem = group as DeviceTypeGroupItem;

                if (deviceTypeGroupItem != null)
                {
                    if (!deviceTypeGroupItem.Checked)
                        deviceTypes.AddRange(deviceTypeGroupItem.DeviceTypes);
                }
            }
            return deviceTypes;
        }

        /// <summary>
        /// Applies the current selectAll value and then flips it. The first activation unchecks all
        /// entries, the second checks them all, and so on.
        /// </summary>
        private void qcmSelectDeselect_ItemActivated(object sender, QCompositeEventArgs e)
        {
            foreach (var item in qcgItems.Items)
            {
                var deviceTypeGroupItem = item as DeviceTypeGroupItem;
                if (deviceTypeGroupItem != null)
                    deviceTypeGroupItem.Checked = selectAll;
            }

            selectAll ^= true;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            preventClosing = true;
            base.OnMouseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            preventClosing = true;
            base.OnDoubleClick(e);
        }
        /// <summary>
        /// Only the first close after a click is cancelled, so a later close request, such as one
        /// from clicking outside, still goes through.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (preventClosing)
            {
                preventClosing = false;
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the translation table from keeping a reference to this window
            // and calling its handler after disposal.
            serviceProvider.TransTable.LanguageChanged -= TransTable_LanguageChanged;

            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceTypeQCompositeWindow));
            qCompositeResizeItem1 = new Qios.DevSuite.Components.QCompositeResizeItem();
            qCompositeText1 = new Qios.DevSuite.Components.QCompositeText();
            qcgItems = new Qios.DevSuite.Components.QCompositeGroup();
            qcrResizeItemBottom = new Qios.DevSuite.Components.QCompositeResizeItem();
            qsResizeItemBottom = new Qios.DevSuite.Components.QShape();
            qciResizeItem = new Qios.DevSuite.Components.QCompositeImage();
            qCompositeResizeItemTop = new Qios.DevSuite.Components.QCompositeResizeItem();
            qsResizeItemTop = new Qios.DevSuite.Components.QShape();
            qCompositeImage1 = new Qios.DevSuite.Components.QCompositeImage();
            qcgSelection = new Qios.DevSuite.Components.QCompositeGroup();
            qcmSelectDeselect = new Qios.DevSuite.Components.QCompositeMenuItem();
            qcs1 = new Qios.DevSuite.Components.QCompositeSeparator();
            ((System.Windows.Forms.Control)(this)).SuspendLayout();
            // 
            // qCompositeResizeItem1
            // 
            qCompositeResizeItem1.Configuration.AlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            ((Qios.DevSuite.Components.QCompositeItemBase)(qCompositeResizeItem1)).Items.Add(((Qios.DevSuite.Components.IQPart)(qCompositeText1)));
            // 
            // qCompositeText1
            // 
            qCompositeText1.Title = "Resize";
            // 
            // qcgItems
            // 
            qcgItems.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            qcgItems.Configuration.Layout = Qios.DevSuite.Components.QCompositeItemLayout.Menu;
            qcgItems.Configuration.ScrollConfiguration.ScrollVertical = Qios.DevSuite.Components.QCompositeScrollVisibility.Visible;
            qcgItems.Configuration.ShrinkVertical = true;
            qcgItems.Configuration.StretchHorizontal = true;
            qcgItems.Configuration.StretchVertical = true;
            // 
            // qcrResizeItemBottom
            // 
            qcrResizeItemBottom.ColorScheme.CompositeItemBackground1.ColorReference = "@CompositeButtonBackground1";
            qcrResizeItemBottom.ColorScheme.CompositeItemBackground2.ColorReference = "@CompositeButtonBackground2";
            qcrResizeItemBottom.ColorScheme.CompositeItemBorder.ColorReference = "@CompositeButtonBorder";
            qcrResizeItemBottom.Configuration.Appearance.Shape = qsResizeItemBottom;
            qcrResizeItemBottom.Configuration.HasHotState = Qios.DevSuite.Components.QTristateBool.True;
            qcrResizeItemBottom.Configuration.HasPressedState = Qios.DevSuite.Components.QTristateBool.True;
            qcrResizeItemBottom.Configuration.Padding = new Qios.DevSuite.Components.QPadding(2, 2, 2, 2);
            qcrResizeItemBottom.Configuration.ResizeBorder = Qios.DevSuite.Components.QCompositeResizeBorder.Left | Qios.DevSuite.Components.QCompositeResizeBorder.Inside | Qios.DevSuite.Components.QCompositeResizeBorder.Behind | Qios.DevSuite.Components.QCompositeResizeBorder.Right;
            qcrResizeItemBottom.Configuration.StretchHorizontal = true;
            ((Qios.DevSuite.Components.QCompositeItemBase)(qcrResizeItemBottom)).Items.Add(((Qios.DevSuite.Components.IQPart)(qciResizeItem)));
            // 
            // qsResizeItemBottom
            // 
            qsResizeItemBottom.BaseShapeType = Qios.DevSuite.Components.QBaseShapeType.Hexagon;
            qsResizeItemBottom.Items.Add(new Qios.DevSuite.Components.QShapeItem(0F, 20F, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, false));
            qsResizeItemBottom.Items.Add(new Qios.DevSuite.Components.QShapeItem(0F, 0F, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, true));
            qsResizeItemBottom.Items.Add(new Qios.DevSuite.Components.QShapeItem(100F, 0F, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, false));
            qsResizeItemBottom.Items.Add(new Qios.DevSuite.Components.QShapeItem(100F, 20F, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, false));
            // 
            // qciResizeItem
            // 
            qciResizeItem.Configuration.AlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Near;
            qciResizeItem.Image = ((System.Drawing.Image)(resources.GetObject("qciResizeItem.Image")));
            // 
            // qCompositeResizeItemTop
            // 
            qCompositeResizeItemTop.ColorScheme.CompositeItemBackground1.ColorReference = "@CompositeButtonBackground1";
            qCompositeResizeItemTop.ColorScheme.CompositeItemBackground2.ColorReference = "@CompositeButtonBackground2";
            qCompositeResizeItemTop.ColorScheme.CompositeItemBorder.ColorReference = "@CompositeButtonBorder";
            qCompositeResizeItemTop.Configuration.Appearance.Shape = qsResizeItemTop;
            qCompositeResizeItemTop.Configuration.HasHotState = Qios.DevSuite.Components.QTristateBool.True;
            qCompositeResizeItemTop.Configuration.HasPressedState = Qios.DevSuite.Components.QTristateBool.True;
            qCompositeResizeItemTop.Configuration.Padding = new Qios.DevSuite.Components.QPadding(2, 2, 2, 2);
            qCompositeResizeItemTop.Configuration.ResizeBorder = Qios.DevSuite.Components.QCompositeResizeBorder.Left | Qios.DevSuite.Components.QCompositeResizeBorder.Right;
            qCompositeResizeItemTop.Configuration.StretchHorizontal = true;
            ((Qios.DevSuite.Components.QCompositeItemBase)(qCompositeResizeItemTop)).Items.Add(((Qios.DevSuite.Components.IQPart)(qCompositeImage1)));
            // 
            // qsResizeItemTop
            // 
            qsResizeItemTop.BaseShapeType = Qios.DevSuite.Components.QBaseShapeType.Hexagon;
            qsResizeItemTop.Items.Add(new Qios.DevSuite.Components.QShapeItem(0F, 20F, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, false));
            qsResizeItemTop.Items.Add(new Qios.DevSuite.Components.QShapeItem(0F, 0F, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, false));
            qsResizeItemTop.Items.Add(new Qios.DevSuite.Components.QShapeItem(100F, 0F, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, false));
            qsResizeItemTop.Items.Add(new Qios.DevSuite.Components.QShapeItem(100F, 20F, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, true));
            // 
            // qCompositeImage1
            // 
            qCompositeImage1.Configuration.AlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Near;
            qCompositeImage1.Image = ((System.Drawing.Image)(resources.GetObject("qCompositeImage1.Image")));
            // 
            // qcgSelection
            // 
            qcgSelection.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            qcgSelection.Configuration.Layout = Qios.DevSuite.Components.QCompositeItemLayout.Menu;
            qcgSelection.Configuration.StretchHorizontal = true;
            ((Qios.DevSuite.Components.QCompositeItemBase)(qcgSelection)).Items.Add(((Qios.DevSuite.Components.IQPart)(qcmSelectDeselect)));
            ((Qios.DevSuite.Components.QCompositeItemBase)(qcgSelection)).Items.Add(((Qios.DevSuite.Components.IQPart)(qcs1)));
            // 
            // qcmSelectDeselect
            // 
            qcmSelectDeselect.Configuration.StretchHorizontal = true;
            qcmSelectDeselect.Configuration.TitleConfiguration.Margin = new Qios.DevSuite.Components.QMargin(5, 2, 2, 3);
            qcmSelectDeselect.Title = "Select/Deselect all";
            ((Qios.DevSuite.Components.QCompositeItemBase)(qcmSelectDeselect)).ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(qcmSelectDeselect_ItemActivated);
            // 
            // DeviceTypeQCompositeWindow
            // 
            ColorScheme.CompositeIconBackground1.ColorReference = "@CompositeButtonBackground2";
            ColorScheme.CompositeIconBackground2.ColorReference = "@CompositeButtonBackground1";
            ColorScheme.CompositeIconBackgroundBorder.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonBackground1.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonBackground2.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonBorder.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonDisabledBackground1.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonDisabledBackground2.ColorReference = "@Empty";
            ColorScheme.CompositeScrollButtonDisabledBorder.ColorReference = "@Empty";
            CompositeConfiguration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            CompositeConfiguration.IconBackgroundSize = 26;
            CompositeConfiguration.IconBackgroundVisible = true;
            CompositeConfiguration.Padding = new Qios.DevSuite.Components.QPadding(0, 0, 0, 0);
            CompositeConfiguration.ShrinkHorizontal = false;
            CompositeConfiguration.StretchHorizontal = false;
            Configuration.UseSizeAsRequestedSize = true;
            Items.Add(qCompositeResizeItemTop);
            Items.Add(qcgSelection);
            Items.Add(qcgItems);
            Items.Add(qcrResizeItemBottom);
            Name = "DeviceTypeQCompositeWindow";
            Size = new System.Drawing.Size(138, 374);
            ((System.Windows.Forms.Control)(this)).ResumeLayout(false);

        }
    }
}
