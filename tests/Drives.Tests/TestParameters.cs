using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>A logger that keeps the lines the messenger logs.</summary>
    internal class TestLogger : Zallevia.Tool.Sdk.Messenger.IExternalLogger
    {
        public readonly System.Collections.Concurrent.ConcurrentQueue<string> Lines = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public void Debug(string text) => Lines.Enqueue("DEBUG " + text);

        public void Info(string text) => Lines.Enqueue("INFO " + text);

        public void Warn(string text) => Lines.Enqueue("WARN " + text);

        public void Error(string text) => Lines.Enqueue("ERROR " + text);

        public void Fatal(string text) => Lines.Enqueue("FATAL " + text);

        public static Zallevia.Tool.Sdk.Messenger.Messenger Messenger() => new Zallevia.Tool.Sdk.Messenger.Messenger(new TestLogger());

        /// <summary>
        /// Makes room on the thread pool for a connect, which waits 2 s for its completion there, where the messengers'
        /// logging loops and the clients' job servers hold their threads for good: Mono's pool takes up SetMinThreads only
        /// once a work item ends and meanwhile adds a thread only every half second, so two work items (the new client's job
        /// server and the connect's completion) are first run side by side.
        /// </summary>
        public static void RoomOnThePool()
        {
            System.Threading.ThreadPool.SetMinThreads(64, 64);
            var room = new System.Threading.CountdownEvent(2);
            for (var i = 0; i < 2; i++)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(state => { room.Signal(); room.Wait(System.TimeSpan.FromSeconds(20)); });
            }

            Xunit.Assert.True(room.Wait(System.TimeSpan.FromSeconds(20)), "no room on the thread pool");
        }
    }

    /// <summary>Tool parameters (062) of a device file's parameter definitions, as the data model builds them.</summary>
    internal static class TestParameters
    {
        public static readonly DataTypeDefinition UInt32 = new DataTypeDefinition(7, "UINT32", typeof(uint), 4, false, null, FileSourceEnum.Default);

        public static ToolParameter<uint> UInt(uint id, string name, uint defaultValue, IMessenger messenger, uint maximum = uint.MaxValue)
        {
            var identifier = new ParameterIdentifier(UInt32, 0, id, 0, 0);
            var info = new ParameterInfo<uint>(UInt32, null, name, defaultValue, 0, maximum, null, null, null, 0, true, true, null, null, 0,
                name, identifier, null, null, null);
            return new ToolParameter<uint>(new UIntToolParameterValueContainer(info, null), new UIntToolParameterValueContainer(info, null),
                new UIntToolParameterValueContainer(info, null), messenger);
        }
    }
}
