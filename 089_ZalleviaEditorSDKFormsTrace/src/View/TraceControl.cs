// The trace control of the drive plug-ins' trace pages: they hand it the channels of an uploaded trace, built on the
// unit, type and value sets. The control keeps the delivered traces (a trace per page, or several on one plot, as the
// view mode says), draws the channels of the shown trace over time, and keeps the traces in a file between sessions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Trace.Model;
using Zallevia.EditorSDK.Forms.Trace.View;

namespace Zallevia.EditorSDK.Forms.Trace
{
    /// <summary>The units a trace channel can be shown in (SI scale and offset as PhysicalUnit).</summary>
    public class PhysicalUnitSet
    {
        public PhysicalUnitSet()
        {
            Millisecond = new PhysicalUnit("Millisecond", "ms", 1e3, 0, 1);
            Ampere = new PhysicalUnit("Ampere", "A", 1, 0, 3);
            Millimeter = new PhysicalUnit("Millimeter", "mm", 1e3, 0, 3);
            Inch = new PhysicalUnit("Inch", "in", 1 / 0.0254, 0, 4);
            Revolution = new PhysicalUnit("Revolution", "rev", 1, 0, 4);
            Degree = new PhysicalUnit("Degree", "°", 360, 0, 2);
            MillimetersPerSecond = new PhysicalUnit("MillimetersPerSecond", "mm/s", 1e3, 0, 2);
            InchPerSecond = new PhysicalUnit("InchPerSecond", "in/s", 1 / 0.0254, 0, 3);
            RevolutionsPerMinute = new PhysicalUnit("RevolutionsPerMinute", "1/min", 60, 0, 2);
            DegreePerSecond = new PhysicalUnit("DegreePerSecond", "°/s", 360, 0, 2);
            MetersPerSecondSquared = new PhysicalUnit("MetersPerSecondSquared", "m/s²", 1, 0, 3);
            InchPerSecondSquared = new PhysicalUnit("InchPerSecondSquared", "in/s²", 1 / 0.0254, 0, 3);
            RevolutionsPerMinutePerSecond = new PhysicalUnit("RevolutionsPerMinutePerSecond", "1/(min s)", 60, 0, 2);
            DegreePerSecondSquared = new PhysicalUnit("DegreePerSecondSquared", "°/s²", 360, 0, 2);
            DegreeCelsius = new PhysicalUnit("DegreeCelsius", "°C", 1, 0, 1);
            Percent = new PhysicalUnit("Percent", "%", 1, 0, 1);
            Digital = new PhysicalUnit("Digital", "", 1, 0, 0);
            Numeric_Integer = new PhysicalUnit("Numeric_Integer", "", 1, 0, 0);
            Second = new PhysicalUnit("Second", "s", 1, 0, 3);
            Hour = new PhysicalUnit("Hour", "h", 1 / 3600.0, 0, 4);
            Meter = new PhysicalUnit("Meter", "m", 1, 0, 4);
            Micrometer = new PhysicalUnit("Micrometer", "µm", 1e6, 0, 0);
            MetersPerSecond = new PhysicalUnit("MetersPerSecond", "m/s", 1, 0, 4);
            MillimetersPerSecondSquared = new PhysicalUnit("MillimetersPerSecondSquared", "mm/s²", 1e3, 0, 1);
            FeetPerSecond = new PhysicalUnit("FeetPerSecond", "ft/s", 1 / 0.3048, 0, 3);
            FeetPerSecondSquared = new PhysicalUnit("FeetPerSecondSquared", "ft/s²", 1 / 0.3048, 0, 3);
            KiloDegreePerSecond = new PhysicalUnit("KiloDegreePerSecond", "k°/s", 0.36, 0, 3);
            KiloDegreePerSecondSquared = new PhysicalUnit("KiloDegreePerSecondSquared", "k°/s²", 0.36, 0, 3);
            Newton = new PhysicalUnit("Newton", "N", 1, 0, 1);
            Kilonewton = new PhysicalUnit("Kilonewton", "kN", 1e-3, 0, 3);
            PoundForce = new PhysicalUnit("PoundForce", "lbf", 1 / 4.4482216152605, 0, 2);
            NewtonMeter = new PhysicalUnit("NewtonMeter", "Nm", 1, 0, 2);
            PoundForceFoot = new PhysicalUnit("PoundForceFoot", "lbf ft", 1 / 1.3558179483314, 0, 2);
            Millibar = new PhysicalUnit("Millibar", "mbar", 1e-2, 0, 0);
            Volt = new PhysicalUnit("Volt", "V", 1, 0, 2);
            // all units by name (the units of the properties above)
            foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
            {
                var unit = property.GetValue(this, null) as PhysicalUnit;
                if (unit != null) unitTable[unit.Name] = unit;
            }
        }

        private readonly System.Collections.Hashtable unitTable = new System.Collections.Hashtable();

        /// <summary>All units of the set by name.</summary>
        public System.Collections.Hashtable UnitTable { get { return unitTable; } }

        public PhysicalUnit Second { get; private set; }
        public PhysicalUnit Hour { get; private set; }
        public PhysicalUnit Meter { get; private set; }
        public PhysicalUnit Micrometer { get; private set; }
        public PhysicalUnit MetersPerSecond { get; private set; }
        public PhysicalUnit MillimetersPerSecondSquared { get; private set; }
        public PhysicalUnit FeetPerSecond { get; private set; }
        public PhysicalUnit FeetPerSecondSquared { get; private set; }
        public PhysicalUnit KiloDegreePerSecond { get; private set; }
        public PhysicalUnit KiloDegreePerSecondSquared { get; private set; }
        public PhysicalUnit Newton { get; private set; }
        public PhysicalUnit Kilonewton { get; private set; }
        public PhysicalUnit PoundForce { get; private set; }
        public PhysicalUnit NewtonMeter { get; private set; }
        public PhysicalUnit PoundForceFoot { get; private set; }
        public PhysicalUnit Millibar { get; private set; }
        public PhysicalUnit Volt { get; private set; }

        public PhysicalUnit Millisecond { get; private set; }
        public PhysicalUnit Ampere { get; private set; }
        public PhysicalUnit Millimeter { get; private set; }
        public PhysicalUnit Inch { get; private set; }
        public PhysicalUnit Revolution { get; private set; }
        public PhysicalUnit Degree { get; private set; }
        public PhysicalUnit MillimetersPerSecond { get; private set; }
        public PhysicalUnit InchPerSecond { get; private set; }
        public PhysicalUnit RevolutionsPerMinute { get; private set; }
        public PhysicalUnit DegreePerSecond { get; private set; }
        public PhysicalUnit MetersPerSecondSquared { get; private set; }
        public PhysicalUnit InchPerSecondSquared { get; private set; }
        public PhysicalUnit RevolutionsPerMinutePerSecond { get; private set; }
        public PhysicalUnit DegreePerSecondSquared { get; private set; }
        public PhysicalUnit DegreeCelsius { get; private set; }
        public PhysicalUnit Percent { get; private set; }
        public PhysicalUnit Digital { get; private set; }
        public PhysicalUnit Numeric_Integer { get; private set; }
    }

    /// <summary>The physical types of trace channels, on the units of a unit set.</summary>
    public class PhysicalTypeSet
    {
        public PhysicalTypeSet(PhysicalUnitSet units)
        {
            Time = new PhysicalType("Time", units.Second, units.Millisecond, units.Hour);
            Current = new PhysicalType("Current", units.Ampere);
            Position = new PhysicalType("Position", units.Meter, units.Millimeter, units.Inch);
            PositionRotative = new PhysicalType("PositionRotative", units.Revolution, units.Degree);
            Velocity = new PhysicalType("Velocity", units.MetersPerSecond, units.MillimetersPerSecond, units.InchPerSecond, units.FeetPerSecond);
            VelocityRotative = new PhysicalType("VelocityRotative", new PhysicalUnit("RevolutionsPerSecond", "1/s", 1, 0, 3), units.RevolutionsPerMinute, units.DegreePerSecond);
            Acceleration = new PhysicalType("Acceleration", units.MetersPerSecondSquared, units.InchPerSecondSquared);
            AccelerationRotative = new PhysicalType("AccelerationRotative", new PhysicalUnit("RevolutionsPerSecondSquared", "1/s²", 1, 0, 3), units.RevolutionsPerMinutePerSecond, units.DegreePerSecondSquared);
            Temperature = new PhysicalType("Temperature", units.DegreeCelsius);
            Digital = new PhysicalType("Digital", units.Digital) { IsDigital = true };
            Numeric_Stepped = new PhysicalType("Numeric_Stepped", units.Numeric_Integer);
            Numeric_Percentage = new PhysicalType("Numeric_Percentage", units.Percent);
            Numeric = new PhysicalType("Numeric", units.Numeric_Integer);
            Angle = new PhysicalType("Angle", units.Revolution, units.Degree);
            AngularVelocity = new PhysicalType("AngularVelocity", VelocityRotative.DefaultPhysicalUnitSI, units.RevolutionsPerMinute, units.DegreePerSecond, units.KiloDegreePerSecond);
            Deceleration = new PhysicalType("Deceleration", units.MetersPerSecondSquared, units.MillimetersPerSecondSquared, units.InchPerSecondSquared, units.FeetPerSecondSquared);
            DecelerationRotative = new PhysicalType("DecelerationRotative", AccelerationRotative.DefaultPhysicalUnitSI, units.DegreePerSecondSquared, units.KiloDegreePerSecondSquared);
            ForceAbsolute = new PhysicalType("ForceAbsolute", units.Newton, units.Kilonewton, units.PoundForce);
            ForceAbsoluteRotative = new PhysicalType("ForceAbsoluteRotative", units.NewtonMeter, units.PoundForceFoot);
            Pressure = new PhysicalType("Pressure", units.Millibar);
            Voltage = new PhysicalType("Voltage", units.Volt);
            Acceleration.AddPhysicalUnit(units.MillimetersPerSecondSquared);
            Acceleration.AddPhysicalUnit(units.FeetPerSecondSquared);
            VelocityRotative.AddPhysicalUnit(units.KiloDegreePerSecond);
            AccelerationRotative.AddPhysicalUnit(units.KiloDegreePerSecondSquared);
        }

        public PhysicalType Numeric { get; private set; }
        public PhysicalType Angle { get; private set; }
        public PhysicalType AngularVelocity { get; private set; }
        public PhysicalType Deceleration { get; private set; }
        public PhysicalType DecelerationRotative { get; private set; }
        public PhysicalType ForceAbsolute { get; private set; }
        public PhysicalType ForceAbsoluteRotative { get; private set; }
        public PhysicalType Pressure { get; private set; }
        public PhysicalType Voltage { get; private set; }

        public PhysicalType Time { get; private set; }
        public PhysicalType Current { get; private set; }
        public PhysicalType Position { get; private set; }
        public PhysicalType PositionRotative { get; private set; }
        public PhysicalType Velocity { get; private set; }
        public PhysicalType VelocityRotative { get; private set; }
        public PhysicalType Acceleration { get; private set; }
        public PhysicalType AccelerationRotative { get; private set; }
        public PhysicalType Temperature { get; private set; }
        public PhysicalType Digital { get; private set; }
        public PhysicalType Numeric_Stepped { get; private set; }
        public PhysicalType Numeric_Percentage { get; private set; }
    }

    /// <summary>The traced quantities of a drive, each with its type and curve colour.</summary>
    public class PhysicalValueSet
    {
        public PhysicalValueSet(PhysicalTypeSet types)
        {
            ActualCurrent = new PhysicalValue("ActualCurrent", types.Current, Color.Red);
            NominalCurrent = new PhysicalValue("NominalCurrent", types.Current, Color.DarkRed);
            ActualPosition = new PhysicalValue("ActualPosition", types.Position, Color.Blue);
            NominalPosition = new PhysicalValue("NominalPosition", types.Position, Color.DarkBlue);
            ActualPositionRotative = new PhysicalValue("ActualPositionRotative", types.PositionRotative, Color.Blue);
            NominalPositionRotative = new PhysicalValue("NominalPositionRotative", types.PositionRotative, Color.DarkBlue);
            ActualVelocity = new PhysicalValue("ActualVelocity", types.Velocity, Color.Green);
            NominalVelocity = new PhysicalValue("NominalVelocity", types.Velocity, Color.DarkGreen);
            ActualVelocityRotative = new PhysicalValue("ActualVelocityRotative", types.VelocityRotative, Color.Green);
            NominalVelocityRotative = new PhysicalValue("NominalVelocityRotative", types.VelocityRotative, Color.DarkGreen);
            Temperature = new PhysicalValue("Temperature", types.Temperature, Color.Orange);
            Enable = new PhysicalValue("Enable", types.Digital, Color.Black);
            Error = new PhysicalValue("Error", types.Digital, Color.Black);
            Warning = new PhysicalValue("Warning", types.Digital, Color.Black);
        }

        public PhysicalValue ActualCurrent { get; private set; }
        public PhysicalValue NominalCurrent { get; private set; }
        public PhysicalValue ActualPosition { get; private set; }
        public PhysicalValue NominalPosition { get; private set; }
        public PhysicalValue ActualPositionRotative { get; private set; }
        public PhysicalValue NominalPositionRotative { get; private set; }
        public PhysicalValue ActualVelocity { get; private set; }
        public PhysicalValue NominalVelocity { get; private set; }
        public PhysicalValue ActualVelocityRotative { get; private set; }
        public PhysicalValue NominalVelocityRotative { get; private set; }
        public PhysicalValue Temperature { get; private set; }
        public PhysicalValue Enable { get; private set; }
        public PhysicalValue Error { get; private set; }
        public PhysicalValue Warning { get; private set; }

        private readonly System.Collections.Hashtable added = new System.Collections.Hashtable();

        /// <summary>Adds a traced quantity the set does not name (by its name); the one added before under that name if any.</summary>
        public PhysicalValue AddPhysicalValue(PhysicalValue value)
        {
            var known = (PhysicalValue)added[value.Name];
            if (known != null) return known;
            added[value.Name] = value;
            return value;
        }
    }

    /// <summary>The recorded values of one trace channel: the values in the channel's unit over time from XMin.</summary>
    [Serializable]
    public class TraceContainer
    {
        private double[] values = new double[0];

        public string Name { get; set; }

        /// <summary>Text put before the channel's name in the legend (e.g. the axis "[1]: ").</summary>
        public string InternationalLegendPrefix { get; set; }

        /// <summary>Short text of the channel (the same in every language).</summary>
        public string InternationalShortText { get; set; }

        /// <summary>What the channel's name is extended with in the legend (e.g. the trace's title).</summary>
        public string ExtendedName { get; set; }

        /// <summary>Time between two values in the time unit.</summary>
        public double SampleInterval { get; set; }

        /// <summary>Time of the first value (before the trigger: negative).</summary>
        public double XMin { get; set; }

        public PhysicalValue PhysicalValue { get; private set; }
        public PhysicalUnit Unit { get; private set; }
        public PhysicalType XType { get; private set; }
        public PhysicalUnit XUnit { get; private set; }

        /// <summary>What kind of signal the channel holds (e.g. "Current", "PositionLinear").</summary>
        public string Category { get; private set; }

        /// <summary>The quantity and its unit, and the time type and unit of the x axis.</summary>
        public void SetPhysicalBasis(PhysicalValue value, PhysicalUnit unit, PhysicalType xType, PhysicalUnit xUnit, string category)
        {
            PhysicalValue = value;
            Unit = unit;
            XType = xType;
            XUnit = xUnit;
            Category = category;
        }

        public void SetValues(double[] newValues)
        {
            values = newValues ?? new double[0];
        }

        public double[] Values
        {
            get { return values; }
        }

        /// <summary>Time of a value.</summary>
        public double X(int index)
        {
            return XMin + index * SampleInterval;
        }
    }

    /// <summary>A curve colour and its complement; DefaultColors gives one pair per axis (channel 1 and channel 2 of a trace).</summary>
    public class ColorPair
    {
        public ColorPair(Color defaultColor, Color complementColor)
        {
            DefaultColor = defaultColor;
            ComplementColor = complementColor;
        }

        public Color DefaultColor { get; private set; }
        public Color ComplementColor { get; private set; }

        /// <summary>The pairs of the axes 1 to 8.</summary>
        public static readonly ColorPair[] DefaultColors =
        {
            new ColorPair(Color.Blue, Color.Orange),
            new ColorPair(Color.Red, Color.Teal),
            new ColorPair(Color.Green, Color.Magenta),
            new ColorPair(Color.DarkViolet, Color.Olive),
            new ColorPair(Color.Brown, Color.DeepSkyBlue),
            new ColorPair(Color.DarkCyan, Color.Crimson),
            new ColorPair(Color.DarkGoldenrod, Color.SlateBlue),
            new ColorPair(Color.Black, Color.Gray)
        };
    }

    /// <summary>How a delivered trace is shown: its time, device and title, and where it goes.</summary>
    [Serializable]
    public class TraceParameters
    {
        public enum ViewMode
        {
            /// <summary>On a page of its own.</summary>
            NewWindow,
            /// <summary>Instead of the channels of the shown trace.</summary>
            ReplaceContainerOnPlotArea,
            /// <summary>Beside the channels of the shown trace.</summary>
            InsertContainerOnPlotArea,
            // the names of the CMAX's trace view settings (new view; old data replaced or overlaid)
            NewView = NewWindow,
            Combine = ReplaceContainerOnPlotArea,
            Overlay = InsertContainerOnPlotArea,
            /// <summary>On a page of its own, whatever is shown (the CMMX trace target "new page").</summary>
            AlwaysNewPage,
            /// <summary>Over the shown trace, channel by channel as they arrive (override mode "overlay").</summary>
            WhileTransfer,
            /// <summary>Instead of the shown trace once all channels are there (override mode "replace").</summary>
            WhenFinished,
            // the CMMP-AS's names: its trace target "new page", override modes "replace" and "add", and a cam disc's view
            // delivered anew or updated
            NewPage = NewWindow,
            Replace = ReplaceContainerOnPlotArea,
            Add = InsertContainerOnPlotArea,
            New = NewWindow,
            Update = ReplaceContainerOnPlotArea
        }

        public TraceParameters(DateTime time, string deviceName, string title, ViewMode mode)
        {
            Time = time;
            DeviceName = deviceName;
            Title = title;
            Mode = mode;
        }

        public DateTime Time { get; private set; }
        public string DeviceName { get; private set; }
        public string Title { get; private set; }
        public ViewMode Mode { get; private set; }

        /// <summary>Free text shown with the trace.</summary>
        public string AdditionalInformation { get; set; }

        /// <summary>The controller's settings when the trace was taken, as text.</summary>
        public string ControllerDetails { get; set; }
    }

    /// <summary>A trace as shown: its parameters and channels.</summary>
    [Serializable]
    public class DeliveredTrace
    {
        public DeliveredTrace(TraceParameters parameters, List<TraceContainer> containers)
        {
            Parameters = parameters;
            Containers = containers;
        }

        public TraceParameters Parameters { get; private set; }
        public List<TraceContainer> Containers { get; private set; }

        /// <summary>The key of a view delivered under one (a cam disc's view); empty for the device's traces.</summary>
        public Guid Key { get; set; }

        /// <summary>The positions of the master the cam disc's values are taken at (a cam disc's view).</summary>
        public double[] InterpolationPoints { get; set; }

        /// <summary>The positions the cam disc's curve is defined at (a cam disc's view).</summary>
        public double[] ReferencePoints { get; set; }
    }

    /// <summary>An action on a view of the trace control, by its key.</summary>
    public delegate void ViewActionHandler(Guid viewKey);

    /// <summary>The traces of a control: each delivery adds a trace or changes the shown one, as its view mode says.</summary>
    /// <summary>The traces of a trace control: where they are kept and the delivery of uploaded ones.</summary>
    public interface ITraceManager
    {
        string TraceDataPathVariableName { get; set; }

        string TracePersistencePathVariableName { get; set; }

        void DeliverTrace(TraceContainer[] containers, TraceParameters parameters);
    }

    public class TraceManager : ITraceManager
    {
        private readonly List<DeliveredTrace> traces = new List<DeliveredTrace>();

        /// <summary>Name of the variable holding the folder of the trace data files.</summary>
        public string TraceDataPathVariableName { get; set; }

        /// <summary>Name of the variable holding the file the traces are kept in between sessions.</summary>
        public string TracePersistencePathVariableName { get; set; }

        /// <summary>Name of the variable holding the file name proposed for a trace data file.</summary>
        public string TraceDataFileProposalNameVariableName { get; set; }

        /// <summary>Name of the variable holding the folder traces are exported to.</summary>
        public string ExportPathVariableName { get; set; }

        public IList<DeliveredTrace> Traces
        {
            get { return traces.AsReadOnly(); }
        }

        /// <summary>The trace shown (the last one), null if there is none.</summary>
        public DeliveredTrace Current
        {
            get { return traces.Count > 0 ? traces[traces.Count - 1] : null; }
        }

        public event EventHandler TracesChanged;

        public void DeliverTrace(TraceContainer[] containers, TraceParameters parameters)
        {
            var list = new List<TraceContainer>(containers ?? new TraceContainer[0]);
            DeliveredTrace current = Current;
            if (current == null || parameters.Mode == TraceParameters.ViewMode.NewWindow || parameters.Mode == TraceParameters.ViewMode.AlwaysNewPage)
            {
                traces.Add(new DeliveredTrace(parameters, list));
            }
            else if (parameters.Mode == TraceParameters.ViewMode.ReplaceContainerOnPlotArea || parameters.Mode == TraceParameters.ViewMode.WhenFinished)
            {
                traces[traces.Count - 1] = new DeliveredTrace(parameters, list);
            }
            else
            {
                current.Containers.AddRange(list);
            }
            OnTracesChanged();
        }

        /// <summary>The view of the key was double-clicked (a cam disc's view: its editor is asked for).</summary>
        public event ViewActionHandler ViewDoubleClicked;

        /// <summary>The view of the key is about to be deleted.</summary>
        public event ViewActionHandler BeforeViewDeletion;

        /// <summary>The switches of the cam disc shown in the view of the key were changed.</summary>
        public event ViewActionHandler CamDataModified;

        /// <summary>
        /// Shows a cam disc's curve and switches under the view's key: a new view (mode New) or the one of the key
        /// updated.
        /// </summary>
        public void DeliverCamDiscData(TraceContainer[] containers, TraceParameters parameters, double[] interpolationPoints,
                                       double[] referencePoints, Guid key)
        {
            var trace = new DeliveredTrace(parameters, new List<TraceContainer>(containers ?? new TraceContainer[0]))
            {
                Key = key,
                InterpolationPoints = interpolationPoints,
                ReferencePoints = referencePoints
            };
            int index = traces.FindIndex(t => t.Key == key);
            if (index >= 0) traces[index] = trace;
            else traces.Add(trace);
            OnTracesChanged();
        }

        /// <summary>Deletes the views of the keys (BeforeViewDeletion is raised for each).</summary>
        public void DeleteViews(Guid[] keys)
        {
            foreach (Guid key in keys)
            {
                int index = traces.FindIndex(t => t.Key == key);
                if (index < 0) continue;
                ViewActionHandler handler = BeforeViewDeletion;
                if (handler != null) handler(key);
                traces.RemoveAt(index);
            }
            OnTracesChanged();
        }

        /// <summary>
        /// The switch points of the cam disc shown in the view of the key: one array per switch channel (the channels
        /// after the curve, values above 0 for a switch point on); null where there is no such view.
        /// </summary>
        public System.Collections.ArrayList GetSwitchCamData(Guid key)
        {
            DeliveredTrace trace = traces.Find(t => t.Key == key && key != Guid.Empty);
            if (trace == null) return null;
            var switches = new System.Collections.ArrayList();
            for (int channel = 1; channel < trace.Containers.Count; channel++)
            {
                switches.Add((double[])trace.Containers[channel].Values.Clone());
            }
            return switches;
        }

        /// <summary>The view of the key was double-clicked.</summary>
        public void OnViewDoubleClicked(Guid key)
        {
            ViewActionHandler handler = ViewDoubleClicked;
            if (handler != null) handler(key);
        }

        internal void SetTraces(IEnumerable<DeliveredTrace> loaded)
        {
            traces.Clear();
            traces.AddRange(loaded);
            OnTracesChanged();
        }

        private void OnTracesChanged()
        {
            EventHandler handler = TracesChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The trace control: a tool bar (upload the device's trace, choose the shown trace), the plot of the shown
    /// trace's channels over time and below it the time base (TimeDiagram) giving the span the plot draws.
    /// </summary>
    public class TraceControl : Zallevia.EditorSDK.Forms.UserControl
    {
        public enum MeasurementSystem
        {
            Physical,
            Raw,
            // the unit systems the drive plug-ins show their traces in
            SI = Physical,
            US,
            /// <summary>Metric units (mm, mm/s, A, ms).</summary>
            STANDARD_METRIC,
            // the CMMP-AS's name
            Metric = STANDARD_METRIC
        }

        private readonly PhysicalSet physicalSet = new PhysicalSet();

        /// <summary>The units, types and quantities the control's channels are built on.</summary>
        public PhysicalSet PhysicalSet
        {
            get { return physicalSet; }
        }

        /// <summary>Shows or hides the tool bar's button that uploads the device's trace.</summary>
        public void ShowButtonOpenTrace(bool show)
        {
            buttonOpenTrace.Visible = show;
        }

        private readonly TraceManager traceManager = new TraceManager();
        private readonly System.Windows.Forms.Button buttonOpenTrace;
        private readonly System.Windows.Forms.ComboBox comboTraces;
        private readonly TracePlot plot;
        private readonly DataAgent timeData = new DataAgent();
        private TimeDiagram timeBase;

        public TraceControl()
        {
            buttonOpenTrace = new System.Windows.Forms.Button { Text = "Upload", Dock = DockStyle.Left, Width = 90, Enabled = false };
            buttonOpenTrace.Click += (sender, e) => UploadTrace();
            comboTraces = new System.Windows.Forms.ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            comboTraces.SelectedIndexChanged += (sender, e) => ShowTrace(comboTraces.SelectedIndex >= 0 ? traceManager.Traces[comboTraces.SelectedIndex] : null);
            var bar = new System.Windows.Forms.Panel { Dock = DockStyle.Top, Height = 26 };
            bar.Controls.Add(comboTraces);
            bar.Controls.Add(buttonOpenTrace);
            plot = new TracePlot { Dock = DockStyle.Fill };
            Controls.Add(plot);
            Controls.Add(bar);
            traceManager.TracesChanged += (sender, e) => ShowTraces();
            plot.DoubleClick += (sender, e) =>
            {
                DeliveredTrace shown = plot.Trace;
                if (shown != null && shown.Key != Guid.Empty) traceManager.OnViewDoubleClicked(shown.Key);
            };
        }

        public TraceManager TraceManager
        {
            get { return traceManager; }
        }

        public MeasurementSystem DefaultMeasurementSystem { get; set; }

        public string DeviceFamilyShortName { get; set; }

        /// <summary>The command that uploads the device's trace (sent to the service provider).</summary>
        public string UploadTraceCommand { get; set; }

        public string HelpInfoConfigDialogHelpFile { get; set; }
        public string HelpInfoGeneralHelpFile { get; set; }
        public string HelpInfoMemoDialogHelpFile { get; set; }

        public void SetEnabledButtonOpenTrace(bool enabled)
        {
            buttonOpenTrace.Enabled = enabled;
        }

        /// <summary>Whether a trace can be imported from a file (the control imports none: its traces come delivered).</summary>
        public bool ImportTraceEnabled { get; private set; }

        public void SetEnabledButtonImportTrace(bool enabled)
        {
            ImportTraceEnabled = enabled;
        }

        private void UploadTrace()
        {
            if (ServiceProvider != null && !string.IsNullOrEmpty(UploadTraceCommand))
            {
                ServiceProvider.SendCommand(UploadTraceCommand, CommandEventArgs.Empty);
            }
        }

        /// <summary>Reads the traces kept in the persistence file (if the file exists).</summary>
        public void OpenPersistentTraceData()
        {
            string file = PersistenceFile();
            if (file == null || !File.Exists(file)) return;
            using (FileStream stream = File.OpenRead(file))
            {
                traceManager.SetTraces((List<DeliveredTrace>)new BinaryFormatter().Deserialize(stream));
            }
        }

        /// <summary>Keeps the traces in the persistence file.</summary>
        public void SavePersistentTraceData()
        {
            string file = PersistenceFile();
            if (file == null) return;
            using (FileStream stream = File.Create(file))
            {
                new BinaryFormatter().Serialize(stream, new List<DeliveredTrace>(traceManager.Traces));
            }
        }

        /// <summary>The name of the persistence file in a persistence folder.</summary>
        public const string PersistenceFileName = "TracePersistence.bin";

        private string PersistenceFile()
        {
            if (ServiceProvider == null || string.IsNullOrEmpty(traceManager.TracePersistencePathVariableName)) return null;
            Zallevia.EditorSDK.Data.Variable variable = ServiceProvider.GlobalVariables.TryGetVariable(traceManager.TracePersistencePathVariableName);
            string path = variable != null ? variable.Value.StringValue : null;
            if (string.IsNullOrEmpty(path)) return null;
            // a folder (the device's folder, as the drive plug-ins give it) holds the file under a name of its own
            return Directory.Exists(path) ? Path.Combine(path, PersistenceFileName) : path;
        }

        protected override void InitSP()
        {
            base.InitSP();
            if (timeBase != null) return;
            // the time axis title's translation key is this build's choice
            timeBase = new TimeDiagram("Trace", "Time", timeData, new TraceView(ServiceProvider, physicalSet), ServiceProvider) { Dock = DockStyle.Bottom, Height = TimeDiagram.Default.idealHeight };
            Controls.Add(timeBase);
            ShowTrace(plot.Trace);
            timeBase.registerBaseChangedEvent();
            timeBase.BaseChanged += (sender, e) => plot.SetSpan(timeBase.BaseUnit.ToSI(e.Min), timeBase.BaseUnit.ToSI(e.Max));
        }

        /// <summary>Shows a trace: the plot draws it, the time base's span becomes its time range (a view over another x is drawn over its own x range).</summary>
        private void ShowTrace(DeliveredTrace trace)
        {
            plot.Trace = trace;
            if (timeBase == null) return;
            timeData.Signals.Clear();
            if (trace != null)
                foreach (TraceContainer c in trace.Containers)
                {
                    var signal = new SignalData(c.Name);
                    for (int i = 0; i < c.Values.Length; i++) signal.Points.Add(c.XUnit.ToSI(c.X(i)), c.Values[i]);
                    timeData.Add(signal);
                }
            // a view over another x than time (a cam disc over the master's position) is drawn over its own x range (in SI), without the time base
            bool overTime = trace == null || trace.Containers.TrueForAll(c => c.XType.Name == physicalSet.TypeSet.Time.Name);
            timeBase.Visible = overTime;
            if (overTime) timeBase.setSpan(timeData.XMinValue(timeBase.BaseUnit), timeData.XMaxValue(timeBase.BaseUnit));
            else plot.SetSpan(timeData.XMinValue(physicalSet.UnitSet.Second), timeData.XMaxValue(physicalSet.UnitSet.Second));
        }

        private void ShowTraces()
        {
            comboTraces.Items.Clear();
            foreach (DeliveredTrace trace in traceManager.Traces)
            {
                comboTraces.Items.Add(string.Format("{0} {1:G} {2}", trace.Parameters.Title, trace.Parameters.Time, trace.Parameters.DeviceName));
            }
            comboTraces.SelectedIndex = comboTraces.Items.Count - 1;
        }

        /// <summary>Draws the channels of a trace: each as a curve over the span it is given, scaled to its own range.</summary>
        private class TracePlot : Control
        {
            private DeliveredTrace trace;
            private double xMin, xMax; // the span in seconds

            public TracePlot()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
                BackColor = Color.White;
            }

            public DeliveredTrace Trace
            {
                get { return trace; }
                set { trace = value; Invalidate(); }
            }

            public void SetSpan(double min, double max)
            {
                xMin = min;
                xMax = max;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (trace == null || trace.Containers.Count == 0 || xMin >= xMax) return;
                Rectangle area = Rectangle.Inflate(ClientRectangle, -30, -20);
                if (area.Width <= 0 || area.Height <= 0) return;
                e.Graphics.DrawRectangle(Pens.Gray, area);
                e.Graphics.SetClip(new Rectangle(area.Left, 0, area.Width + 1, Height));
                int line = 0;
                foreach (TraceContainer c in trace.Containers)
                {
                    if (c.Values.Length < 2) continue;
                    double yMin = double.MaxValue, yMax = double.MinValue;
                    foreach (double v in c.Values) { yMin = Math.Min(yMin, v); yMax = Math.Max(yMax, v); }
                    if (yMax <= yMin) yMax = yMin + 1;
                    var points = new PointF[c.Values.Length];
                    for (int i = 0; i < points.Length; i++)
                    {
                        points[i] = new PointF((float)(area.Left + (c.XUnit.ToSI(c.X(i)) - xMin) / (xMax - xMin) * area.Width),
                                               (float)(area.Bottom - (c.Values[i] - yMin) / (yMax - yMin) * area.Height));
                    }
                    Color color = c.PhysicalValue != null ? c.PhysicalValue.Color : Color.Black;
                    using (var pen = new Pen(color))
                    {
                        e.Graphics.DrawLines(pen, points);
                    }
                    using (var brush = new SolidBrush(color))
                    {
                        e.Graphics.DrawString((c.InternationalLegendPrefix ?? string.Empty) + (c.Name ?? string.Empty), Font, brush, area.Left + 4, area.Top + 4 + line * (Font.Height + 2));
                    }
                    line++;
                }
            }
        }
    }
}
