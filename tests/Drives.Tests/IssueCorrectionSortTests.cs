using System.Collections.Generic;
using Xunit;
using Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>
    /// 067: the sort order of the issue correction assistant's rows by their address.
    /// </summary>
    public class IssueCorrectionSortTests
    {
        [Fact]
        public void RowsWithoutAnAddressSortAfterTheOthersAndEqualToEachOther()
        {
            var none = new AddressSortObject((ParameterAddress)null);
            var other = new AddressSortObject((ParameterAddress)null);
            var address = new AddressSortObject(new ParameterAddress("UINT16", 0, 100));

            Assert.Equal(0, none.CompareTo(none));
            Assert.Equal(0, none.CompareTo(other));
            Assert.True(none.CompareTo(address) > 0);
            Assert.True(address.CompareTo(none) < 0);

            var rows = new List<AddressSortObject> { none, address, other };
            rows.Sort();
            Assert.Same(address, rows[0]);
        }
    }
}
