using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using Zallevia.Tool.Drives;

namespace Drives.Tests
{
    /// <summary>059: the drives tool's version error crosses a serialization boundary with its text.</summary>
    public class DrivesToolTests
    {
        [Fact]
        public void TheVersionErrorKeepsItsTextThroughSerialization()
        {
            var error = new AssemblyVersionsException(new List<KeyValuePair<Assembly, string>>
            {
                new KeyValuePair<Assembly, string>(typeof(DrivesTool).Assembly, "1.2.3"),
            });
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, error);
                stream.Position = 0;
                var copy = (AssemblyVersionsException)formatter.Deserialize(stream);
                Assert.Equal(error.ErrorText, copy.ErrorText);
            }
        }
    }
}
