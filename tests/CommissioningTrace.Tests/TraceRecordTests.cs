using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;

namespace CommissioningTrace.Tests
{
    // Part 323: the trace records the device traces are kept in, their custom views and graphs, computed channels and
    // the edit values of the trace dialogs.
    public class TraceRecordTests
    {
        [Fact]
        public void TraceRecordManager_KeepsRecordsWithViewsAndGraphs()
        {
            var messenger = TraceData.Messenger();
            var added = new List<ITraceRecord>();
            var channelsAdded = new List<ITraceRecordViewGraphChannels>();
            messenger.Register(TraceMessageTypeDefines.TraceRecordAdded, (s, a) => added.Add(a.Data));
            messenger.Register(TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded, (s, a) => channelsAdded.Add(a.Data));
            var manager = new TraceRecordManager { Messenger = messenger };
            manager.ResolveNeeds = TraceData.ResolveNeeds(messenger);

            var first = TraceData.Record("Trace", 5);
            var second = TraceData.Record("Trace", 5);
            manager.AddTraceRecord(first);
            manager.AddTraceRecord(second);
            manager.AddTraceRecord(first);

            Assert.Equal(new[] { "Trace", "Trace1" }, manager.TraceRecordList.Select(x => x.Name));
            Assert.Equal(new ITraceRecord[] { first, second }, added);
            Assert.Same(second, manager.SelectedTraceRecord);

            // A view gets the first free number and starts with one graph of the default type.
            manager.CreateCustomViewForTraceRecord(second);
            manager.AddCustomViewForSelectedParent();
            Assert.Equal(new[] { "View 1", "View 2" }, second.Views.Select(v => v.Name));
            var graph = second.Views[0].Graphs.Single();
            Assert.Equal("Graph 1", graph.Name);
            Assert.Equal(manager.DefaultGraphType, graph.GraphType);
            manager.AddGraphInCustomView(second.Views[0], GraphType.BoxPlot);
            Assert.Equal("Graph 2", second.Views[0].Graphs[1].Name);

            // Channels are kept per record id; the graph tells the views through the messenger.
            graph.AddTraceRecordChannel(second.Id.ToString(), new[] { 0, TraceData.TimeChannelId });
            Assert.Equal(new[] { 0, TraceData.TimeChannelId }, graph.GraphData.Single().TraceRecordChannelInfo[second.Id.ToString()]);
            Assert.Single(channelsAdded);
            graph.RemoveTraceRecordChannel(second.Id.ToString(), 0);
            graph.RemoveTraceRecordChannel(second.Id.ToString(), TraceData.TimeChannelId);
            Assert.Empty(graph.GraphData);

            // Views are renamed only to a name no other view has.
            manager.RenameCustomView(second.Views[1], " view 1 ");
            Assert.Equal("View 2", second.Views[1].Name);
            manager.RenameCustomView(second.Views[1], "Speed");
            Assert.Equal("Speed", second.Views[1].Name);

            // Over-plot mode takes the selected record; removing it selects the last one left.
            manager.TraceMode = TraceMode.OverPlot;
            Assert.Same(second, manager.LastOverPlotTraceRecord);
            Assert.True(manager.RemoveTraceRecord(second));
            Assert.Same(first, manager.SelectedTraceRecord);
        }

        [Fact]
        public void TraceRecordManager_DropsRecordsWithoutTimeChannelOrWithUnequalChannels()
        {
            var manager = new TraceRecordManager();
            var unequal = TraceData.Record("Unequal", TraceData.TimeChannel(3), TraceData.Channel(0, "Speed", "rpm", 0, 1, 2));
            var noTime = TraceData.Record("NoTime", TraceData.Channel(0, "Speed", "rpm", 0, 1, 2));

            manager.AddTraceRecord(unequal);
            manager.AddTraceRecord(noTime);
            Assert.Empty(manager.TraceRecordList);

            // A live trace fills its channels one after the other, so their lengths may differ meanwhile.
            manager.IsLiveTraceActive = true;
            manager.AddTraceRecord(unequal);
            Assert.Single(manager.TraceRecordList);
        }

        [Fact]
        public void TraceRecord_AppendsLiveValuesToTheChannelOfTheirName()
        {
            var record = TraceData.Record("Live", TraceData.TimeChannel(0), TraceData.Channel<int>(0, "Speed", "rpm", 0));
            var updated = new List<string>();
            record.TraceChannelUpdated += (s, e) => updated.Add(e.Data.Name);

            record.UpdateTraceChannel(new DataValue(0.5, typeof(double), 0, "time", "ms"));
            record.UpdateTraceChannel(new IDataValue[] { new DataValue(1200, typeof(int), 0, "Speed", "rpm"), new DataValue(1, typeof(int), 0, "Torque", "Nm") });

            Assert.Equal(new[] { "time", "Speed" }, updated);
            Assert.Equal(1200, record.TraceRecordChannels[1].Values.Single().Value);
        }

        [Fact]
        public void RemovingARecord_AnnouncesItLive_AndDropsItAsOverPlotRecord()
        {
            var messenger = TraceData.Messenger();
            var liveWhenRemoved = new List<bool>();
            messenger.Register(TraceMessageTypeDefines.TraceRecordRemoved, (s, a) => liveWhenRemoved.Add(!((TraceRecord)a.Data).IsDisposed));
            var manager = new TraceRecordManager { Messenger = messenger, TraceMode = TraceMode.OverPlot };
            var records = new TraceRecords(manager) { Messenger = messenger };
            var inRecords = TraceData.Record("Trace", 3);
            var inManager = TraceData.Record("Trace", 3);

            records.AddTraceRecord(inRecords);
            manager.AddTraceRecord(inManager);
            Assert.Same(inRecords, records.LastOverPlotTraceRecord);
            Assert.Same(inManager, manager.LastOverPlotTraceRecord);

            Assert.True(records.RemoveTraceRecord(inRecords));
            Assert.True(manager.RemoveTraceRecord(inManager));
            Assert.Equal(new[] { true, true }, liveWhenRemoved);
            Assert.True(inRecords.IsDisposed && inManager.IsDisposed);
            Assert.Null(records.LastOverPlotTraceRecord);
            Assert.Null(manager.LastOverPlotTraceRecord);
        }

        [Fact]
        public void MultiTraceRecordManager_GroupsRecordsWithSharedViews()
        {
            var messenger = TraceData.Messenger();
            var removed = new List<ITraceRecord>();
            messenger.Register(TraceMessageTypeDefines.TraceRecordRemovedFromMultiTrace, (s, a) => removed.Add(a.Data));
            var manager = new MultiTraceRecordManager(TraceData.ResolveNeeds(messenger)) { Messenger = messenger };
            var multi = new MultiTraceRecord(null, "two axes", DateTime.Now, new ITraceRecord[0], new ITraceRecordCustomView[0]);
            var axis1 = TraceData.Record("Axis 1", 4);
            var axis2 = TraceData.Record("Axis 2", 6);

            manager.AddMultiTraceRecord(multi);
            manager.AddTraceRecord(multi, axis1);
            manager.AddTraceRecord(multi, axis2);
            Assert.Equal("Multiple trace records", multi.Name);
            Assert.Equal(new ITraceRecord[] { axis1, axis2 }, multi.TraceRecords);

            // One graph shows channels of both records.
            manager.CreateCustomView(multi);
            var view = manager.CustomViewList.Single();
            Assert.Equal("View 1", view.Name);
            var graph = view.Graphs.Single();
            graph.AddTraceRecordChannel(axis1.Id.ToString(), new[] { 0 });
            graph.AddTraceRecordChannel(axis2.Id.ToString(), new[] { 0 });
            Assert.Equal(new[] { axis1.Id.ToString(), axis2.Id.ToString() }, graph.GraphData.SelectMany(d => d.TraceRecordChannelInfo.Keys));

            Assert.True(manager.RemoveTraceRecord(axis1));
            Assert.Equal(new ITraceRecord[] { axis1 }, removed);
            Assert.True(manager.RemoveCustomView(view));
            Assert.Empty(multi.Views);
        }

        [Fact]
        public void MultiTraceRecordsGraph_KeepsChannelIdsPerRecord()
        {
            var messenger = TraceData.Messenger();
            var removedMessages = 0;
            messenger.Register(TraceMessageTypeDefines.MultiTraceRecordCustomViewGraphChannelRemoved, (s, a) => removedMessages++);
            var graph = new MultiTraceRecordsGraph(new List<IMultiTraceRecordViewGraphChannels>()) { Messenger = messenger };

            graph.AddTraceRecordChannel("A", new[] { 1, 2, 2 });
            graph.AddTraceRecordChannel("A", new[] { 3 });
            Assert.Equal(new[] { 1, 2, 3 }, graph.GraphData.Single().TraceRecordChannelInfo["A"]);

            graph.RemoveTraceRecordChannel("A", 7);
            Assert.Equal(0, removedMessages);
            graph.RemoveTraceRecordChannel("A", 2);
            Assert.Equal(new[] { 1, 3 }, graph.GraphData.Single().TraceRecordChannelInfo["A"]);
            Assert.Equal(1, removedMessages);
        }

        [Fact]
        public void ComputedChannels_ScaleAndMaskTheSourceValues()
        {
            var source = TraceData.Channel(0, "Position", "mm", 3, 1500, 4, -2000);
            var record = TraceData.Record("Trace", TraceData.TimeChannel(3), source);
            var added = new List<IComputedTraceRecordChannel>();
            record.ComputedChannelAdded += (s, e) => added.Add(e.Data);

            // new value = value * factor / 10^shift
            var scaled = new ComputedTraceRecordChannel(record.CreateNewTraceRecordChannelId(), "Position x2", source, "mm",
                new MultiplicationComputationMetaInfo(2), CommonColorPicker.DefaultColor, true, false, false, false, null);
            record.AddComputedChannel(scaled);
            Assert.Equal(1, scaled.ChannelId);
            Assert.Equal("P0'", scaled.Address);
            Assert.Equal(typeof(double), scaled.ValueType);
            Assert.Equal(new[] { 3.0, 0.008, -4.0 }, scaled.Values.Select(v => (double)v.Value));

            var bit2 = new ComputedTraceRecordChannel(record.CreateNewTraceRecordChannelId(), "Bit 2", source, null,
                new BitMaskComputationMetaInfo(2), CommonColorPicker.DefaultColor, true, false, false, false, null);
            record.AddComputedChannel(bit2);
            Assert.Equal(2, bit2.ChannelId);
            Assert.Equal(new[] { true, true, false }, bit2.Values.Select(v => (bool)v.Value));
            Assert.Equal(new[] { "Position x2", "Bit 2" }, added.Select(c => c.Name));

            record.RemoveComputedChannel(scaled);
            Assert.DoesNotContain(scaled, record.TraceRecordChannels);

            // A char source is masked on its code: 'A' is 0x41, 'B' is 0x42.
            var letters = TraceData.Channel(3, "Letter", null, 0, 'A', 'B');
            var letterBit0 = new ComputedTraceRecordChannel(3, "Letter bit 0", letters, null,
                new BitMaskComputationMetaInfo(0), CommonColorPicker.DefaultColor, true, false, false, false, null);
            Assert.Equal(new[] { true, false }, letterBit0.Values.Select(v => (bool)v.Value));

            // Only primitive, non-bool sources can be computed.
            var flags = TraceData.Channel(4, "Ready", null, 0, true, false);
            Assert.Throws<ArgumentException>(() => new ComputedTraceRecordChannel(5, "x", flags, null,
                new MultiplicationComputationMetaInfo(2), CommonColorPicker.DefaultColor, true, false, false, false, null));
        }

        [Fact]
        public void EditValueAndTrigger_TakeOnlyValidInputAndReportChanges()
        {
            var bit = new EditValue<int>("Bit", "bit of the source value", 0, true, 0, 0, 31);

            bit.BindableValueText = "5";
            Assert.True(bit.ApplyBindableValueTextToValue());
            Assert.Equal(5, bit.Value);
            Assert.False(bit.HasErrors);

            bit.BindableValueText = "40";
            Assert.True(bit.HasErrors);
            bit.BindableValueText = "five";
            Assert.False(bit.ApplyBindableValueTextToValue());
            Assert.Equal(5, bit.Value);
            Assert.True(bit.HasErrors);

            // A starting value beyond the limits is flagged at once.
            var tooHigh = new EditValue<int>("Bit", "bit of the source value", 40, true, 0, 0, 31);
            Assert.True(tooHigh.HasErrors);
            Assert.Contains(IssueCause.ValueForMaximumError, tooHigh.Errors);

            // Any text is a valid string, and a string may be left empty.
            var comment = new EditValue<string>("Comment", "free text", null, true, string.Empty);
            comment.BindableValueText = string.Empty;
            Assert.False(comment.HasErrors);
            comment.BindableValueText = "axis 1";
            Assert.True(comment.ApplyBindableValueTextToValue());
            Assert.Equal("axis 1", comment.Value);

            var trigger = new TraceRecordDataTrigger(TriggerEvent.RisingEdge, 0.25, 0xFF0000, true, "P0",
                new DataValue(100, typeof(int), 0, "Speed", "rpm"));
            var changes = new List<string>();
            trigger.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            trigger.IsVisible = true;
            trigger.IsVisible = false;
            trigger.ColorRgb = 0x00FF00;
            Assert.Equal(new[] { "IsVisible", "ColorRgb" }, changes);
            Assert.Equal(TriggerType.Data, trigger.TriggerType);
        }
    
        [Fact]
        public void LimitTexts_CompareAWholeNumberWithAFractionalLimit()
        {
            var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            Assert.True(BindableValueTextLimitsCompareHelper.HasTextNumberSmallerThanMinimumText("1", "1" + separator + "5"));
            Assert.False(BindableValueTextLimitsCompareHelper.HasTextNumberSmallerThanMinimumText("1" + separator + "5", "1"));
            Assert.True(BindableValueTextLimitsCompareHelper.HasTextNumberBiggerThanMaximumText("1" + separator + "5", "1"));
            Assert.False(BindableValueTextLimitsCompareHelper.HasTextNumberBiggerThanMaximumText("1", "1" + separator + "5"));
        }

        [Fact]
        public void SmallNegativeNumbers_KeepTheirSignificantDigits()
        {
            Assert.Equal("-0.000123456", FloatingPointToStringHelper.RawValueToSimpleString(-0.000123456, CultureInfo.InvariantCulture));
            Assert.Equal("-0.000123456", FloatingPointToStringHelper.RawValueToShortSimpleString(-0.000123456, CultureInfo.InvariantCulture));
        }
    }
}
