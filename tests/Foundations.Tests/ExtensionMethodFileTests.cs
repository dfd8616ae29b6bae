using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Xunit;
using Zallevia.Common.ExtensionMethods;

namespace Foundations.Tests
{
    public class ExtensionMethodFileTests
    {
        public class Settings
        {
            public string Name { get; set; }
            public int Port { get; set; }
        }

        public class Node
        {
            public Node Next { get; set; }
        }

        [Fact]
        public void XmlFileIsReadBackBySerialiser()
        {
            using (var tmp = new TempDir())
            {
                string path = Path.Combine(tmp.Path, "settings.txt");
                Assert.True(new Settings { Name = "terminal", Port = 991 }.SerialiseToXmlFile(path));

                using (var stream = File.OpenRead(Path.Combine(tmp.Path, "settings.xml")))
                {
                    var back = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(stream);
                    Assert.Equal("terminal", back.Name);
                    Assert.Equal(991, back.Port);
                }
            }
        }

        [Fact]
        public void JsonFileIsNotReportedSavedWhenSerialisationFails()
        {
            using (var tmp = new TempDir())
            {
                var node = new Node();
                node.Next = node;                            // a reference loop cannot be serialised
                Assert.False(node.SerialiseToJsonFile(Path.Combine(tmp.Path, "node.json")));
                Assert.False(File.Exists(Path.Combine(tmp.Path, "node.json")));
            }
        }

        [Fact]
        public void ToBytesLeavesTheCallersStreamOpen()
        {
            byte[] data = { 1, 2, 3 };
            using (Stream stream = new BufferedStream(new MemoryStream(data)))
            {
                Assert.Equal(data, stream.ToBytes());
                stream.Reset();
                Assert.Equal(1, stream.ReadByte());
            }
        }

        [Fact]
        public void SignedAndFractionalNumbersConvert()
        {
            Assert.Equal(-2.5, (-2.5).ToString(CultureInfo.CurrentCulture).ToDouble());
            Assert.Equal(-2.5m, (-2.5m).ToString(CultureInfo.CurrentCulture).ToDecimal());
            Assert.Throws<FormatException>(() => "2,5,x".ToDouble());
        }

        [Fact]
        public void FullAddressBecomesAnAbsoluteUri()
        {
            var uri = "http://127.0.0.1:8080/jobs/restore".ToUri();
            Assert.True(uri.IsAbsoluteUri);
            Assert.Equal("/jobs/restore", uri.AbsolutePath);
        }
    }
}
