/*
 * Runs an axis configuration page for digital I/O. It shows labels for input pins, combo boxes
 * that pick output functions, a mode-selection checkbox and an offline-mode selector, and keeps
 * them in step with parameter variables. OnSelection subscribes to changes in online status,
 * controller configuration, live digital inputs, control interface, flying-measure use and the
 * mode variables, and OnDeselection removes the same handlers. The handlers feed
 * UpdateSelectedMode, which derives the active mode while online, and UpdateControls, which sets
 * enablement and then calls UpdateDigitalInputPins and UpdateDigitalOutputLists. Each update moves
 * itself onto the form's UI thread and stops once ServiceProvider is null.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface {
    
    
    /// <summary>
    /// AxisIndex picks both the MultiDevice entry whose live digital inputs are read and the upload
    /// and download method names used by the communication adapter.
    /// </summary>
    public class DigitalPanel : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.AxisPage {                
        
        /// <summary>
        /// Bound in InitSP to the EnableModeSelection variable. While offline, clearing it makes
        /// UpdateSelectedMode force SinglePositionSet.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableModeSelection;
        
        /// <summary>
        /// The first output combo. UpdateDigitalOutputLists rebinds it to Output1 or OutputSync1
        /// and swaps its filter to match the current mode.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDigitalOut1;
        
        /// <summary>
        /// The second output combo. Depending on the mode it is bound to Output2, OutputSync2 or
        /// OutputTeach2, and it is disabled while jogging/teaching is active.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDigitalOut2;
        
        /// <summary>
        /// The third output combo. It stays bound to Output3 as set in InitSP, because
        /// UpdateDigitalOutputLists never rebinds it.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDigitalOut3;
        
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDout1;
        
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDout2;
        
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDout3;
        
        /// <summary>
        /// Bound to SelectedOfflineMode. It is deactivated while online or when the control
        /// interface is Synchronisation.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelOfflineModeSelection;
        
        /// <summary>
        /// Owns the group boxes that InitializeComponent creates with it, and Dispose releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalIn;
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalOut;
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxModeControl;
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOfflineMode;
        
        /// <summary>
        /// Labels I00 to I13 have no variable link (TextVarLink is null). They only show the text
        /// behind the translation keys set in SetTranslationKeys.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelI00;
        
        private Zallevia.EditorSDK.Forms.Label labelI01;
        
        private Zallevia.EditorSDK.Forms.Label labelI02;
        
        private Zallevia.EditorSDK.Forms.Label labelI03;
        
        private Zallevia.EditorSDK.Forms.Label labelI04;
        
        private Zallevia.EditorSDK.Forms.Label labelI05;
        
        private Zallevia.EditorSDK.Forms.Label labelI06;
        
        private Zallevia.EditorSDK.Forms.Label labelI07;
        
        private Zallevia.EditorSDK.Forms.Label labelI08;
        
        private Zallevia.EditorSDK.Forms.Label labelI09;
        
        private Zallevia.EditorSDK.Forms.Label labelI10;
        
        private Zallevia.EditorSDK.Forms.Label labelI11;
        
        private Zallevia.EditorSDK.Forms.Label labelI12;
        
        private Zallevia.EditorSDK.Forms.Label labelI13;
        
        /// <summary>
        /// Read-only panel whose value is a fixed translated text that UpdateText writes, not a
        /// linked variable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDigitalOut0;
        
        /// <summary>
        /// Shows SelectedMode while online. Offline, UpdateDigitalOutputLists unlinks it and blanks
        /// its text.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSelectedMode;
        
        /// <summary>
        /// Parameterless constructor that only builds the layout, with no translation keys or help
        /// bookmarks.
        /// </summary>
        public DigitalPanel() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Normal runtime constructor. SetBookmarks must follow SetTranslationKeys because it
        /// copies the keys just set into the help bookmarks, so reversing the two would copy the
        /// keys the controls held before.
        /// </summary>
        public DigitalPanel(
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.AxisPageConfiguration configuration) : 
                base(configuration) {
            this.InitializeComponent();
            this.SetTranslationKeys();
            this.SetBookmarks();
        }
        
        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and the base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Each get builds a fresh adapter. It pairs the translation key of the mode-control group
        /// with the checkbox's variable, and the label key of each of the three output combos with
        /// the full names of Output1 to Output3. The adapter also carries one upload and one
        /// download method name for this axis.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter {
            get {
                System.Collections.ArrayList arrayListSyncUnits = new System.Collections.ArrayList();
                // The third argument is empty for every unit. ArrayList.ToArray(typeof(...)) later
                // returns an Array whose element type is SynchronisationUnit, which is why the
                // cast to the typed array succeeds.
                arrayListSyncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.groupBoxModeControl.TranslationKey, this.checkBoxEnableModeSelection.CheckedVar, string.Empty));
                arrayListSyncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.comboPanelDigitalOut1.LabelTranslationKey, Params.Cmmx.Axis.Controller.Interface.Digital.Output1.FullName, string.Empty));
                arrayListSyncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.comboPanelDigitalOut2.LabelTranslationKey, Params.Cmmx.Axis.Controller.Interface.Digital.Output2.FullName, string.Empty));
                arrayListSyncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.comboPanelDigitalOut3.LabelTranslationKey, Params.Cmmx.Axis.Controller.Interface.Digital.Output3.FullName, string.Empty));
                return new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewInterface.ID, new string[] {
                            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.CommunicationMethodsManager.GetMethodUploadPageInterfaceDigital(this.AxisIndex)}, new string[] {
                            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.CommunicationMethodsManager.GetMethodDownloadPageInterfaceDigital(this.AxisIndex)}, ((Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[])(arrayListSyncUnits.ToArray(typeof(Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit)))));
            }
        }
        
        /// <summary>
        /// The base selection runs first. After the handlers are attached, the page is brought up
        /// to date once without waiting for any variable change.
        /// </summary>
        public override void OnSelection() {
            base.OnSelection();
            // ControlInterface is the only one observed through ValueChanged; every other variable
            // here is observed through AsyncValueChanged.
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged += new System.EventHandler(this.ControlInterfaceValueChanged);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.AsyncValueChanged += new System.EventHandler(this.FlyingMeasureUsedValueChanged);
            ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.AsyncValueChanged += new System.EventHandler(this.OnlineValueChanged);
            Params.Cmmx.Axis.Device.ControllerConfiguration.AsyncValueChanged += new System.EventHandler(this.ControllerConfigurationValueChanged);
            ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.MultiDevice[this.AxisIndex].Data.DigitalInputs.AsyncValueChanged += new System.EventHandler(this.DigitalInputsValueChanged);
            // SelectedModeValueChanged is attached to two variables, the online mode and the
            // offline mode, so a change in either rewrites the pin functions and the output lists.
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.AsyncValueChanged += new System.EventHandler(this.SelectedModeValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode.AsyncValueChanged += new System.EventHandler(this.SelectedModeValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.AsyncValueChanged += new System.EventHandler(this.EnableModeSelectionValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged +=
                new System.EventHandler(this.TransTableLanguageChanged);
            // UpdateControls runs before UpdateSelectedMode, so pins and lists are first built
            // from the stored mode. UpdateSelectedMode may then replace SelectedMode with the mode
            // derived from the device.
            this.UpdateText();
            this.UpdateControls();
            this.UpdateSelectedMode();
        }
        
        /// <summary>
        /// Removes the same nine handlers that OnSelection attaches. Passing a new delegate works
        /// because C# delegates compare equal when the target and the method match.
        /// </summary>
        public override void OnDeselection() {
            base.OnDeselection();
            ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.AsyncValueChanged -= new System.EventHandler(this.OnlineValueChanged);
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged -= new System.EventHandler(this.ControlInterfaceValueChanged);
            Params.Cmmx.Axis.Device.ControllerConfiguration.AsyncValueChanged -= new System.EventHandler(this.ControllerConfigurationValueChanged);
            ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.MultiDevice[this.AxisIndex].Data.DigitalInputs.AsyncValueChanged -= new System.EventHandler(this.DigitalInputsValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.AsyncValueChanged -= new System.EventHandler(this.SelectedModeValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode.AsyncValueChanged -= new System.EventHandler(this.SelectedModeValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.AsyncValueChanged -= new System.EventHandler(this.EnableModeSelectionValueChanged);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.AsyncValueChanged -= new System.EventHandler(this.FlyingMeasureUsedValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged -= new System.EventHandler(this.TransTableLanguageChanged);
        }
        
        /// <summary>
        /// The page counts as valid exactly when the Digital interface variable group reports
        /// Valid.
        /// </summary>
        public override bool IsValid() {
            return Params.Cmmx.Axis.Controller.Interface.Digital.GetVar().Valid;
        }
        
        /// <summary>
        /// Binds controls to their variables once the service provider is available. The output
        /// filters set here are only a starting point, because UpdateDigitalOutputLists replaces
        /// them for the current mode.
        /// </summary>
        protected override void InitSP() {
            base.InitSP();
            this.checkBoxEnableModeSelection.CheckedVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection;
            // Starts blank, because the SelectedMode link is attached only later, while online, in
            // UpdateDigitalOutputLists.
            this.valuePanelSelectedMode.ValueText = string.Empty;
            this.comboPanelDigitalOut1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output1;
            this.comboPanelDigitalOut2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output2;
            this.comboPanelDigitalOut3.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output3;
            this.comboPanelOfflineModeSelection.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode;
            this.comboPanelDigitalOut1.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
            this.comboPanelDigitalOut2.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
            this.comboPanelDigitalOut3.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
        }
        
        /// <summary>
        /// Builds the layout. Input labels sit in two columns spaced 24 pixels apart: I00 to I07 at
        /// x=6 and I08 to I13 at x=162, so labelI03 sits at y = 24 + 3*24 = 96. The output group
        /// sits to the right at x=364, between the mode-control group on top and the offline-mode
        /// group at y=291.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDigitalIn = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelI12 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI13 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI05 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI06 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI07 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI04 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI09 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI10 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI11 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI08 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI01 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI02 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI03 = new Zallevia.EditorSDK.Forms.Label();
            this.labelI00 = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelDout3 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelDout1 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelDout2 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxDigitalOut = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelDigitalOut3 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelDigitalOut0 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelDigitalOut1 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelDigitalOut2 = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxModeControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxEnableModeSelection = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelSelectedMode = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOfflineMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelOfflineModeSelection = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxDigitalIn.SuspendLayout();
            this.groupBoxDigitalOut.SuspendLayout();
            this.groupBoxModeControl.SuspendLayout();
            this.groupBoxOfflineMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDigitalIn
            // 
            this.groupBoxDigitalIn.ComponentsEnabled = true;
            this.groupBoxDigitalIn.Controls.Add(this.labelI12);
            this.groupBoxDigitalIn.Controls.Add(this.labelI13);
            this.groupBoxDigitalIn.Controls.Add(this.labelI05);
            this.groupBoxDigitalIn.Controls.Add(this.labelI06);
            this.groupBoxDigitalIn.Controls.Add(this.labelI07);
            this.groupBoxDigitalIn.Controls.Add(this.labelI04);
            this.groupBoxDigitalIn.Controls.Add(this.labelI09);
            this.groupBoxDigitalIn.Controls.Add(this.labelI10);
            this.groupBoxDigitalIn.Controls.Add(this.labelI11);
            this.groupBoxDigitalIn.Controls.Add(this.labelI08);
            this.groupBoxDigitalIn.Controls.Add(this.labelI01);
            this.groupBoxDigitalIn.Controls.Add(this.labelI02);
            this.groupBoxDigitalIn.Controls.Add(this.labelI03);
            this.groupBoxDigitalIn.Controls.Add(this.labelI00);
            this.groupBoxDigitalIn.Location = new System.Drawing.Point(8, 70);
            this.groupBoxDigitalIn.Name = "groupBoxDigitalIn";
            this.groupBoxDigitalIn.Size = new System.Drawing.Size(350, 215);
            this.groupBoxDigitalIn.TabIndex = 1;
            this.groupBoxDigitalIn.TabStop = false;
            this.groupBoxDigitalIn.Text = "groupBoxDigitalIn";
            this.groupBoxDigitalIn.TranslationKey = null;
            // 
            // labelI12
            // 
            this.labelI12.DisplayFormat.ReadOnly = false;
            this.labelI12.Location = new System.Drawing.Point(162, 120);
            this.labelI12.Name = "labelI12";
            this.labelI12.Size = new System.Drawing.Size(184, 20);
            this.labelI12.TabIndex = 25;
            this.labelI12.Text = "labelI12";
            this.labelI12.TextVarLink = null;
            // 
            // labelI13
            // 
            this.labelI13.DisplayFormat.ReadOnly = false;
            this.labelI13.Location = new System.Drawing.Point(162, 144);
            this.labelI13.Name = "labelI13";
            this.labelI13.Size = new System.Drawing.Size(184, 20);
            this.labelI13.TabIndex = 24;
            this.labelI13.Text = "labelI13";
            this.labelI13.TextVarLink = null;
            // 
            // labelI05
            // 
            this.labelI05.DisplayFormat.ReadOnly = false;
            this.labelI05.Location = new System.Drawing.Point(6, 144);
            this.labelI05.Name = "labelI05";
            this.labelI05.Size = new System.Drawing.Size(152, 20);
            this.labelI05.TabIndex = 23;
            this.labelI05.Text = "labelI05";
            this.labelI05.TextVarLink = null;
            // 
            // labelI06
            // 
            this.labelI06.DisplayFormat.ReadOnly = false;
            this.labelI06.Location = new System.Drawing.Point(6, 168);
            this.labelI06.Name = "labelI06";
            this.labelI06.Size = new System.Drawing.Size(152, 20);
            this.labelI06.TabIndex = 22;
            this.labelI06.Text = "labelI06";
            this.labelI06.TextVarLink = null;
            // 
            // labelI07
            // 
            this.labelI07.DisplayFormat.ReadOnly = false;
            this.labelI07.Location = new System.Drawing.Point(6, 192);
            this.labelI07.Name = "labelI07";
            this.labelI07.Size = new System.Drawing.Size(152, 20);
            this.labelI07.TabIndex = 21;
            this.labelI07.Text = "labelI07";
            this.labelI07.TextVarLink = null;
            // 
            // labelI04
            // 
            this.labelI04.DisplayFormat.ReadOnly = false;
            this.labelI04.Location = new System.Drawing.Point(6, 120);
            this.labelI04.Name = "labelI04";
            this.labelI04.Size = new System.Drawing.Size(152, 20);
            this.labelI04.TabIndex = 20;
            this.labelI04.Text = "labelI04";
            this.labelI04.TextVarLink = null;
            // 
            // labelI09
            // 
            this.labelI09.DisplayFormat.ReadOnly = false;
            this.labelI09.Location = new System.Drawing.Point(162, 48);
            this.labelI09.Name = "labelI09";
            this.labelI09.Size = new System.Drawing.Size(184, 20);
            this.labelI09.TabIndex = 19;
            this.labelI09.Text = "labelI09";
            this.labelI09.TextVarLink = null;
            // 
            // labelI10
            // 
            this.labelI10.DisplayFormat.ReadOnly = false;
            this.labelI10.Location = new System.Drawing.Point(162, 72);
            this.labelI10.Name = "labelI10";
            this.labelI10.Size = new System.Drawing.Size(184, 20);
            this.labelI10.TabIndex = 17;
            this.labelI10.Text = "labelI10";
            this.labelI10.TextVarLink = null;
            // 
            // labelI11
            // 
            this.labelI11.DisplayFormat.ReadOnly = false;
            this.labelI11.Location = new System.Drawing.Point(162, 96);
            this.labelI11.Name = "labelI11";
            this.labelI11.Size = new System.Drawing.Size(184, 20);
            this.labelI11.TabIndex = 15;
            this.labelI11.Text = "labelI11";
            this.labelI11.TextVarLink = null;
            // 
            // labelI08
            // 
            this.labelI08.DisplayFormat.ReadOnly = false;
            this.labelI08.Location = new System.Drawing.Point(162, 24);
            this.labelI08.Name = "labelI08";
            this.labelI08.Size = new System.Drawing.Size(184, 20);
            this.labelI08.TabIndex = 13;
            this.labelI08.Text = "labelI08";
            this.labelI08.TextVarLink = null;
            // 
            // labelI01
            // 
            this.labelI01.DisplayFormat.ReadOnly = false;
            this.labelI01.Location = new System.Drawing.Point(6, 48);
            this.labelI01.Name = "labelI01";
            this.labelI01.Size = new System.Drawing.Size(152, 20);
            this.labelI01.TabIndex = 11;
            this.labelI01.Text = "labelI01";
            this.labelI01.TextVarLink = null;
            // 
            // labelI02
            // 
            this.labelI02.DisplayFormat.ReadOnly = false;
            this.labelI02.Location = new System.Drawing.Point(6, 72);
            this.labelI02.Name = "labelI02";
            this.labelI02.Size = new System.Drawing.Size(152, 20);
            this.labelI02.TabIndex = 9;
            this.labelI02.Text = "labelI02";
            this.labelI02.TextVarLink = null;
            // 
            // labelI03
            // 
            this.labelI03.DisplayFormat.ReadOnly = false;
            this.labelI03.Location = new System.Drawing.Point(6, 96);
            this.labelI03.Name = "labelI03";
            this.labelI03.Size = new System.Drawing.Size(152, 20);
            this.labelI03.TabIndex = 7;
            this.labelI03.Text = "labelI03";
            this.labelI03.TextVarLink = null;
            // 
            // labelI00
            // 
            this.labelI00.DisplayFormat.ReadOnly = false;
            this.labelI00.Location = new System.Drawing.Point(6, 24);
            this.labelI00.Name = "labelI00";
            this.labelI00.Size = new System.Drawing.Size(152, 20);
            this.labelI00.TabIndex = 1;
            this.labelI00.Text = "labelI00";
            this.labelI00.TextVarLink = null;
            // 
            // comboPanelDout3
            // 
            this.comboPanelDout3.ComboBoxFilter = null;
            this.comboPanelDout3.Command = null;
            this.comboPanelDout3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDout3.LabelText = "comboPanelDout3";
            this.comboPanelDout3.LabelWidth = 144;
            this.comboPanelDout3.LinkedVar = null;
            this.comboPanelDout3.Location = new System.Drawing.Point(8, 88);
            this.comboPanelDout3.Name = "comboPanelDout3";
            this.comboPanelDout3.SelectedIndex = -1;
            this.comboPanelDout3.SelectedItem = null;
            this.comboPanelDout3.SelectedValue = null;
            this.comboPanelDout3.Size = new System.Drawing.Size(280, 24);
            this.comboPanelDout3.TabIndex = 9;
            // 
            // comboPanelDout1
            // 
            this.comboPanelDout1.ComboBoxFilter = null;
            this.comboPanelDout1.Command = null;
            this.comboPanelDout1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDout1.LabelText = "comboPanelDout1";
            this.comboPanelDout1.LabelWidth = 144;
            this.comboPanelDout1.LinkedVar = null;
            this.comboPanelDout1.Location = new System.Drawing.Point(8, 40);
            this.comboPanelDout1.Name = "comboPanelDout1";
            this.comboPanelDout1.SelectedIndex = -1;
            this.comboPanelDout1.SelectedItem = null;
            this.comboPanelDout1.SelectedValue = null;
            this.comboPanelDout1.Size = new System.Drawing.Size(280, 24);
            this.comboPanelDout1.TabIndex = 7;
            // 
            // comboPanelDout2
            // 
            this.comboPanelDout2.ComboBoxFilter = null;
            this.comboPanelDout2.Command = null;
            this.comboPanelDout2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDout2.LabelText = "comboPanelDout2";
            this.comboPanelDout2.LabelWidth = 144;
            this.comboPanelDout2.LinkedVar = null;
            this.comboPanelDout2.Location = new System.Drawing.Point(8, 64);
            this.comboPanelDout2.Name = "comboPanelDout2";
            this.comboPanelDout2.SelectedIndex = -1;
            this.comboPanelDout2.SelectedItem = null;
            this.comboPanelDout2.SelectedValue = null;
            this.comboPanelDout2.Size = new System.Drawing.Size(280, 24);
            this.comboPanelDout2.TabIndex = 6;
            // 
            // groupBoxDigitalOut
            // 
            this.groupBoxDigitalOut.ComponentsEnabled = true;
            this.groupBoxDigitalOut.Controls.Add(this.comboPanelDigitalOut3);
            this.groupBoxDigitalOut.Controls.Add(this.valuePanelDigitalOut0);
            this.groupBoxDigitalOut.Controls.Add(this.comboPanelDigitalOut1);
            this.groupBoxDigitalOut.Controls.Add(this.comboPanelDigitalOut2);
            this.groupBoxDigitalOut.Location = new System.Drawing.Point(364, 70);
            this.groupBoxDigitalOut.Name = "groupBoxDigitalOut";
            this.groupBoxDigitalOut.Size = new System.Drawing.Size(260, 215);
            this.groupBoxDigitalOut.TabIndex = 3;
            this.groupBoxDigitalOut.TabStop = false;
            this.groupBoxDigitalOut.Text = "groupBoxDigitalOut";
            this.groupBoxDigitalOut.TranslationKey = null;
            // 
            // comboPanelDigitalOut3
            // 
            this.comboPanelDigitalOut3.ComboBoxFilter = null;
            this.comboPanelDigitalOut3.Command = null;
            this.comboPanelDigitalOut3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDigitalOut3.LabelText = "comboPanelDigitalOut3";
            this.comboPanelDigitalOut3.LabelWidth = 70;
            this.comboPanelDigitalOut3.LinkedVar = null;
            this.comboPanelDigitalOut3.Location = new System.Drawing.Point(6, 96);
            this.comboPanelDigitalOut3.Name = "comboPanelDigitalOut3";
            this.comboPanelDigitalOut3.SelectedIndex = -1;
            this.comboPanelDigitalOut3.SelectedItem = null;
            this.comboPanelDigitalOut3.SelectedValue = null;
            this.comboPanelDigitalOut3.Size = new System.Drawing.Size(248, 24);
            this.comboPanelDigitalOut3.TabIndex = 4;
            // 
            // valuePanelDigitalOut0
            // 
            this.valuePanelDigitalOut0.Command = null;
            this.valuePanelDigitalOut0.DisplayFormat.ReadOnly = false;
            this.valuePanelDigitalOut0.Editable = false;
            this.valuePanelDigitalOut0.EditFormat.ReadOnly = false;
            this.valuePanelDigitalOut0.LabelText = "valuePanelDigitalOut0";
            this.valuePanelDigitalOut0.LabelWidth = 70;
            this.valuePanelDigitalOut0.LinkedVar = null;
            this.valuePanelDigitalOut0.Location = new System.Drawing.Point(6, 24);
            this.valuePanelDigitalOut0.MaxValue = 0;
            this.valuePanelDigitalOut0.MinValue = 0;
            this.valuePanelDigitalOut0.Name = "valuePanelDigitalOut0";
            this.valuePanelDigitalOut0.ShowUnit = false;
            this.valuePanelDigitalOut0.Size = new System.Drawing.Size(232, 24);
            this.valuePanelDigitalOut0.TabIndex = 0;
            this.valuePanelDigitalOut0.TabStop = false;
            this.valuePanelDigitalOut0.UnitWidth = 40;
            this.valuePanelDigitalOut0.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelDigitalOut0.ValueText = "";
            this.valuePanelDigitalOut0.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // comboPanelDigitalOut1
            // 
            this.comboPanelDigitalOut1.ComboBoxFilter = null;
            this.comboPanelDigitalOut1.Command = null;
            this.comboPanelDigitalOut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDigitalOut1.LabelText = "comboPanelDigitalOut1";
            this.comboPanelDigitalOut1.LabelWidth = 70;
            this.comboPanelDigitalOut1.LinkedVar = null;
            this.comboPanelDigitalOut1.Location = new System.Drawing.Point(6, 48);
            this.comboPanelDigitalOut1.Name = "comboPanelDigitalOut1";
            this.comboPanelDigitalOut1.SelectedIndex = -1;
            this.comboPanelDigitalOut1.SelectedItem = null;
            this.comboPanelDigitalOut1.SelectedValue = null;
            this.comboPanelDigitalOut1.Size = new System.Drawing.Size(248, 24);
            this.comboPanelDigitalOut1.TabIndex = 2;
            // 
            // comboPanelDigitalOut2
            // 
            this.comboPanelDigitalOut2.ComboBoxFilter = null;
            this.comboPanelDigitalOut2.Command = null;
            this.comboPanelDigitalOut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDigitalOut2.LabelText = "comboPanelDigitalOut2";
            this.comboPanelDigitalOut2.LabelWidth = 70;
            this.comboPanelDigitalOut2.LinkedVar = null;
            this.comboPanelDigitalOut2.Location = new System.Drawing.Point(6, 72);
            this.comboPanelDigitalOut2.Name = "comboPanelDigitalOut2";
            this.comboPanelDigitalOut2.SelectedIndex = -1;
            this.comboPanelDigitalOut2.SelectedItem = null;
            this.comboPanelDigitalOut2.SelectedValue = null;
            this.comboPanelDigitalOut2.Size = new System.Drawing.Size(248, 24);
            this.comboPanelDigitalOut2.TabIndex = 3;
            // 
            // groupBoxModeControl
            // 
            this.groupBoxModeControl.ComponentsEnabled = true;
            this.groupBoxModeControl.Controls.Add(this.checkBoxEnableModeSelection);
            this.groupBoxModeControl.Controls.Add(this.valuePanelSelectedMode);
            this.groupBoxModeControl.Location = new System.Drawing.Point(8, 8);
            this.groupBoxModeControl.Name = "groupBoxModeControl";
            this.groupBoxModeControl.Size = new System.Drawing.Size(616, 56);
            this.groupBoxModeControl.TabIndex = 0;
            this.groupBoxModeControl.TabStop = false;
            this.groupBoxModeControl.Text = "groupBoxModeControl";
            this.groupBoxModeControl.TranslationKey = null;
            // 
            // checkBoxEnableModeSelection
            // 
            this.checkBoxEnableModeSelection.CheckedVarLink = null;
            this.checkBoxEnableModeSelection.Location = new System.Drawing.Point(8, 24);
            this.checkBoxEnableModeSelection.Name = "checkBoxEnableModeSelection";
            this.checkBoxEnableModeSelection.Size = new System.Drawing.Size(112, 24);
            this.checkBoxEnableModeSelection.TabIndex = 1;
            this.checkBoxEnableModeSelection.Text = "checkBoxEnableModeSelection";
            // 
            // valuePanelSelectedMode
            // 
            this.valuePanelSelectedMode.Command = null;
            this.valuePanelSelectedMode.DisplayFormat.ReadOnly = false;
            this.valuePanelSelectedMode.Editable = false;
            this.valuePanelSelectedMode.EditFormat.ReadOnly = false;
            this.valuePanelSelectedMode.EnumBinding = true;
            this.valuePanelSelectedMode.LabelText = "valuePanelSelectedMode";
            this.valuePanelSelectedMode.LabelWidth = 96;
            this.valuePanelSelectedMode.LinkedVar = null;
            this.valuePanelSelectedMode.Location = new System.Drawing.Point(128, 24);
            this.valuePanelSelectedMode.MaxValue = 0;
            this.valuePanelSelectedMode.MinValue = 0;
            this.valuePanelSelectedMode.Name = "valuePanelSelectedMode";
            this.valuePanelSelectedMode.Size = new System.Drawing.Size(288, 24);
            this.valuePanelSelectedMode.TabIndex = 2;
            this.valuePanelSelectedMode.TabStop = false;
            this.valuePanelSelectedMode.UnitWidth = 16;
            this.valuePanelSelectedMode.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSelectedMode.ValueText = "";
            this.valuePanelSelectedMode.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxOfflineMode
            // 
            this.groupBoxOfflineMode.ComponentsEnabled = true;
            this.groupBoxOfflineMode.Controls.Add(this.comboPanelOfflineModeSelection);
            this.groupBoxOfflineMode.Location = new System.Drawing.Point(8, 291);
            this.groupBoxOfflineMode.Name = "groupBoxOfflineMode";
            this.groupBoxOfflineMode.Size = new System.Drawing.Size(616, 56);
            this.groupBoxOfflineMode.TabIndex = 4;
            this.groupBoxOfflineMode.TabStop = false;
            this.groupBoxOfflineMode.Text = "groupBoxOfflineMode";
            this.groupBoxOfflineMode.TranslationKey = null;
            // 
            // comboPanelOfflineModeSelection
            // 
            this.comboPanelOfflineModeSelection.ComboBoxFilter = null;
            this.comboPanelOfflineModeSelection.Command = null;
            this.comboPanelOfflineModeSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelOfflineModeSelection.LabelText = "comboPanelOfflineModeSelection";
            this.comboPanelOfflineModeSelection.LabelWidth = 96;
            this.comboPanelOfflineModeSelection.LinkedVar = null;
            this.comboPanelOfflineModeSelection.Location = new System.Drawing.Point(8, 24);
            this.comboPanelOfflineModeSelection.Name = "comboPanelOfflineModeSelection";
            this.comboPanelOfflineModeSelection.SelectedIndex = -1;
            this.comboPanelOfflineModeSelection.SelectedItem = null;
            this.comboPanelOfflineModeSelection.SelectedValue = null;
            this.comboPanelOfflineModeSelection.Size = new System.Drawing.Size(272, 24);
            this.comboPanelOfflineModeSelection.TabIndex = 5;
            // 
            // DigitalPanel
            // 
            this.Controls.Add(this.groupBoxOfflineMode);
            this.Controls.Add(this.groupBoxModeControl);
            this.Controls.Add(this.groupBoxDigitalOut);
            this.Controls.Add(this.groupBoxDigitalIn);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalPanel";
            this.Size = new System.Drawing.Size(1434, 704);
            this.groupBoxDigitalIn.ResumeLayout(false);
            this.groupBoxDigitalOut.ResumeLayout(false);
            this.groupBoxModeControl.ResumeLayout(false);
            this.groupBoxOfflineMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Translation keys drive the visible text. SetBookmarks later reuses these exact keys as
        /// help bookmarks.
        /// </summary>
        protected void SetTranslationKeys() {
            this.labelI00.TranslationKey = Translations.InterfaceDigitalI00.ID;
            this.labelI01.TranslationKey = Translations.InterfaceDigitalI01.ID;
            this.labelI02.TranslationKey = Translations.InterfaceDigitalI02.ID;
            this.labelI03.TranslationKey = Translations.InterfaceDigitalI03.ID;
            this.labelI04.TranslationKey = Translations.InterfaceDigitalI04.ID;
            this.labelI05.TranslationKey = Translations.InterfaceDigitalI05.ID;
            this.labelI06.TranslationKey = Translations.InterfaceDigitalI06.ID;
            this.labelI07.TranslationKey = Translations.InterfaceDigitalI07.ID;
            this.labelI08.TranslationKey = Translations.InterfaceDigitalI08.ID;
            this.labelI09.TranslationKey = Translations.InterfaceDigitalI09.ID;
            this.labelI10.TranslationKey = Translations.InterfaceDigitalI10.ID;
            this.labelI11.TranslationKey = Translations.InterfaceDigitalI11.ID;
            this.labelI12.TranslationKey = Translations.InterfaceDigitalI12.ID;
            this.labelI13.TranslationKey = Translations.InterfaceDigitalI13.ID;
            this.groupBoxModeControl.TranslationKey = Translations.InterfaceDigitalSelectedModeGroup.ID;
            this.checkBoxEnableModeSelection.TranslationKey = Translations.InterfaceDigitalEnableModeSelection.ID;
            this.valuePanelSelectedMode.LabelTranslationKey = Translations.InterfaceDigitalSelectedMode.ID;
            this.valuePanelSelectedMode.LabelTranslationKey = Translations.InterfaceDigitalSelectedMode.ID;
            this.groupBoxDigitalIn.TranslationKey = Translations.InterfaceDigitalInputGroup.ID;
            this.groupBoxDigitalOut.TranslationKey = Translations.InterfaceDigitalOutputGroup.ID;
            this.groupBoxOfflineMode.TranslationKey = Translations.InterfaceOfflineModeSelectionGroup.ID;
            this.valuePanelDigitalOut0.LabelTranslationKey = Translations.InterfaceDigitalOut0.ID;
            this.comboPanelDigitalOut1.LabelTranslationKey = Translations.InterfaceDigitalOut1.ID;
            this.comboPanelDigitalOut2.LabelTranslationKey = Translations.InterfaceDigitalOut2.ID;
            this.comboPanelDigitalOut3.LabelTranslationKey = Translations.InterfaceDigitalOut3.ID;
            this.comboPanelOfflineModeSelection.LabelTranslationKey = Translations.InterfaceOfflineModeSelection.ID;
        }
        
        /// <summary>
        /// base.GetType() still returns the runtime type, so the help file name is "DigitalPanel"
        /// for this class and the subclass's own name for any subclass.
        /// </summary>
        protected void SetBookmarks() {
            this.HelpInfo.HelpFile = base.GetType().Name;
            this.checkBoxEnableModeSelection.HelpInfo.Bookmark = this.checkBoxEnableModeSelection.TranslationKey;
            this.valuePanelSelectedMode.HelpInfo.Bookmark = this.valuePanelSelectedMode.LabelTranslationKey;
            this.valuePanelDigitalOut0.HelpInfo.Bookmark = this.valuePanelDigitalOut0.LabelTranslationKey;
            this.comboPanelDigitalOut1.HelpInfo.Bookmark = this.comboPanelDigitalOut1.LabelTranslationKey;
            this.comboPanelDigitalOut2.HelpInfo.Bookmark = this.comboPanelDigitalOut2.LabelTranslationKey;
            this.comboPanelDigitalOut3.HelpInfo.Bookmark = this.comboPanelDigitalOut3.LabelTranslationKey;
            this.comboPanelOfflineModeSelection.HelpInfo.Bookmark = this.comboPanelOfflineModeSelection.LabelTranslationKey;
        }

        /// <summary>
        /// Flying-measure use changes whether the checkbox may be enabled and what pins 9 and 12
        /// carry, so a full control refresh is needed.
        /// </summary>
        private void FlyingMeasureUsedValueChanged(object sender, System.EventArgs e) {
            this.UpdateControls();
        }

        /// <summary>
        /// Live input bits feed the online mode derivation in UpdateSelectedMode.
        /// </summary>
        private void DigitalInputsValueChanged(object sender, System.EventArgs e) {
            this.UpdateSelectedMode();
        }

        /// <summary>
        /// The control interface affects both the derived mode and control enablement, so both
        /// updates run. Each one posts itself separately when called off the UI thread.
        /// </summary>
        private void ControlInterfaceValueChanged(object sender, System.EventArgs e) {
            this.UpdateSelectedMode();
            this.UpdateControls();
        }

        /// <summary>
        /// The controller configuration supplies the bit 0x20 that gates both input-based mode
        /// checks.
        /// </summary>
        private void ControllerConfigurationValueChanged(object sender, System.EventArgs e) {
            this.UpdateSelectedMode();
        }

        /// <summary>
        /// Switching online or offline changes which mode variable is read and which controls are
        /// active, so both the mode and the controls are refreshed.
        /// </summary>
        private void OnlineValueChanged(object sender, System.EventArgs e) {
            this.UpdateSelectedMode();
            this.UpdateControls();
        }

        private void EnableModeSelectionValueChanged(object sender, System.EventArgs e) {
            this.UpdateSelectedMode();
            this.UpdateControls();
        }
        
        private void TransTableLanguageChanged(object sender, System.EventArgs e) {
            this.UpdateText();
        }
        
        /// <summary>
        /// Changing either mode variable only needs the pin functions and output bindings rebuilt.
        /// The enablement flags do not depend on the mode.
        /// </summary>
        private void SelectedModeValueChanged(object sender, System.EventArgs e) {
            this.UpdateDigitalInputPins();
            this.UpdateDigitalOutputLists();
        }
        
        /// <summary>
        /// Re-run on every language change, because this value is plain translated text rather than
        /// a translation-keyed label.
        /// </summary>
        private void UpdateText() {
            this.valuePanelDigitalOut0.ValueText = this.ServiceProvider.TransTable.Translate(Translations.DigitalOutFunctionControllerReadyForOperation.ID);
        }

        /// <summary>
        /// The input pin functions are written into the parameter variables rather than into
        /// controls. Pins 4 to 7 are fixed, pins 9, 12 and 13 depend on flying measure and analog
        /// input use, and pins 0 to 3, 8, 10 and 11 depend on the mode.
        /// </summary>
        private void UpdateDigitalInputPins() {
            // Variable events can arrive on other threads. In that case the same method is queued
            // on the form's thread with BeginInvoke and this call returns at once. With no
            // ParentForm, it runs on the caller's thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired) {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.UpdateDigitalInputPins));
                return;
            }
            //If the ServiceProvider is released (after deselection) -> Nothing to do
            if (this.ServiceProvider == null) {
                return;
            }
            // This analog-input flag is read here without a change subscription, so its value
            // counts only when one of the subscribed events triggers an update.
            bool numeratedVelocity = Params.Cmmx.Axis.Controller.Interface.Analog.Input.AnalogInputUsed.Value;
            bool flyingMeasuereUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value;
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum mode;
            // Online, the device's selected mode decides the layout. Offline, the user's offline
            // choice does.
            if (((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.Value) {
                mode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value;
            }
            else {
                mode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode.Value;
            }
            Params.Cmmx.Axis.Controller.Interface.Digital.Input4.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.EnablePower;
            Params.Cmmx.Axis.Controller.Interface.Digital.Input5.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.EnableControl;
            Params.Cmmx.Axis.Controller.Interface.Digital.Input6.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.LimitSwitch0;
            Params.Cmmx.Axis.Controller.Interface.Digital.Input7.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.LimitSwitch1;
            // With flying measure in use, pin 9 becomes the measurement start; otherwise it stays
            // the reference switch.
            Params.Cmmx.Axis.Controller.Interface.Digital.Input9.Value = flyingMeasuereUsed ? Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.FMStart : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.ReferenceSwitch;
            // Flying measure takes precedence over analog input for pin 12. With both in use, pin
            // 12 is Deactivated, pin 9 is FMStart and pin 13 is LimitSwitchMin.
            if (flyingMeasuereUsed) {
                Params.Cmmx.Axis.Controller.Interface.Digital.Input12.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Deactivated;
            }
            else if (numeratedVelocity) {
                Params.Cmmx.Axis.Controller.Interface.Digital.Input12.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.AnalogInput;
            }
            else {
                Params.Cmmx.Axis.Controller.Interface.Digital.Input12.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.ModeSelect0;
            }
            Params.Cmmx.Axis.Controller.Interface.Digital.Input13.Value = numeratedVelocity ? Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.LimitSwitchMin : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.JogToPosition;
            // Only pins 0 to 3, 8, 10 and 11 vary by mode. Any unlisted mode value leaves those
            // seven pins at whatever they held before.
            switch (mode) {
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SinglePositionSet:
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input0.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection0;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input1.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection1;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input2.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection2;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input3.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection3;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input8.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.StartPositioning;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input10.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection4;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input11.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection5;
                    break;
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching:
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input0.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection0;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input1.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection1;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input2.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection2;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input3.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection3;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input8.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Teach;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input10.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.JogPositive;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input11.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.JogNegative;
                    break;
                // Shares RecordSelection0 to RecordSelection2 on pins 0 to 2 with the single-set
                // and jog modes, but gives pin 3 and pins 8, 10 and 11 sequence controls.
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SequencedPositionSets:
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input0.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection0;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input1.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection1;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input2.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.RecordSelection2;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input3.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.HaltCourseProgram;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input8.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.StartCourseProgram;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input10.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Next1;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input11.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Next2;
                    break;
                // In synchronization mode, pins 2 and 3 carry the CLK24 and DIR24 functions, and
                // pins 0, 1, 10 and 11 are deactivated.
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SynchronizationMode:
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input0.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Deactivated;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input1.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Deactivated;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input2.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.CLK24;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input3.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.DIR24;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input8.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.StartSync;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input10.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Deactivated;
                    Params.Cmmx.Axis.Controller.Interface.Digital.Input11.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.DigitalInputFunctionEnum.Deactivated;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Derives the mode from the device only while online. Offline, it resets SelectedMode to
        /// SinglePositionSet whenever mode selection is disabled.
        /// </summary>
        private void UpdateSelectedMode() {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired) {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.UpdateSelectedMode));
                return;
            }
            //If the ServiceProvider is released (after deselection) -> Nothing to do
            if (this.ServiceProvider == null) {
                return;
            }
            if (((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.Value) {
                bool numeratedVelocity = Params.Cmmx.Axis.Controller.Interface.Analog.Input.AnalogInputUsed.Value;
                long controllerConfigurationValue = Params.Cmmx.Axis.Device.ControllerConfiguration.Value;
                const int chnEnable = 0x20;
                // Bit test on the controller configuration: 0x21 & 0x20 equals 0x20, giving true,
                // while 0x01 & 0x20 equals 0, giving false. When the result is false, both input
                // checks below are false.
                bool isSynchronizationModeEnabled = ((controllerConfigurationValue & chnEnable) == chnEnable);
                Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum newDigIntMode;
                Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum currentDigIntMode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value;
                int digitalInputValue = ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.MultiDevice[this.AxisIndex].Data.DigitalInputs.Value;
                const int unusedMask0 = 0x2000000;
                const int unusedMask1 = 0x10000000;
                // Example: with 0x20 set, inputs containing 0x2000000 but not 0x10000000, and a
                // non-Synchronisation interface, only the first check is true and the mode becomes
                // SequencedPositionSets.
                bool isNetSyncInputInUse = (((digitalInputValue & unusedMask0) > 0) && isSynchronizationModeEnabled);
                // While analog input is in use, this check is false whatever the input bit. Both
                // bits then only reach SequencedPositionSets, not SynchronizationMode.
                bool isNetPosInputInUse = (((digitalInputValue & unusedMask1) > 0) && !numeratedVelocity) && isSynchronizationModeEnabled;
                // A Synchronisation control interface forces SynchronizationMode even when the
                // configuration bit or the input bits are clear.
                if ((isNetSyncInputInUse && isNetPosInputInUse)
                    || (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)) {
                    newDigIntMode = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SynchronizationMode;
                } else if (isNetSyncInputInUse) {
                    newDigIntMode = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SequencedPositionSets;
                } else if (isNetPosInputInUse) {
                    newDigIntMode = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching;
                } else {
                    newDigIntMode = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SinglePositionSet;
                }
                // The derived mode is written only when it differs. SelectedModeValueChanged is
                // attached to this variable's AsyncValueChanged event.
                if (currentDigIntMode != newDigIntMode) {
                    Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value = newDigIntMode;
                }
            } else {
                // Offline with mode selection disabled, the mode is written without comparing it
                // to the current value first.
                if (!Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.Value) {
                    Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SinglePositionSet;
                }
            }
        }
        
        /// <summary>
        /// Sets enablement from the flying-measure flag, the control interface and online status,
        /// then rebuilds pins and output lists. Once this method is on the UI thread, those two
        /// calls run inline instead of being posted.
        /// </summary>
        private void UpdateControls() {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired) {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.UpdateControls));
                return;
            }
            //If the ServiceProvider is released (after deselection) -> Nothing to do
            if (this.ServiceProvider == null) {
                return;
            }
            bool isOnline = ((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
            // The checkbox is locked when flying measure is used or the interface is AnalogInput
            // or Synchronisation, and enabled in every other case.
            if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value
                || (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput)
                || (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)) {
                this.checkBoxEnableModeSelection.Enabled = false;
            }
            else {
                this.checkBoxEnableModeSelection.Enabled = true;
            }
            // Example: offline with a Synchronisation interface, the offline-mode combo and the
            // selected-mode panel are both deactivated. Online, only the offline combo is
            // deactivated.
            this.comboPanelOfflineModeSelection.Deactivated = isOnline || (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation);
            this.valuePanelSelectedMode.Deactivated = !isOnline && (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation);
            this.UpdateDigitalInputPins();
            this.UpdateDigitalOutputLists();
        }
        
        /// <summary>
        /// Rebinds the first two output combos and their filters for the effective mode, and
        /// decides whether they stay editable.
        /// </summary>
        private void UpdateDigitalOutputLists() {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired) {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.UpdateDigitalOutputLists));
                return;
            }
            //If the ServiceProvider is released (after deselection) -> Nothing to do
            if (this.ServiceProvider == null) {
                return;
            }
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum currentInterfaceMode;
            // Online, the selected-mode panel is linked to SelectedMode. Offline, its link is
            // removed and its text cleared, so it shows nothing.
            if (((Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT)Params).Drives.Device.Status.Online.Value) {
                currentInterfaceMode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value;
                this.valuePanelSelectedMode.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode;
            }
            else {
                currentInterfaceMode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode.Value;
                this.valuePanelSelectedMode.ValueVarLink = null;
                this.valuePanelSelectedMode.ValueText = string.Empty;
            }

            switch (currentInterfaceMode) {
                // Sync mode switches both combos to the sync filter and the OutputSync variables.
                // They are editable only when the control interface is Synchronisation.
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.SynchronizationMode:
                    this.comboPanelDigitalOut1.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionSyncFilter();
                    this.comboPanelDigitalOut2.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionSyncFilter();
                    this.comboPanelDigitalOut1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync1;
                    this.comboPanelDigitalOut2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync2;
                    if(Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value != Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation) {
                        this.comboPanelDigitalOut1.Enabled = false;
                        this.comboPanelDigitalOut2.Enabled = false;
                    } else {
                        this.comboPanelDigitalOut1.Enabled = true;
                        this.comboPanelDigitalOut2.Enabled = true;
                    }
                    break;
                // Jogging/teaching leaves combo 1 on Output1. Combo 2 shows OutputTeach2 with no
                // filter and cannot be edited.
                case Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching:
                    this.comboPanelDigitalOut1.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
                    this.comboPanelDigitalOut2.ComboBoxFilter = null;
                    this.comboPanelDigitalOut1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output1;
                    this.comboPanelDigitalOut2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.OutputTeach2;
                    this.comboPanelDigitalOut1.Enabled = true;
                    this.comboPanelDigitalOut2.Enabled = false;
                    break;
                // SinglePositionSet, SequencedPositionSets and any other mode value restore
                // Output1 and Output2 with the normal filter, and both combos stay editable.
                default:
                    this.comboPanelDigitalOut1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output1;
                    this.comboPanelDigitalOut2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Digital.Output2;
                    this.comboPanelDigitalOut1.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
                    this.comboPanelDigitalOut2.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters.DigitalOutFunctionFilter();
                    this.comboPanelDigitalOut1.Enabled = true;
                    this.comboPanelDigitalOut2.Enabled = true;
                    break;
            }
        }
    }
}
