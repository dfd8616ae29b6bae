using System;
using System.Reflection;
using System.Threading.Tasks;
using log4net.Appender;
using log4net.Config;
using Xunit;
using Zallevia.Plugin.IOLink;

namespace IoLink.Tests
{
    /// <summary>039: the plug-in's queued logger ends its writer task when it is disposed.</summary>
    public class ExternalLoggerTests
    {
        [Fact]
        public void DisposeEndsTheWriterTask()
        {
            var repository = log4net.LogManager.CreateRepository(Guid.NewGuid().ToString());
            BasicConfigurator.Configure(repository, new MemoryAppender());
            var logger = new ExternalLogger(log4net.LogManager.GetLogger(repository.Name, "IOLinkPlugin"));
            var writer = (Task)typeof(ExternalLogger).GetField("_loggerTask", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logger);

            logger.Dispose();

            Assert.True(writer.Wait(TimeSpan.FromSeconds(10)));
        }
    }
}
