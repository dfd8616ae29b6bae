using System.IO;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;

namespace ProductDef.Tests
{
    internal static class TestData
    {
        /// <summary>A data container over text the test wrote, with optional additional containers (translations, ...).</summary>
        public static DataContainer Container(string name, string content, params DataContainer[] additional)
        {
            var bytes = Encoding.UTF8.GetBytes(content);
            return new DataContainerLazyStream(name, () => new MemoryStream(bytes), null, additional);
        }
    }
}
