// The drive plug-ins' pages and online pages place these controls, bind them to their variables and handle the requests
// they raise. The controls show the variables of the plug-in's service provider and raise events; what a request does is
// up to the page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes
{
    /// <summary>A state of a state list shown as a labelled LED switched by a variable.</summary>
    public class LedStateListItem : Zallevia.EditorSDK.Forms.LEDStateControl
    {
        public LedStateListItem()
        {
            Size = new Size(148, 18);
        }
    }

    /// <summary>A state of a state list shown as a labelled value; VisibleVar (if set) shows or hides it.</summary>
    public class ValuePanelStateListItem : Zallevia.EditorSDK.Forms.ValuePanel
    {
        private BoolVar visibleVar;

        public ValuePanelStateListItem()
        {
            Editable = false;
            Size = new Size(148, 20);
        }

        public BoolVar VisibleVar
        {
            get { return visibleVar; }
            set
            {
                if (visibleVar != null) visibleVar.ValueChanged -= VisibleVarValueChanged;
                visibleVar = value;
                if (visibleVar != null) visibleVar.ValueChanged += VisibleVarValueChanged;
                VisibleVarValueChanged(this, EventArgs.Empty);
            }
        }

        private void VisibleVarValueChanged(object sender, EventArgs e)
        {
            if (visibleVar != null) Visible = visibleVar.Value;
        }
    }

    /// <summary>A command of the CI terminal and its answer.</summary>
    public class CICommandItem
    {
        public CICommandItem(string command)
        {
            Command = command;
        }

        public string Command { get; private set; }

        public string Result { get; set; }
    }

    /// <summary>A controller value the optimisation control lets the user change online: the value of the plug-in, the
    /// value being tried in the device, its unit type and limits.</summary>
    public class OptimizationUnit
    {
        public OptimizationUnit(string translationKey, SimpleVar value, SimpleVar optimizeValue, string unitType, SimpleVar minimum, SimpleVar maximum)
        {
            TranslationKey = translationKey;
            Value = value;
            OptimizeValue = optimizeValue;
            UnitType = unitType;
            Minimum = minimum;
            Maximum = maximum;
        }

        public string TranslationKey { get; private set; }
        public SimpleVar Value { get; private set; }
        public SimpleVar OptimizeValue { get; private set; }
        public string UnitType { get; private set; }
        public SimpleVar Minimum { get; private set; }
        public SimpleVar Maximum { get; private set; }

        /// <summary>Takes the value tried in the device into the plug-in's value.</summary>
        public void Accept()
        {
            Value.Value = OptimizeValue.Value;
        }
    }

    /// <summary>A tab of the optimisation control: its units and the commands that upload and download them.</summary>
    public class OptimizeTabPage : Crownwood.DotNetMagic.Controls.TabPage
    {
        public OptimizeTabPage(string text, OptimizationUnit[] units, string uploadCommand, string downloadCommand)
            : base(text)
        {
            Units = units;
            UploadCommand = uploadCommand;
            DownloadCommand = downloadCommand;
        }

        public OptimizationUnit[] Units { get; private set; }

        public string UploadCommand { get; private set; }

        public string DownloadCommand { get; private set; }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI
{
    using System.ComponentModel;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

    public delegate void ControllerEnabledChangedHandler(bool controllerEnabled);

    public delegate void PositionSetTriggeredHandler(int index);

    public delegate void TestModeStartedHandler(CancelEventArgs e);

    public delegate void TestModeFinishedHandler(bool aborted);

    public delegate void ExecuteCICommandRequestedHandler(CICommandItem ciCommand);

    public delegate void OptimizationUnitEventHandler(OptimizationUnit unit);
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{

    /// <summary>A box with an icon.</summary>
    public class IconboxUserControl : BaseUserControl
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };
        private Icon icon;

        public IconboxUserControl()
        {
            Size = new Size(36, 36);
            Controls.Add(picture);
        }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                picture.Image = value != null ? value.ToBitmap() : null;
            }
        }
    }

    /// <summary>A message (hint, warning, error) with its icon; the text a translation key or a text.</summary>
    public class MessageUserControl : BaseUserControl
    {
        public enum MessageTypes
        {
            Hint,
            Warning,
            Error,
            Application,
            RESET,
            // the names the EMCA and CMMP-AS plug-ins' pages give them
            Info = Hint,
            info = Hint,
            warning = Warning,
            WARNING = Warning,
            WarningIcon = Warning
        }

        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 36, SizeMode = PictureBoxSizeMode.CenterImage };
        // an editor label: the CMMO warning control finds its message label among the children
        private readonly Zallevia.EditorSDK.Forms.Label text = new Zallevia.EditorSDK.Forms.Label { Dock = DockStyle.Fill };
        private MessageTypes messageType;
        private string messageTranslationKey;

        public MessageUserControl()
        {
            Translate = true;
            Controls.Add(text);
            Controls.Add(picture);
            MessageType = MessageTypes.Hint;
        }

        /// <summary>Whether MessageTranslationKey is translated (else shown as it is).</summary>
        public bool Translate { get; set; }

        public MessageTypes MessageType
        {
            get { return messageType; }
            set
            {
                messageType = value;
                Icon icon = value == MessageTypes.Error ? SystemIcons.Error
                    : value == MessageTypes.Warning || value == MessageTypes.RESET ? SystemIcons.Warning : SystemIcons.Information;
                picture.Image = icon.ToBitmap();
            }
        }

        public string MessageTranslationKey
        {
            get { return messageTranslationKey; }
            set
            {
                messageTranslationKey = value;
                text.Text = Translate && ServiceProvider != null && value != null ? ServiceProvider.TransTable.Translate(value) : value;
            }
        }

        public string MessageText
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        protected override void InitSP()
        {
            base.InitSP();
            if (messageTranslationKey != null) MessageTranslationKey = messageTranslationKey;
        }
    }

    /// <summary>A label and two radio buttons choosing one of two values (the first or second enum entry) of a variable.</summary>
    public class RadioPanel : BaseUserControl
    {
        private readonly Zallevia.EditorSDK.Forms.Label label = new Zallevia.EditorSDK.Forms.Label();
        private readonly Zallevia.EditorSDK.Forms.RadioButton radioButton1 = new Zallevia.EditorSDK.Forms.RadioButton();
        private readonly Zallevia.EditorSDK.Forms.RadioButton radioButton2 = new Zallevia.EditorSDK.Forms.RadioButton();
        private Variable valueVarLink;
        private bool updating;

        public RadioPanel()
        {
            Size = new Size(440, 24);
            label.SetBounds(0, 4, 144, 17);
            radioButton1.SetBounds(150, 2, 144, 20);
            radioButton2.SetBounds(300, 2, 144, 20);
            radioButton1.CheckedChanged += RadioButtonCheckedChanged;
            radioButton2.CheckedChanged += RadioButtonCheckedChanged;
            Controls.AddRange(new Control[] { label, radioButton1, radioButton2 });
        }

        public bool EnumBinding { get; set; }
        public bool HideSelection { get; set; }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string LabelTranslationKey
        {
            get { return label.TranslationKey; }
            set { label.TranslationKey = value; }
        }

        public int LabelWidth
        {
            get { return label.Width; }
            set
            {
                label.Width = value;
                radioButton1.Left = value + 6;
                radioButton2.Left = radioButton1.Right + 6;
            }
        }

        public string RadioButton1Text { get { return radioButton1.Text; } set { radioButton1.Text = value; } }
        public string RadioButton2Text { get { return radioButton2.Text; } set { radioButton2.Text = value; } }
        public string RadioButton1TranslationKey { get { return radioButton1.TranslationKey; } set { radioButton1.TranslationKey = value; } }
        public string RadioButton2TranslationKey { get { return radioButton2.TranslationKey; } set { radioButton2.TranslationKey = value; } }
        public int RadioButton1Width { get { return radioButton1.Width; } set { radioButton1.Width = value; radioButton2.Left = radioButton1.Right + 6; } }
        public int RadioButton2Width { get { return radioButton2.Width; } set { radioButton2.Width = value; } }
        public string RadioButton1Bookmark { get; set; }
        public string RadioButton2Bookmark { get; set; }

        /// <summary>The variable: its first enum entry is the first button, its second the second one.</summary>
        public Variable ValueVarLink
        {
            get { return valueVarLink; }
            set
            {
                if (valueVarLink != null) valueVarLink.ValueChanged -= ValueChanged;
                valueVarLink = value;
                if (valueVarLink != null) valueVarLink.ValueChanged += ValueChanged;
                UpdateButtons();
            }
        }

        /// <summary>The values of the two buttons: the variable's first two enum entries (0 and 1 without entries).</summary>
        private int[] Values()
        {
            var values = new List<int>();
            if (valueVarLink != null && valueVarLink.EnumEntries != null)
            {
                foreach (Zallevia.Common.Parameter.ParaEnumEntry entry in valueVarLink.EnumEntries) values.Add(entry.Value);
            }
            while (values.Count < 2) values.Add(values.Count);
            return values.ToArray();
        }

        private void UpdateButtons()
        {
            if (valueVarLink == null) return;
            updating = true;
            int[] values = Values();
            int current = valueVarLink.Value.IntValue;
            radioButton1.Checked = current == values[0];
            radioButton2.Checked = current == values[1];
            updating = false;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (updating || valueVarLink == null || !((RadioButton)sender).Checked) return;
            int[] values = Values();
            valueVarLink.Value = (Variant)(sender == radioButton1 ? values[0] : values[1]);
        }
    }

    /// <summary>A list of states (LEDs and values) one below the other.</summary>
    public class StateListUserControl : BaseUserControl
    {
        private readonly FlowLayoutPanel items = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public StateListUserControl()
        {
            Controls.Add(items);
        }

        /// <summary>Whether the user chooses which items are shown (their VisibleVar).</summary>
        public bool Customizable { get; set; }

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        /// <summary>The height of each item (0: the item keeps its own).</summary>
        public int StateItemHeight { get; set; }

        public void AddStateItem(Control item)
        {
            if (StateItemHeight > 0) item.Height = StateItemHeight;
            items.Controls.Add(item);
            if (ServiceProvider != null)
            {
                var service = item as IEditorService;
                if (service != null) service.ServiceProvider = ServiceProvider;
            }
        }

        public void ClearStateItems()
        {
            items.Controls.Clear();
        }
    }

    /// <summary>
    /// The state of the drive: TORNETOR control and controller enable (check boxes), error and warning (LEDs with their
    /// texts) and an acknowledge button, beside two lists of further states.
    /// </summary>
    public class DeviceStateUserControl : BaseUserControl
    {
        private readonly CheckBox tornetorControl = new CheckBox { Text = "TORNETOR control", AutoSize = true };
        private readonly CheckBox controllerEnabled = new CheckBox { Text = "Controller enabled", AutoSize = true };
        private readonly Zallevia.EditorSDK.Forms.LEDStateControl errorLed = new Zallevia.EditorSDK.Forms.LEDStateControl();
        private readonly Zallevia.EditorSDK.Forms.LEDStateControl warningLed = new Zallevia.EditorSDK.Forms.LEDStateControl();
        private readonly System.Windows.Forms.Label errorText = new System.Windows.Forms.Label { AutoSize = true };
        private readonly System.Windows.Forms.Label warningText = new System.Windows.Forms.Label { AutoSize = true };
        private readonly Button acknowledge = new Button { Text = "Acknowledge" };
        private readonly CheckBox optional = new CheckBox { AutoSize = true, Visible = false };
        private string optionalKey;
        private BoolVar optionalCheckedVar, optionalEnabledVar;
        private readonly FlowLayoutPanel left = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly FlowLayoutPanel right = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private BoolVar tornetorControlVar, tornetorControlEnabledVar, controllerEnabledVar, errorVar, warningVar;
        private StringVar errorTextVar, warningTextVar;
        private bool updating;

        public DeviceStateUserControl()
        {
            Size = new Size(520, 150);
            tornetorControl.Location = new Point(4, 4);
            controllerEnabled.Location = new Point(4, 26);
            errorLed.SetBounds(4, 50, 120, 18);
            errorText.Location = new Point(130, 52);
            warningLed.SetBounds(4, 72, 120, 18);
            warningText.Location = new Point(130, 74);
            acknowledge.SetBounds(4, 96, 100, 23);
            optional.Location = new Point(4, 124);
            left.SetBounds(260, 4, 130, 140);
            right.SetBounds(390, 4, 130, 140);
            errorLed.LabelText = "Error";
            warningLed.LabelText = "Warning";
            errorLed.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Red;
            warningLed.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            warningLed.Visible = warningText.Visible = false;
            Controls.AddRange(new Control[] { tornetorControl, controllerEnabled, errorLed, errorText, warningLed, warningText, acknowledge, optional, left, right });
            optional.Click += (sender, e) =>
            {
                // as the TORNETOR control box: the box shows the variable, a click asks for the other state
                updating = true;
                optional.Checked = !optional.Checked;
                updating = false;
                MethodInvoker handler = OptionalCheckBoxChangeRequested;
                if (handler != null) handler();
            };
            tornetorControl.Click += (sender, e) =>
            {
                // the box shows the device's state; a click asks for the other one
                updating = true;
                tornetorControl.Checked = !tornetorControl.Checked;
                updating = false;
                MethodInvoker handler = TORNETORControlChangeRequested;
                if (handler != null) handler();
            };
            controllerEnabled.CheckedChanged += (sender, e) =>
            {
                if (updating) return;
                ControllerEnabledChangedHandler handler = ControllerEnabledChanged;
                if (handler != null) handler(controllerEnabled.Checked);
            };
            acknowledge.Click += (sender, e) =>
            {
                MethodInvoker handler = ButtonAcknowledgeClicked;
                if (handler != null) handler();
            };
        }

        public event MethodInvoker ButtonAcknowledgeClicked;

        /// <summary>The user clicked the optional check box (the page changes the device's state).</summary>
        public event MethodInvoker OptionalCheckBoxChangeRequested;

        /// <summary>Whether the error and warning texts are translation keys (else shown as they are).</summary>
        public bool ErrorTranslate { get; set; } = true;

        public bool WarningTranslate { get; set; } = true;

        public bool OptionalCheckBoxVisible
        {
            get { return optional.Visible; }
            set { optional.Visible = value; }
        }

        public string OptionalCheckBoxTranslationKey
        {
            get { return optionalKey; }
            set { optionalKey = value; optional.Text = ServiceProvider != null && value != null ? ServiceProvider.TransTable.Translate(value) : value; }
        }

        public BoolVar OptionalCheckBoxCheckedVar { get { return optionalCheckedVar; } set { Link(ref optionalCheckedVar, value); } }
        public BoolVar OptionalCheckBoxEnabledVar { get { return optionalEnabledVar; } set { Link(ref optionalEnabledVar, value); } }
        public event MethodInvoker TORNETORControlChangeRequested;
        public event ControllerEnabledChangedHandler ControllerEnabledChanged;

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public bool WarningLEDVisible
        {
            get { return warningLed.Visible; }
            set { warningLed.Visible = warningText.Visible = value; }
        }

        public BoolVar TORNETORControlVar { get { return tornetorControlVar; } set { Link(ref tornetorControlVar, value); } }
        public BoolVar TORNETORControlEnabledVar { get { return tornetorControlEnabledVar; } set { Link(ref tornetorControlEnabledVar, value); } }
        public BoolVar ControllerEnabledVar { get { return controllerEnabledVar; } set { Link(ref controllerEnabledVar, value); } }
        public BoolVar ErrorVar { get { return errorVar; } set { Link(ref errorVar, value); } }
        public BoolVar WarningVar { get { return warningVar; } set { Link(ref warningVar, value); } }
        public StringVar ErrorTextVar { get { return errorTextVar; } set { Link(ref errorTextVar, value); } }
        public StringVar WarningTextVar { get { return warningTextVar; } set { Link(ref warningTextVar, value); } }

        public void AddStateLeft(Control item)
        {
            left.Controls.Add(item);
        }

        public void AddStateRight(Control item)
        {
            right.Controls.Add(item);
        }

        private void Link<T>(ref T field, T value) where T : Variable
        {
            if (field != null) field.ValueChanged -= StateValueChanged;
            field = value;
            if (field != null) field.ValueChanged += StateValueChanged;
            UpdateState();
        }

        private void StateValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new MethodInvoker(UpdateState));
            else UpdateState();
        }

        private void UpdateState()
        {
            updating = true;
            if (tornetorControlVar != null) tornetorControl.Checked = tornetorControlVar.Value;
            if (tornetorControlEnabledVar != null) tornetorControl.Enabled = tornetorControlEnabledVar.Value;
            if (controllerEnabledVar != null) controllerEnabled.Checked = controllerEnabledVar.Value;
            controllerEnabled.Enabled = tornetorControl.Checked;
            if (errorVar != null) errorLed.LEDOnOff = errorVar.Value;
            if (warningVar != null) warningLed.LEDOnOff = warningVar.Value;
            if (optionalCheckedVar != null) optional.Checked = optionalCheckedVar.Value;
            if (optionalEnabledVar != null) optional.Enabled = optionalEnabledVar.Value;
            errorText.Text = ErrorTranslate ? Translate(errorTextVar) : errorTextVar != null ? (string)errorTextVar.Value : string.Empty;
            warningText.Text = WarningTranslate ? Translate(warningTextVar) : warningTextVar != null ? (string)warningTextVar.Value : string.Empty;
            acknowledge.Enabled = errorVar != null && errorVar.Value;
            updating = false;
        }

        private string Translate(StringVar variable)
        {
            if (variable == null || string.IsNullOrEmpty(variable.Value)) return string.Empty;
            return ServiceProvider != null ? ServiceProvider.TransTable.Translate(variable.Value) : variable.Value;
        }
    }

    /// <summary>
    /// Manual moves of the axis: jog and single-step buttons, the increment, the actual position, stop and teach; each
    /// button raises its request, the page moves the drive.
    /// </summary>
    public class ManualMoveUserControl : BaseUserControl
    {
        public enum TeachModes
        {
            None,
            PositionTable,
            AxisZeroPoint,
            ProjectZeroPoint,
            SoftwareLimitNegative,
            SoftwareLimitPositive
        }

        private readonly Button jogLeft = new Button { Text = "<<" };
        private readonly Button jogRight = new Button { Text = ">>" };
        private readonly Button stepLeft = new Button { Text = "<" };
        private readonly Button stepRight = new Button { Text = ">" };
        private readonly Button stop = new Button { Text = "Stop" };
        private readonly Button teach = new Button { Text = "Teach" };
        private readonly Zallevia.EditorSDK.Forms.TextBox position = new Zallevia.EditorSDK.Forms.TextBox { ReadOnly = true };
        private readonly Zallevia.EditorSDK.Forms.TextBox increment = new Zallevia.EditorSDK.Forms.TextBox();
        private readonly Zallevia.EditorSDK.Forms.TextBox velocity = new Zallevia.EditorSDK.Forms.TextBox();
        private readonly Zallevia.EditorSDK.Forms.TextBox positionTableIndex = new Zallevia.EditorSDK.Forms.TextBox();
        private BoolVar buttonStopEnabledVar, buttonTeachEnabledVar, singleStepButtonsEnabledVar, jogButtonsEnabledVar;

        public ManualMoveUserControl()
        {
            Size = new Size(360, 120);
            int x = 4;
            foreach (Button button in new[] { jogLeft, stepLeft, stepRight, jogRight, stop, teach })
            {
                button.SetBounds(x, 4, 54, 23);
                x += 58;
            }
            position.SetBounds(4, 32, 110, 20);
            increment.SetBounds(120, 32, 110, 20);
            velocity.SetBounds(236, 32, 110, 20);
            positionTableIndex.SetBounds(4, 58, 60, 20);
            Controls.AddRange(new Control[] { jogLeft, stepLeft, stepRight, jogRight, stop, teach, position, increment, velocity, positionTableIndex });
            jogLeft.Click += (sender, e) => Raise(JogLeftRequested);
            jogRight.Click += (sender, e) => Raise(JogRightRequested);
            stepLeft.Click += (sender, e) => Raise(SingleStepLeftRequested);
            stepRight.Click += (sender, e) => Raise(SingleStepRightRequested);
            stop.Click += (sender, e) => Raise(StopRequested);
            teach.Click += (sender, e) => Raise(TeachPositionRequested);
            TeachMode = TeachModes.None;
        }

        public event MethodInvoker JogLeftRequested;
        public event MethodInvoker JogRightRequested;
        public event MethodInvoker SingleStepLeftRequested;
        public event MethodInvoker SingleStepRightRequested;
        public event MethodInvoker StopRequested;
        public event MethodInvoker TeachPositionRequested;

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        private TeachModes teachMode;

        /// <summary>What the teach button takes the actual position for; None hides it.</summary>
        public TeachModes TeachMode
        {
            get { return teachMode; }
            set
            {
                teachMode = value;
                teach.Visible = value != TeachModes.None;
                positionTableIndex.Visible = value == TeachModes.PositionTable;
            }
        }

        public bool JogButtonsEnabled
        {
            get { return jogLeft.Enabled; }
            set { jogLeft.Enabled = jogRight.Enabled = value; }
        }

        public bool SingleStepButtonsEnabled
        {
            get { return stepLeft.Enabled; }
            set { stepLeft.Enabled = stepRight.Enabled = value; }
        }

        public bool MovementDataEditable
        {
            get { return !increment.ReadOnly; }
            set { increment.ReadOnly = velocity.ReadOnly = !value; }
        }

        public Variable PositionVar { get { return position.ValueVarLink; } set { position.ValueVarLink = value; } }
        public Variable IncrementVar { get { return increment.ValueVarLink; } set { increment.ValueVarLink = value; } }
        public Variable VelocityVar { get { return velocity.ValueVarLink; } set { velocity.ValueVarLink = value; } }
        public Variable PositionTableIndexVar { get { return positionTableIndex.ValueVarLink; } set { positionTableIndex.ValueVarLink = value; } }

        public Zallevia.EditorSDK.Unit.UnitType PositionUnitType { set { position.UnitType = value != null ? value.Name : null; } }
        public Zallevia.EditorSDK.Unit.UnitType IncrementUnitType { set { increment.UnitType = value != null ? value.Name : null; } }
        public Zallevia.EditorSDK.Unit.UnitType VelocityUnitType { set { velocity.UnitType = value != null ? value.Name : null; } }

        public BoolVar ButtonStopEnabledVar
        {
            get { return buttonStopEnabledVar; }
            set { Link(ref buttonStopEnabledVar, value, stop); }
        }

        public BoolVar ButtonTeachEnabledVar
        {
            get { return buttonTeachEnabledVar; }
            set { Link(ref buttonTeachEnabledVar, value, teach); }
        }

        /// <summary>Whether the single step buttons can be used.</summary>
        public BoolVar SingleStepButtonsEnabledVar
        {
            get { return singleStepButtonsEnabledVar; }
            set { Link(ref singleStepButtonsEnabledVar, value, stepLeft, stepRight); }
        }

        /// <summary>Whether the jog buttons can be used.</summary>
        public BoolVar JogButtonsEnabledVar
        {
            get { return jogButtonsEnabledVar; }
            set { Link(ref jogButtonsEnabledVar, value, jogLeft, jogRight); }
        }

        private static void Link(ref BoolVar field, BoolVar value, params Button[] buttons)
        {
            field = value;
            if (value == null) return;
            foreach (Button button in buttons) button.Enabled = value.Value;
            value.ValueChanged += (sender, e) => { foreach (Button button in buttons) button.Enabled = value.Value; };
        }

        private static void Raise(MethodInvoker handler)
        {
            if (handler != null) handler();
        }
    }

    /// <summary>
    /// The test mode: a list of position sets run one after the other with their delay; Add takes the selected position
    /// set, Start runs the list (each step raised as PositionSetTriggered, the next one when PositionSetFinishedVar turns
    /// true), Abort stops it.
    /// </summary>
    public class TestModeUserControl : BaseUserControl
    {
        private readonly ListBox list = new ListBox();
        private readonly Button add = new Button { Text = "Add" };
        private readonly Button remove = new Button { Text = "Remove" };
        private readonly Button start = new Button { Text = "Start" };
        private readonly Button abort = new Button { Text = "Abort" };
        private readonly Timer delayTimer = new Timer();
        private DrivesVarsT.ITestModeUserControlDataT dataVar;
        private BoolVar positionSetFinishedVar, buttonAddEnabledVar, buttonSequenceEnabledVar;
        private int step = -1;

        public TestModeUserControl()
        {
            Size = new Size(300, 160);
            list.SetBounds(4, 4, 200, 150);
            add.SetBounds(210, 4, 80, 23);
            remove.SetBounds(210, 32, 80, 23);
            start.SetBounds(210, 70, 80, 23);
            abort.SetBounds(210, 98, 80, 23);
            abort.Enabled = false;
            Controls.AddRange(new Control[] { list, add, remove, start, abort });
            add.Click += (sender, e) =>
            {
                EventHandler handler = ButtonAddPositionSetClicked;
                if (handler != null) handler(this, EventArgs.Empty);
                FillList();
            };
            remove.Click += (sender, e) =>
            {
                if (dataVar == null || list.SelectedIndex < 0) return;
                var items = (ComplexVar)dataVar.List.GetVar();
                items.RemoveAt(list.SelectedIndex);
                FillList();
            };
            start.Click += (sender, e) => StartTestMode();
            abort.Click += (sender, e) => AbortTestMode();
            delayTimer.Tick += (sender, e) => { delayTimer.Stop(); RunStep(step + 1); };
        }

        public event EventHandler ButtonAddPositionSetClicked;
        public event PositionSetTriggeredHandler PositionSetTriggered;
        public event TestModeStartedHandler TestModeStarted;
        public event TestModeFinishedHandler TestModeFinished;

        public string DelayTimeUnitType { get; set; }

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        /// <summary>The test list and delay of the plug-in's variables.</summary>
        public DrivesVarsT.ITestModeUserControlDataT DataVar
        {
            get { return dataVar; }
            set
            {
                dataVar = value;
                FillList();
            }
        }

        /// <summary>Turns true when the drive has finished the position set it was sent.</summary>
        public BoolVar PositionSetFinishedVar
        {
            get { return positionSetFinishedVar; }
            set
            {
                if (positionSetFinishedVar != null) positionSetFinishedVar.ValueChanged -= PositionSetFinishedValueChanged;
                positionSetFinishedVar = value;
                if (positionSetFinishedVar != null) positionSetFinishedVar.ValueChanged += PositionSetFinishedValueChanged;
            }
        }

        public BoolVar ButtonAddEnabledVar
        {
            get { return buttonAddEnabledVar; }
            set { buttonAddEnabledVar = value; add.Enabled = value == null || value.Value; if (value != null) value.ValueChanged += (s, e) => add.Enabled = value.Value; }
        }

        public BoolVar ButtonSequenceEnabledVar
        {
            get { return buttonSequenceEnabledVar; }
            set { buttonSequenceEnabledVar = value; start.Enabled = value == null || value.Value; if (value != null) value.ValueChanged += (s, e) => start.Enabled = value.Value && step < 0; }
        }

        /// <summary>Stops a running test; TestModeFinished reports it aborted.</summary>
        public void AbortTestMode()
        {
            if (step < 0) return;
            delayTimer.Stop();
            Finish(true);
        }

        private void StartTestMode()
        {
            if (dataVar == null || dataVar.List.GetCount() == 0) return;
            var e = new CancelEventArgs();
            TestModeStartedHandler handler = TestModeStarted;
            if (handler != null) handler(e);
            if (e.Cancel) return;
            start.Enabled = false;
            abort.Enabled = true;
            RunStep(0);
        }

        private void RunStep(int index)
        {
            if (index >= dataVar.List.GetCount())
            {
                Finish(false);
                return;
            }
            step = index;
            list.SelectedIndex = index;
            PositionSetTriggeredHandler handler = PositionSetTriggered;
            if (handler != null) handler(dataVar.List[index].Index.Value);
        }

        private void PositionSetFinishedValueChanged(object sender, EventArgs e)
        {
            if (step < 0 || !positionSetFinishedVar.Value) return;
            int delay = dataVar.List[step].DelayTime.Value;
            if (delay > 0)
            {
                delayTimer.Interval = delay;
                delayTimer.Start();
            }
            else
            {
                RunStep(step + 1);
            }
        }

        private void Finish(bool aborted)
        {
            step = -1;
            start.Enabled = buttonSequenceEnabledVar == null || buttonSequenceEnabledVar.Value;
            abort.Enabled = false;
            TestModeFinishedHandler handler = TestModeFinished;
            if (handler != null) handler(aborted);
        }

        private void FillList()
        {
            list.Items.Clear();
            if (dataVar == null) return;
            foreach (DrivesVarsT.TestModeUserControlDataT.ListT.IItemT item in dataVar.List)
            {
                list.Items.Add(item.Index.Value + ": " + item.Comment.Value);
            }
        }
    }

    /// <summary>
    /// The CI terminal: a command typed (checked against CommandValidationRegex) is raised as ExecuteCICommandRequested; the
    /// page sends it and hands the answer back through CICommandExecuted; the history shows both.
    /// </summary>
    public class CITerminalUserControl : BaseUserControl
    {
        private readonly TextBox command = new TextBox();
        private readonly Button send = new Button { Text = "Send" };
        private readonly ListBox history = new ListBox();

        public CITerminalUserControl()
        {
            Size = new Size(400, 200);
            command.SetBounds(4, 4, 300, 20);
            send.SetBounds(310, 3, 80, 23);
            history.SetBounds(4, 30, 386, 160);
            history.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.AddRange(new Control[] { command, send, history });
            send.Click += (sender, e) => Execute(command.Text);
            command.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) Execute(command.Text); };
        }

        public event ExecuteCICommandRequestedHandler ExecuteCICommandRequested;

        public Regex CommandValidationRegex { get; set; }

        /// <summary>The terminal's data in the plug-in's variables (the macro list sent after a download).</summary>
        public DrivesVarsT.ICITerminalUserControlDataT DataVar { get; set; }

        /// <summary>Sends a command (if valid); false if it was refused.</summary>
        public bool Execute(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            if (CommandValidationRegex != null && !CommandValidationRegex.IsMatch(text))
            {
                history.Items.Add(text + " ?");
                return false;
            }
            ExecuteCICommandRequestedHandler handler = ExecuteCICommandRequested;
            if (handler != null) handler(new CICommandItem(text));
            return true;
        }

        /// <summary>Shows a command and its answer.</summary>
        public void CICommandExecuted(CICommandItem ciCommand)
        {
            history.Items.Add(ciCommand.Command + " -> " + ciCommand.Result);
        }
    }

    /// <summary>
    /// The online optimisation of the controllers: a tab per controller with its units (the value tried in the device
    /// beside the plug-in's); Accept takes a tried value, Defaults asks for the default values.
    /// </summary>
    public class OptimizeUserControl : BaseUserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly Button accept = new Button { Text = "Accept", Dock = DockStyle.Bottom };
        private readonly Button defaults = new Button { Text = "Defaults", Dock = DockStyle.Bottom };

        public OptimizeUserControl()
        {
            Controls.Add(tabs);
            Controls.Add(accept);
            Controls.Add(defaults);
            accept.Click += (sender, e) =>
            {
                var page = tabs.SelectedTab as OptimizeTabPage;
                if (page == null) return;
                foreach (OptimizationUnit unit in page.Units)
                {
                    unit.Accept();
                    OptimizationUnitEventHandler handler = AcceptOptimizationUnit;
                    if (handler != null) handler(unit);
                }
            };
            defaults.Click += (sender, e) =>
            {
                EventHandler handler = SetDefaults;
                if (handler != null) handler(this, EventArgs.Empty);
            };
        }

        public event OptimizationUnitEventHandler AcceptOptimizationUnit;

        public event EventHandler SetDefaults;

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public OptimizeTabPage AddOptimizationTab(string translationKey, OptimizationUnit[] units, string uploadCommand, string downloadCommand)
        {
            string caption = ServiceProvider != null ? ServiceProvider.TransTable.Translate(translationKey) : translationKey;
            var page = new OptimizeTabPage(caption, units, uploadCommand, downloadCommand);
            int y = 4;
            foreach (OptimizationUnit unit in units)
            {
                var label = new System.Windows.Forms.Label { Text = ServiceProvider != null ? ServiceProvider.TransTable.Translate(unit.TranslationKey) : unit.TranslationKey, Location = new Point(4, y + 3), Width = 140 };
                var tried = new Zallevia.EditorSDK.Forms.TextBox { Location = new Point(150, y), Width = 80, ValueVarLink = unit.OptimizeValue, UnitType = unit.UnitType };
                var value = new Zallevia.EditorSDK.Forms.TextBox { Location = new Point(236, y), Width = 80, ValueVarLink = unit.Value, UnitType = unit.UnitType, ReadOnly = true };
                page.Controls.AddRange(new Control[] { label, tried, value });
                if (ServiceProvider != null) { tried.ServiceProvider = ServiceProvider; value.ServiceProvider = ServiceProvider; }
                y += 26;
            }
            tabs.TabPages.Add(page);
            return page;
        }

        public bool ContainsOptimizationTab(OptimizeTabPage page)
        {
            return page != null && tabs.TabPages.Contains(page);
        }

        public void RemoveOptimizationTab(OptimizeTabPage page)
        {
            tabs.TabPages.Remove(page);
        }

        public void ClearOptimizationTabs()
        {
            tabs.TabPages.Clear();
        }
    }
}
