using Xunit;
using Zallevia.Cloud.Interfaces;

namespace Cloud.Tests
{
    public class QueryDocumentInfoTests
    {
        [Fact]
        public void ADocumentWithoutProductIdentifiersGivesNoPartNumber()
        {
            Assert.Null(new QueryDocumentInfo(new DocumentInfo()).PartNumber);
        }
    }
}
