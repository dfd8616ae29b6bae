using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Forms.Trace.Model;
using Zallevia.EditorSDK.Forms.Trace.View;

namespace EditorSdk.Tests
{
    public class EditorSdkTraceTests
    {
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void TraceControlDrawsTheSpanOfItsTimeBase()
        {
            TraceControl control = new TraceControl { Dock = DockStyle.Fill };
            control.ServiceProvider = new EditorServiceProvider();
            TraceContainer channel = new TraceContainer { Name = "Speed", XMin = -100, SampleInterval = 10 };
            channel.SetPhysicalBasis(control.PhysicalSet.ValueSet.ActualVelocity, control.PhysicalSet.UnitSet.MillimetersPerSecond,
                control.PhysicalSet.TypeSet.Time, control.PhysicalSet.UnitSet.Millisecond, "Velocity");
            channel.SetValues(new double[51]);   // -100 ms .. 400 ms
            using (Form form = new Form())
            {
                form.Controls.Add(control);
                form.Show();
                control.TraceManager.DeliverTrace(new[] { channel }, new TraceParameters(DateTime.Now, "Drive", "Trace", TraceParameters.ViewMode.NewWindow));
                Diagram time = control.Controls.OfType<Diagram>().Single();
                object plot = Field(control, "plot");
                Assert.Equal(-0.1, time.Pane.XAxis.Min, 6);
                Assert.Equal(0.4, time.Pane.XAxis.Max, 6);
                Assert.Equal(-0.1, (double)Field(plot, "xMin"), 6);

                HScrollBar bar = time.Controls.OfType<HScrollBar>().Single();
                bar.Value += bar.SmallChange;            // a tenth of the span on
                Assert.Equal(-0.05, (double)Field(plot, "xMin"), 3);
                Assert.Equal(0.45, (double)Field(plot, "xMax"), 3);

                Call(time, "horizontalZoom", -1, 0.0);   // zoom out: 10 % more on each side
                Assert.Equal(-0.1, (double)Field(plot, "xMin"), 3);
                Assert.Equal(0.5, (double)Field(plot, "xMax"), 3);
            }
        }

        [Fact]
        public void TraceControlDrawsACamDiscOverItsOwnXWithoutTheTimeBase()
        {
            TraceControl control = new TraceControl { Dock = DockStyle.Fill };
            control.ServiceProvider = new EditorServiceProvider();
            TraceContainer curve = new TraceContainer { Name = "Kurve 1", XMin = 0, SampleInterval = 1 };
            curve.SetPhysicalBasis(new PhysicalValue("Position", control.PhysicalSet.TypeSet.PositionRotative, ColorPair.DefaultColors[0].DefaultColor),
                control.PhysicalSet.UnitSet.Degree, control.PhysicalSet.TypeSet.PositionRotative, control.PhysicalSet.UnitSet.Degree, "1");
            curve.SetValues(new double[361]);   // 0° .. 360° of the cam master
            using (Form form = new Form())
            {
                form.Controls.Add(control);
                form.Show();
                control.TraceManager.DeliverCamDiscData(new[] { curve }, new TraceParameters(DateTime.Now, "CMMP-AS", "Cam curve 1", TraceParameters.ViewMode.New),
                    new double[0], new double[0], Guid.NewGuid());
                object plot = Field(control, "plot");
                Assert.False(control.Controls.OfType<Diagram>().Single().Visible);
                Assert.Equal(control.PhysicalSet.UnitSet.Degree.ToSI(0), (double)Field(plot, "xMin"), 6);
                Assert.Equal(control.PhysicalSet.UnitSet.Degree.ToSI(360), (double)Field(plot, "xMax"), 6);
            }
        }

        [Fact]
        public void TimeAxisFollowsSpanZoomAndUnit()
        {
            EditorServiceProvider sp = new EditorServiceProvider();
            DataAgent agent = new DataAgent();
            SignalData signal = new SignalData("Speed");
            for (int i = 0; i <= 20; i++) signal.Points.Add(i * 0.1, i * i);
            agent.Add(signal);
            TraceView view = new TraceView(sp);

            Type type = typeof(Diagram).Assembly.GetType("Zallevia.EditorSDK.Forms.Trace.View.TimeDiagram");
            Diagram time = (Diagram)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { "Trace", "Time", agent, view, sp }, null);
            using (Form form = new Form())
            {
                time.Dock = DockStyle.Fill;
                form.Controls.Add(time);
                form.Show();
                Call(time, "registerBaseChangedEvent");
                Call(time, "setSpan", 0.0, 1.0);
                Application.DoEvents();
                Assert.Equal(0.0, time.Pane.XAxis.Min, 6);
                Assert.Equal(1.0, time.Pane.XAxis.Max, 6);

                Call(time, "horizontalZoom", -1, 0.0);   // zoom out: 10 % more on each side
                Assert.Equal(-0.1, time.Pane.XAxis.Min, 6);
                Assert.Equal(1.1, time.Pane.XAxis.Max, 6);
                Assert.Equal(2.0, agent.XMaxValue(view.PhysicalSet.TypeSet.Time.DefaultPhysicalUnitSI), 6);
                Assert.Equal(2000.0, agent.XRangeValueAbs((Zallevia.EditorSDK.Forms.Trace.PhysicalUnit)view.PhysicalSet.UnitSet.UnitTable["Millisecond"]), 6);
                Assert.Contains("[s]", time.Pane.XAxis.Title);

                // Right-clicks on the time axis list the time units, again on every click (the control is disposed with them).
                Call(time.ContextMenu, "OnPopup", EventArgs.Empty);
                Call(time.ContextMenu, "OnPopup", EventArgs.Empty);
                Assert.NotEmpty(time.ContextMenu.MenuItems);
            }
        }
    }
}
