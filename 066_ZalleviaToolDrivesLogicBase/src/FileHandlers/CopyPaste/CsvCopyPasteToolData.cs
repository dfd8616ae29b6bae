/*
 * Builds and reads a copy/paste text stream for tool data: the first line is a data state name,
 * followed by the controller handler's lines and then the internal handler's lines. The static
 * parsing method reads that header, defaulting to Project, and applies the lines at the two
 * priority parameter addresses before all other lines. Lines beginning with "I" go to the internal
 * handler and every other line goes to the controller handler. Once parsing is done, values are
 * copied between the online, project and saved slots of the current parameters and tool values,
 * based on the pair of origin state and current plugin state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste
{
    public abstract class CsvCopyPasteToolData : IToolDataSet
    {
        /// <summary>
        /// Written as the header line by Content and read back by ParseAndSetDataSetValues as the
        /// origin state.
        /// </summary>
        private readonly DataState _toolDataTreeState;

        /// <summary>
        /// Starts as an empty list and is never filled here.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Metadata { get; } = new List<KeyValuePair<string, string>>();

        public CsvCopyPasteToolData(string fileName, DataState toolDataTreeState,
            ControllerCopyPasteCsvHandler controllerCopyPasteCsvHandler,
            InternalCopyPasteCsvHandler internalCopyPasteCsvHandler, DataScope dataScope, Guid targetGuid)
        {
            _toolDataTreeState = toolDataTreeState;

            ControllerParametersCopyPasteCsvStringHandler = controllerCopyPasteCsvHandler;
            InternalParametersCopyPasteCsvStringHandler = internalCopyPasteCsvHandler;
            Identifier = fileName;
            DataScope = dataScope;
            TargetGuid = targetGuid;
        }

        public InternalCopyPasteCsvHandler InternalParametersCopyPasteCsvStringHandler { get; }

        public ControllerCopyPasteCsvHandler ControllerParametersCopyPasteCsvStringHandler { get; }

        public string Identifier { get; }

        public string DataType => "C/P-Stream";
        public Guid TargetGuid { get; }
        public DataScope DataScope { get; }

        public string Content()
        {
            // Layout is one header line with the state name, then the controller content, then the
            // internal content; ParseAndSetDataSetValues consumes the first line as that header.
            var stringWriter = new StringWriter();

            stringWriter.WriteLine($"{_toolDataTreeState}");

            ControllerParametersCopyPasteCsvStringHandler.AddContentTo(stringWriter, null);
            InternalParametersCopyPasteCsvStringHandler.AddContentTo(stringWriter, null);
            return stringWriter.ToString();
        }

        public Stream CreateDataStream()
        {
            // The full content is built as a string in memory first and then wrapped in a stream.
            return GenerateStreamFromString(Content());
        }

        public static void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines,
            ControllerCopyPasteCsvHandler controllerCsvHandler, InternalCopyPasteCsvHandler internalCsvHandler)
        {
            // Both calls see the same lines, split by the prefix test, so a line starting with "I"
            // never reaches the controller handler; empty lines go to the controller handler.
            internalCsvHandler.ParseLinesAndSetValue(messenger, lines.Where(x => x.StartsWith("I")));
            controllerCsvHandler.ParseLinesAndSetValue(messenger, lines.Where(x => !x.StartsWith("I")));
        }

        private Stream GenerateStreamFromString(string s)
        {
            // The writer is flushed but not disposed, because disposing a StreamWriter also closes
            // the MemoryStream it wraps; rewinding to 0 lets the caller read from the start.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Nothing is released here; the stream returned by CreateDataStream belongs to the caller.
        /// </summary>
        public void Dispose()
        {
        }

        public static void ParseAndSetDataSetValues(IMessenger messenger, DataState currentPluginDataState,
            StreamReader streamReader, ControllerCopyPasteCsvHandler controllerCopyPasteCsvHandler,
            Func<string, bool> reportDeviceNameForDataModelCreation,
            Func<IEnumerable<IToolParameter>> controllerValuesCallback, InternalCopyPasteCsvHandler internalCopyPasteCsvHandler,
            Func<IEnumerable<IToolValue>> internalValuesCallback)
        {
            // On an empty stream ReadLine returns null, which fails the parse below. A stream
            // without a header loses its first data line to this read.
            var dataStateHeader = streamReader.ReadLine();

            var lines = new List<string>();

            // Any header that is not a DataState name, for example "abc", makes the data count as
            // Project data; Enum.TryParse also accepts numeric text.
            if (!Enum.TryParse<DataState>(dataStateHeader, out var originDataState))
            {
                originDataState = DataState.Project;
            }

            var controllerCsvHandler = controllerCopyPasteCsvHandler;
            var internalCsvHandler = internalCopyPasteCsvHandler;

            while (!streamReader.EndOfStream) lines.Add(streamReader.ReadLine());

            // Collects the lines to apply first: the NoC-code parameter lines, then the user-unit
            // lines, so those values are set before all the others.
            var initialLines = new List<string>();

            var nocCodeAddress = controllerCsvHandler.NocCodeParameterAddress;
            // A line matches when its first four fields equal the address's AxisId, Id, Indexer
            // and ListIndexer as text; lines with three fields or fewer are skipped.
            foreach (var line in lines)
            {
                var streamLine = line.Split(controllerCsvHandler.Separator);

                if (streamLine.Length <= 3) continue;

                if (streamLine[0] != nocCodeAddress.AxisId.ToString()) continue;

                if (streamLine[1] != nocCodeAddress.Id.ToString()) continue;

                if (streamLine[2] != nocCodeAddress.Indexer.ToString()) continue;

                if (streamLine[3] != nocCodeAddress.ListIndexer.ToString()) continue;

                initialLines.Add(line);

                // The column holding the reported name depends on the origin state: 5 for User, 6
                // for Online, 7 for Project. Each holds Base64 of UTF-8 text, and it is reported
                // once per matching line.
                if (originDataState == DataState.User)
                    reportDeviceNameForDataModelCreation(Encoding.UTF8.GetString(Convert.FromBase64String(streamLine[5])));
                else if (originDataState == DataState.Online)
                    reportDeviceNameForDataModelCreation(Encoding.UTF8.GetString(Convert.FromBase64String(streamLine[6])));
                else if (originDataState == DataState.Project)
                    reportDeviceNameForDataModelCreation(Encoding.UTF8.GetString(Convert.FromBase64String(streamLine[7])));
            }

            var userUnitAddress = controllerCsvHandler.UserUnitParameterAddress;
            // The second pass appends the user-unit lines after the NoC-code lines, so they are
            // applied in that order.
            foreach (var line in lines)
            {
                var streamLine = line.Split(controllerCsvHandler.Separator);

                if (streamLine.Length <= 3) continue;

                if (streamLine[0] != userUnitAddress.AxisId.ToString()) continue;

                if (streamLine[1] != userUnitAddress.Id.ToString()) continue;

                if (streamLine[2] != userUnitAddress.Indexer.ToString()) continue;

                if (streamLine[3] != userUnitAddress.ListIndexer.ToString()) continue;

                initialLines.Add(line);
            }

            // Filtering by text value also drops any duplicate copy of a priority line, so none is
            // applied twice.
            lines = lines.Where(x => !initialLines.Contains(x)).ToList();

            // Each pass routes lines by the "I" prefix, so priority lines for both handlers are
            // set before any remaining line.
            ParseLinesAndSetValue(messenger, initialLines, controllerCsvHandler, internalCsvHandler);

            ParseLinesAndSetValue(messenger, lines, controllerCsvHandler, internalCsvHandler);

            // now fix all the states of the imported values

            var currentParameters = controllerValuesCallback?.Invoke();

            // Both callbacks are called after parsing; a null callback leaves its collection null,
            // and that collection is then skipped.
            var currentToolValues = internalValuesCallback?.Invoke();

            // When the states match, the parsed values already sit where the plugin reads them, so
            // nothing is copied.
            if (Equals(currentPluginDataState, originDataState))
                return;
            // Online data pasted into User state goes online to project, then project to saved;
            // this order lets saved receive the online value through project.
            if (Equals(currentPluginDataState, DataState.User) && originDataState == DataState.Online)
            {
                if (currentParameters != null)
                    foreach (var parameter in currentParameters)
                    {
                        parameter.CopyOnlineToProjectValue();
                        parameter.CopyProjectToSavedValue();
                    }

                if (currentToolValues != null)
                    foreach (var toolValue in currentToolValues)
                    {
                        toolValue.CopyOnlineToolValueToProjectToolValue();
                        toolValue.CopyProjectToolValueToSavedToolValue();
                    }
            }

            // Project data pasted into User state only needs project copied to saved.
            if (Equals(currentPluginDataState, DataState.User) && originDataState == DataState.Project)
            {
                if (currentParameters != null)
                    foreach (var parameter in currentParameters)
                        parameter.CopyProjectToSavedValue();

                if (currentToolValues != null)
                    foreach (var toolValue in currentToolValues)
                        toolValue.CopyProjectToolValueToSavedToolValue();
            }

            // Online data pasted into Project state is copied online to project.
            if (Equals(currentPluginDataState, DataState.Project) && originDataState == DataState.Online)
            {
                if (currentParameters != null)
                    foreach (var parameter in currentParameters)
                        parameter.CopyOnlineToProjectValue();

                if (currentToolValues != null)
                    foreach (var toolValue in currentToolValues)
                        toolValue.CopyOnlineToolValueToProjectToolValue();
            }

            // User data pasted into Project state is copied saved to project.
            if (Equals(currentPluginDataState, DataState.Project) && originDataState == DataState.User)
            {
                if (currentParameters != null)
                    foreach (var parameter in currentParameters)
                        parameter.CopySavedToProjectValue();

                if (currentToolValues != null)
                    foreach (var toolValue in currentToolValues)
                        toolValue.CopySavedToolValueToProjectToolValue();
            }

            // Project data pasted into Online state is copied project to online.
            if (Equals(currentPluginDataState, DataState.Online) && originDataState == DataState.Project)
            {
                if (currentParameters != null)
                    foreach (var parameter in currentParameters)
                        parameter.CopyProjectToOnlineValue();

                if (currentToolValues != null)
                    foreach (var toolValue in currentToolValues)
                        toolValue.CopyProjectToolValueToOnlineToolValue();
            }

            // The branches above do not return, so they all reach this check, which returns for
            // every pair except Online from User. That pair copies saved to project and then
            // project to online.
            if (!Equals(currentPluginDataState, DataState.Online) || originDataState != DataState.User) return;
            if (currentParameters != null)
                foreach (var parameter in currentParameters)
                {
                    parameter.CopySavedToProjectValue();
                    parameter.CopyProjectToOnlineValue();
                }

            if (currentToolValues == null) return;
            foreach (var toolValue in currentToolValues)
            {
                toolValue.CopySavedToolValueToProjectToolValue();
                toolValue.CopyProjectToolValueToOnlineToolValue();
            }
        }
    }
}
