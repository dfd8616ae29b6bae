/*
 * A dialog where the user picks a device, an implementation object factory shown as the language,
 * and optional extra devices. OnLoad fills the device list from the device repository through a
 * catalogue filter. It keeps the full sorted list beside a map of the newest entry per id and
 * type, shows only option boxes that some listed device supports, and sizes the form to them.
 * UpdateControlStates enables and clears each box for the selected device, and the internal
 * properties report an option only when its box is both enabled and checked. The OK handler saves
 * the choices in OptionsHelper, which OnLoad reads to preselect them next time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.ImplementationObject;
using _3S.CoDeSys.VisualObject;
using Zallevia.CoDeSys.Shared;
using Zallevia.CoDeSys.Shared.ProjectWizard;

namespace Zallevia.CoDeSys.Management.ProjectWizard
{
    public class WizardForm : Form
    {
        #region Private Fields

        // Constants
        private static readonly Guid GUID_STIMPLEMENTATIONOBJECTFACTORY = new Guid("{CC393387-A21C-4f68-A3E3-84C36951965D}");
        /// <summary>
        /// Component created as the catalogue filter when DeviceFilter is not set.
        /// </summary>
        private static readonly Guid GUID_PLCFILTER = new Guid("{03C2B5AE-3177-4457-8F3F-24B86BB94F8B}");

        /// <summary>
        /// Newest entry per device id and type, filled in OnLoad. The device list shows these when
        /// all versions is unchecked.
        /// </summary>
        private readonly Dictionary<DeviceIdAndType, DeviceDescriptionEntry> newestDevices;
        /// <summary>
        /// Every device that passed the filter, sorted. The device list shows these when all
        /// versions is checked.
        /// </summary>
        private readonly List<DeviceDescriptionEntry> allDevices;
        /// <summary>
        /// Option.Enabled here means some listed device supports the option and decides whether its
        /// box is shown. The box's own Enabled tracks only the selected device.
        /// </summary>
        private readonly Option[] options;
        /// <summary>
        /// Set in OnLoad when any listed device supports robotics and the feature is available.
        /// Only the robotics entry yielded by AllOptions reads it.
        /// </summary>
        private bool roboticsOptionEnabled;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox deviceComboBox;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox ioLinkMasterCheckBox;
        private System.Windows.Forms.CheckBox canOpenCheckbox;
        private System.Windows.Forms.Label deviceLabel;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.CheckBox ioLinkDeviceCheckBox;
        private System.Windows.Forms.CheckBox allVersionsCheckBox;
        private System.Windows.Forms.CheckBox webvisuCheckBox;
        private System.Windows.Forms.CheckBox cdpxIOCheckBox;
        private System.Windows.Forms.CheckBox cdpxIO1CheckBox;
        private System.Windows.Forms.CheckBox cdpxIO2CheckBox;
        private System.Windows.Forms.CheckBox etherCatCheckBox;
        private System.Windows.Forms.CheckBox canLocalDeviceCheckBox;
        private System.Windows.Forms.CheckBox serialDeviceCheckBox;
        private System.Windows.Forms.CheckBox roboticsCheckBox;
        #endregion

        #region Constructor

        public WizardForm()
        {
            InitializeComponent();
            newestDevices = new Dictionary<DeviceIdAndType, DeviceDescriptionEntry>();
            allDevices = new List<DeviceDescriptionEntry>();
            // Each entry pairs a checkbox with the type and id passed to
            // DeviceCapability.Supports. The array order is also the top-to-bottom order of the
            // visible boxes, because layout walks AllOptions, which yields this array first. The
            // web visualisation entry passes -1 and an interface name instead of a device id.
            options = new Option[]
                          {
                              new Option
                                  {
                                      Control = canOpenCheckbox,
                                      Type = 16,
                                      Id = "181016"
                                  },
                              new Option
                                  {
                                      Control = ioLinkMasterCheckBox,
                                      Type = 160,
                                      Id = "103D 0007"
                                  },
                              new Option
                                  {
                                      Control = ioLinkDeviceCheckBox,
                                      Type = 33200,
                                      Id = "103D 10C0"
                                  },
                              new Option
                                  {
                                      Control = webvisuCheckBox,
                                      Type = -1,
                                      Id = typeof (IWebVisualizationObject).Name
                                  },
                                  new Option
                                  {
                                      Control = cdpxIOCheckBox,
                                      Type = 5000,
                                      Id = "10A3 0001"
                                  },
                              // The devices the shared project wizard adds for these options.
                              new Option { Control = cdpxIO1CheckBox, Type = 34001, Id = "10A3 1000" },
                              new Option { Control = cdpxIO2CheckBox, Type = 34010, Id = "10A3 1001" },
                              new Option { Control = etherCatCheckBox, Type = 64, Id = "103D 0001" },
                              new Option { Control = canLocalDeviceCheckBox, Type = 17, Id = "0000 0011" },
                              new Option { Control = serialDeviceCheckBox, Type = 33300, Id = "103D 2006" }
                          };
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Null until a device is selected.
        /// </summary>
        internal IDeviceDescription DeviceDescription
        {
            get
            {
                var item = deviceComboBox.SelectedItem as DeviceDescriptionEntry;

                if (item == null)
                    return null;

                return item.DeviceDescription;
            }
        }        

        /// <summary>
        /// Null until a language is selected.
        /// </summary>
        internal IImplementationObjectFactory ImplementationObjectFactory
        {
            get
            {
                var item = languageComboBox.SelectedItem as ImplObjectFactoryEntry;

                if (item == null)
                    return null;

                return item.Factory;
            }
        }

        /// <summary>
        /// When null, OnLoad creates the GUID_PLCFILTER component instead, and if that fails it
        /// uses a fixed top-level rule.
        /// </summary>
        public IDeviceCatalogueFilter DeviceFilter { get; set; }

        /// <summary>
        /// When null, every capability option stays hidden and disabled, because both OnLoad and
        /// UpdateControlStates check it before calling Supports.
        /// </summary>
        public IDeviceCapability DeviceCapability { get; set; }

        /// <summary>
        /// Each option property requires Enabled as well as Checked, so a box that is checked but
        /// disabled never counts.
        /// </summary>
        internal bool IOLinkMasterOption
        {
            get { return ioLinkMasterCheckBox.Enabled && ioLinkMasterCheckBox.Checked; }
        }

        internal bool IOLinkDeviceOption
        {
            get { return ioLinkDeviceCheckBox.Enabled && ioLinkDeviceCheckBox.Checked; }
        }

        internal bool CANopenOption
        {
            get { return canOpenCheckbox.Enabled && canOpenCheckbox.Checked; }
        }

        internal bool CDPXIODeviceOption
        {
            get { return cdpxIOCheckBox.Enabled && cdpxIOCheckBox.Checked; }
        }

        internal bool CDPXIODeviceOption1
        {
            get { return cdpxIO1CheckBox.Enabled && cdpxIO1CheckBox.Checked; }
        }

        internal bool CDPXIODeviceOption2
        {
            get { return cdpxIO2CheckBox.Enabled && cdpxIO2CheckBox.Checked; }
        }

        internal bool EtherCatOption
        {
            get { return etherCatCheckBox.Enabled && etherCatCheckBox.Checked; }
        }

        internal bool CANLocalDeviceOption
        {
            get { return canLocalDeviceCheckBox.Enabled && canLocalDeviceCheckBox.Checked; }
        }

        internal bool GeneralPurposeSerialDeviceOption
        {
            get { return serialDeviceCheckBox.Enabled && serialDeviceCheckBox.Checked; }
        }

        internal bool ZalleviaRoboticsOption
        {
            get { return roboticsCheckBox.Enabled && roboticsCheckBox.Checked; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Order matters: options are enabled while scanning devices, layout then uses those flags,
        /// and both combo boxes must be filled before the final UpdateControlStates decides the OK
        /// button.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            allVersionsCheckBox.Checked = OptionsHelper.ShowAllVersions;

            IDeviceRepository dr = (IDeviceRepository) ComponentManager.Singleton.InstanceFactory.GetSystemInstance(
                typeof (IDeviceRepository).FullName);
            IDeviceCatalogueFilter prjFilter;
            // A set DeviceFilter is used as is. If creating the default filter throws, prjFilter
            // is null and the fixed rule below applies.
            try
            {
                prjFilter = DeviceFilter ?? (IDeviceCatalogueFilter)
                            ComponentManager.Singleton.CreateInstance(GUID_PLCFILTER);
            }
            catch
            {
                prjFilter = null;
            }

            foreach (IDeviceDescription dd in dr.GetAllDevices())
            {
                // Without any filter, only devices that are allowed at top level, not hidden in
                // the catalogue, and of type 4096 are kept.
                if (prjFilter != null)
                {
                    if (!prjFilter.Match(dd))
                        continue;
                }
                else if (!dd.AllowTopLevel || dd.HideInCatalogue || dd.DeviceIdentification.Type != 4096)
                    continue;

                allDevices.Add(new DeviceDescriptionEntry(dd));
            }
            // Sorting uses DeviceDescriptionEntry's ordering, the same CompareTo that decides
            // which entry counts as newest below.
            allDevices.Sort();

            foreach (DeviceDescriptionEntry item in allDevices)
            {
                DeviceIdAndType dev = new DeviceIdAndType(item.DeviceDescription.DeviceIdentification.Id,
                                                          item.DeviceDescription.DeviceIdentification.Type);

                if (Helper.SupportsRobotics(dev.Type, dev.Id) && Helper.IsRoboticFeatureAvailable())
                    roboticsOptionEnabled = true;

                // An option becomes visible once any device in the full list supports it, not only
                // the device that will be preselected.
                if (DeviceCapability != null)
                {
                    foreach (Option option in options)
                    {
                        if (DeviceCapability.Supports(item.DeviceDescription, option.Type, option.Id) ==
                            DeviceSupport.Supported)
                            option.Enabled = true;
                    }
                }

                DeviceDescriptionEntry firstItemWithSameName;
                // When CompareTo is ≥ 0 the later entry replaces the stored one, so the greatest
                // entry for each id and type wins. For example, A then B with B.CompareTo(A) > 0
                // leaves B in the map.
                if (newestDevices.TryGetValue(dev, out firstItemWithSameName) == false ||
                    item.CompareTo(firstItemWithSameName) >= 0)
                    newestDevices[dev] = item;
            }

            float dpi_ratio;
            // Layout values are 96 DPI units scaled by the vertical DPI. At 144 DPI the ratio is
            // 1.5, so the first visible option sits at 142.5, which truncates to 142.
            using (Graphics g = this.CreateGraphics())
            {
                dpi_ratio = g.DpiY/96.0f;
            }
            float currentTop = 95*dpi_ratio;

            // Visible options stack 23 units apart starting at 95. Hidden ones take no space.
            foreach (Option option in AllOptions())
            {
                if (!option.Enabled)
                    continue;

                option.Control.Visible = true;
                option.Control.Top = (int) currentTop;
                currentTop += 23*dpi_ratio;
            }
            // The loop leaves currentTop one step past the last box, so this steps back when at
            // least one box is shown. With ratio 1 and two boxes: 95 → 141 → 118, the buttons go
            // at 115, and the client height is 143. With no boxes everything stays relative to 95.
            currentTop -= currentTop > 95*dpi_ratio ? 23*dpi_ratio : 0;
            cancelButton.Top = okButton.Top = (int) (currentTop - 3*dpi_ratio);
            ClientSize = new Size(ClientSize.Width, (int) (currentTop + 25*dpi_ratio));

            // The initial list follows the saved all-versions setting.
            var devices = allVersionsCheckBox.Checked ? (IEnumerable<DeviceDescriptionEntry>) allDevices : newestDevices.Values;
            DeviceDescriptionEntry currentItem = null;

            foreach (DeviceDescriptionEntry item in devices)
            {
                this.deviceComboBox.Items.Add(item);
                // Remembers the entry matching the saved id and type. In all-versions mode the
                // last matching entry wins.
                if (item.DeviceDescription.DeviceIdentification.Id == OptionsHelper.DeviceId &&
                    item.DeviceDescription.DeviceIdentification.Type == OptionsHelper.DeviceType)
                    currentItem = item;
            }

            // Setting the selection raises SelectedIndexChanged, so UpdateControlStates runs now,
            // while the language list is still empty and OK stays disabled.
            if (deviceComboBox.Items.Count > 0)
            {
                if (currentItem != null)
                    deviceComboBox.SelectedItem = currentItem;
                else
                    deviceComboBox.SelectedIndex = 0;
            }
                
            ImplObjectFactoryEntry activeIoName = null;

            // Every factory type registered in the plug-in cache is instantiated. Factories that
            // report IsAvailable false through IImplementationObjectFactory2 are skipped, and any
            // exception just drops that factory.
            foreach (Guid implObjFactoryId in ComponentManager.Singleton.PlugInCache.GetTypesFast(
                typeof (IImplementationObjectFactory).FullName, null))
            {
                try
                {
                    IImplementationObjectFactory implObj = (IImplementationObjectFactory)
                    ComponentManager.Singleton.CreateInstance(implObjFactoryId);

                    if (implObj is IImplementationObjectFactory2 && !(implObj as IImplementationObjectFactory2).IsAvailable)
                        continue;

                    ImplObjectFactoryEntry entry = new ImplObjectFactoryEntry(implObjFactoryId, implObj);

                    languageComboBox.Items.Add(entry);
                    // Preselects the saved factory. When nothing is saved (Guid.Empty), it
                    // preselects the GUID_STIMPLEMENTATIONOBJECTFACTORY factory.
                    if ((OptionsHelper.ImplementationObjectFactory == Guid.Empty &&
                        implObjFactoryId == GUID_STIMPLEMENTATIONOBJECTFACTORY) ||
                        implObjFactoryId == OptionsHelper.ImplementationObjectFactory)
                        activeIoName = entry;
                }
                catch
                {
                }
            }

            if (languageComboBox.Items.Count > 0)
            {
                if (activeIoName != null)
                    languageComboBox.SelectedItem = activeIoName;
                else
                    languageComboBox.SelectedIndex = 0;
            }

            // A final pass after both lists are filled, so the OK state reflects both selections.
            UpdateControlStates();
            deviceComboBox.Focus();
        }

        /// <summary>
        /// Recomputes each option box for the selected device. A box is enabled only when
        /// DeviceCapability reports Supported and is unchecked whenever it is disabled, so a tick
        /// made for one device never carries over to a device that lacks the option.
        /// </summary>
        private void UpdateControlStates()
        {
            DeviceDescriptionEntry item = deviceComboBox.SelectedItem as DeviceDescriptionEntry;

            ioLinkMasterCheckBox.Enabled = item != null && DeviceCapability != null &&
                                           DeviceCapability.Supports(item.DeviceDescription,
                                                                     160,
                                                                     "103D 0007") ==
                                           DeviceSupport.Supported;
            ioLinkMasterCheckBox.Checked = ioLinkMasterCheckBox.Enabled && ioLinkMasterCheckBox.Checked;

            ioLinkDeviceCheckBox.Enabled = item != null && DeviceCapability != null &&
                                           DeviceCapability.Supports(item.DeviceDescription,
                                                                     33200,
                                                                     "103D 10C0") ==
                                           DeviceSupport.Supported;
            ioLinkDeviceCheckBox.Checked = ioLinkDeviceCheckBox.Enabled && ioLinkDeviceCheckBox.Checked;

            canOpenCheckbox.Enabled = item != null && DeviceCapability != null &&
                                      DeviceCapability.Supports(item.DeviceDescription, 16,
                                                                "181016") ==
                                      DeviceSupport.Supported;
            canOpenCheckbox.Checked = canOpenCheckbox.Enabled && canOpenCheckbox.Checked;

            foreach (Option option in options)
            {
                CheckBox checkBox = option.Control as CheckBox;
                // The three boxes set explicitly above are skipped, so the type and id in both
                // places must stay in step if either changes.
                if (checkBox == null || checkBox == ioLinkMasterCheckBox || checkBox == ioLinkDeviceCheckBox || checkBox == canOpenCheckbox)
                    continue;
                checkBox.Enabled = item != null && DeviceCapability != null &&
                                   DeviceCapability.Supports(item.DeviceDescription, option.Type, option.Id) == DeviceSupport.Supported;
                checkBox.Checked = checkBox.Enabled && checkBox.Checked;
            }

            // Robotics ignores DeviceCapability and depends only on the device's type and id and
            // on the installed feature.
            roboticsCheckBox.Enabled = item != null &&
                                       Helper.SupportsRobotics(item.DeviceDescription.DeviceIdentification.Type, item.DeviceDescription.DeviceIdentification.Id) &&
                                       Helper.IsRoboticFeatureAvailable();
            roboticsCheckBox.Checked = roboticsCheckBox.Enabled && roboticsCheckBox.Checked;

            // OK needs both a device and a language.
            okButton.Enabled = (deviceComboBox.SelectedItem != null && languageComboBox.SelectedItem != null);
        }

        #endregion

        #region Events overrides
        /// <summary>
        /// The options with the robotics option, which depends on the device and the installed
        /// robotics feature, not on the device capability.
        /// </summary>
        private IEnumerable<Option> AllOptions()
        {
            foreach (Option option in options)
                yield return option;
            // A fresh entry is made on each call with no Type or Id. It is used only for layout
            // and never passed to Supports.
            yield return new Option { Control = roboticsCheckBox, Enabled = roboticsOptionEnabled };
        }

        /// <summary>
        /// Runs through the button's Click before the OK dialog result closes the form. A missing
        /// selection leaves the saved value unchanged.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            DeviceDescriptionEntry device = deviceComboBox.SelectedItem as DeviceDescriptionEntry;

            if (device != null)
            {
                OptionsHelper.DeviceId = device.DeviceDescription.DeviceIdentification.Id;
                OptionsHelper.DeviceType = device.DeviceDescription.DeviceIdentification.Type;
            }

            ImplObjectFactoryEntry implFactoryEntry = languageComboBox.SelectedItem as ImplObjectFactoryEntry;

            if (implFactoryEntry != null)
                OptionsHelper.ImplementationObjectFactory = implFactoryEntry.FactoryGuid;

            OptionsHelper.ShowAllVersions = allVersionsCheckBox.Checked;
        }

        /// <summary>
        /// Language changes and device changes both go through the same full recompute.
        /// </summary>
        private void _deviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void _languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        /// <summary>
        /// Rebuilds the device list for the new mode and tries to keep the current device. When
        /// switching to newest only, the selection is mapped to the newest entry for its id and
        /// type. Switching to all versions keeps the same object, since allDevices holds every
        /// entry. If no match is found, the first item is selected.
        /// </summary>
        private void allVersionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DeviceDescriptionEntry item = (DeviceDescriptionEntry)deviceComboBox.SelectedItem;

            deviceComboBox.Items.Clear();

            var devices = allVersionsCheckBox.Checked ? (IEnumerable<DeviceDescriptionEntry>) allDevices : newestDevices.Values;
            if (!allVersionsCheckBox.Checked && item != null)
            {
                DeviceIdAndType device = new DeviceIdAndType(item.DeviceDescription.DeviceIdentification.Id, item.DeviceDescription.DeviceIdentification.Type);
                // TryGetValue sets item to null when there is no match, which sends the code to
                // the first-item fallback below.
                newestDevices.TryGetValue(device, out item);
            }

            foreach (var device in devices)
            {
                deviceComboBox.Items.Add(device);
            }

            if (deviceComboBox.Items.Count > 0)
            {
                if (item != null && deviceComboBox.Items.Contains(item))
                    deviceComboBox.SelectedItem = item;
                else
                    deviceComboBox.SelectedIndex = 0;
            }
        }
        #endregion


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container as well as the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.deviceComboBox = new System.Windows.Forms.ComboBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ioLinkMasterCheckBox = new System.Windows.Forms.CheckBox();
            this.canOpenCheckbox = new System.Windows.Forms.CheckBox();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.languageLabel = new System.Windows.Forms.Label();
            this.ioLinkDeviceCheckBox = new System.Windows.Forms.CheckBox();
            this.allVersionsCheckBox = new System.Windows.Forms.CheckBox();
            this.webvisuCheckBox = new System.Windows.Forms.CheckBox();
            this.cdpxIOCheckBox = new System.Windows.Forms.CheckBox();
            this.cdpxIO1CheckBox = new System.Windows.Forms.CheckBox();
            this.cdpxIO2CheckBox = new System.Windows.Forms.CheckBox();
            this.etherCatCheckBox = new System.Windows.Forms.CheckBox();
            this.canLocalDeviceCheckBox = new System.Windows.Forms.CheckBox();
            this.serialDeviceCheckBox = new System.Windows.Forms.CheckBox();
            this.roboticsCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // deviceComboBox
            // 
            resources.ApplyResources(this.deviceComboBox, "deviceComboBox");
            this.deviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceComboBox.FormattingEnabled = true;
            this.deviceComboBox.Name = "deviceComboBox";
            this.deviceComboBox.SelectedIndexChanged += new System.EventHandler(this._deviceComboBox_SelectedIndexChanged);
            // 
            // languageComboBox
            // 
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this._languageComboBox_SelectedIndexChanged);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ioLinkMasterCheckBox
            // 
            resources.ApplyResources(this.ioLinkMasterCheckBox, "ioLinkMasterCheckBox");
            this.ioLinkMasterCheckBox.Name = "ioLinkMasterCheckBox";
            this.ioLinkMasterCheckBox.UseVisualStyleBackColor = true;
            // 
            // canOpenCheckbox
            // 
            resources.ApplyResources(this.canOpenCheckbox, "canOpenCheckbox");
            this.canOpenCheckbox.Name = "canOpenCheckbox";
            this.canOpenCheckbox.UseVisualStyleBackColor = true;
            // 
            // deviceLabel
            // 
            resources.ApplyResources(this.deviceLabel, "deviceLabel");
            this.deviceLabel.Name = "deviceLabel";
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "languageLabel");
            this.languageLabel.Name = "languageLabel";
            // 
            // ioLinkDeviceCheckBox
            // 
            resources.ApplyResources(this.ioLinkDeviceCheckBox, "ioLinkDeviceCheckBox");
            this.ioLinkDeviceCheckBox.Name = "ioLinkDeviceCheckBox";
            this.ioLinkDeviceCheckBox.UseVisualStyleBackColor = true;
            // 
            // allVersionsCheckBox
            // 
            resources.ApplyResources(this.allVersionsCheckBox, "allVersionsCheckBox");
            this.allVersionsCheckBox.Name = "allVersionsCheckBox";
            this.allVersionsCheckBox.UseVisualStyleBackColor = true;
            this.allVersionsCheckBox.CheckedChanged += new System.EventHandler(this.allVersionsCheckBox_CheckedChanged);
            // 
            // webvisuCheckBox
            // 
            resources.ApplyResources(this.webvisuCheckBox, "webvisuCheckBox");
            this.webvisuCheckBox.Name = "webvisuCheckBox";
            this.webvisuCheckBox.UseVisualStyleBackColor = true;
            // 
            // cdpxIOCheckBox
            // 
            resources.ApplyResources(this.cdpxIOCheckBox, "cdpxIOCheckBox");
            this.cdpxIOCheckBox.Name = "cdpxIOCheckBox";
            this.cdpxIOCheckBox.UseVisualStyleBackColor = true;
            // 
            // cdpxIO1CheckBox
            // 
            resources.ApplyResources(this.cdpxIO1CheckBox, "cdpxIO1CheckBox");
            this.cdpxIO1CheckBox.Name = "cdpxIO1CheckBox";
            this.cdpxIO1CheckBox.UseVisualStyleBackColor = true;
            // 
            // cdpxIO2CheckBox
            // 
            resources.ApplyResources(this.cdpxIO2CheckBox, "cdpxIO2CheckBox");
            this.cdpxIO2CheckBox.Name = "cdpxIO2CheckBox";
            this.cdpxIO2CheckBox.UseVisualStyleBackColor = true;
            // 
            // etherCatCheckBox
            // 
            resources.ApplyResources(this.etherCatCheckBox, "etherCatCheckBox");
            this.etherCatCheckBox.Name = "etherCatCheckBox";
            this.etherCatCheckBox.UseVisualStyleBackColor = true;
            // 
            // canLocalDeviceCheckBox
            // 
            resources.ApplyResources(this.canLocalDeviceCheckBox, "canLocalDeviceCheckBox");
            this.canLocalDeviceCheckBox.Name = "canLocalDeviceCheckBox";
            this.canLocalDeviceCheckBox.UseVisualStyleBackColor = true;
            // 
            // serialDeviceCheckBox
            // 
            resources.ApplyResources(this.serialDeviceCheckBox, "serialDeviceCheckBox");
            this.serialDeviceCheckBox.Name = "serialDeviceCheckBox";
            this.serialDeviceCheckBox.UseVisualStyleBackColor = true;
            // 
            // roboticsCheckBox
            // 
            resources.ApplyResources(this.roboticsCheckBox, "roboticsCheckBox");
            this.roboticsCheckBox.Name = "roboticsCheckBox";
            this.roboticsCheckBox.UseVisualStyleBackColor = true;
            // 
            // WizardForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.roboticsCheckBox);
            this.Controls.Add(this.serialDeviceCheckBox);
            this.Controls.Add(this.canLocalDeviceCheckBox);
            this.Controls.Add(this.etherCatCheckBox);
            this.Controls.Add(this.cdpxIO2CheckBox);
            this.Controls.Add(this.cdpxIO1CheckBox);
            this.Controls.Add(this.cdpxIOCheckBox);
            this.Controls.Add(this.webvisuCheckBox);
            this.Controls.Add(this.allVersionsCheckBox);
            this.Controls.Add(this.ioLinkDeviceCheckBox);
            this.Controls.Add(this.languageLabel);
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.canOpenCheckbox);
            this.Controls.Add(this.ioLinkMasterCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.deviceComboBox);
            this.Name = "WizardForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Option Class

        /// <summary>
        /// A mutable record. Type and Id feed DeviceCapability.Supports, and Enabled is set only in
        /// OnLoad or AllOptions to decide whether the box is shown.
        /// </summary>
        private class Option
        {
            public Control Control;
            public int Type;
            public string Id;
            public bool Enabled;
        }

        #endregion
    }
}
