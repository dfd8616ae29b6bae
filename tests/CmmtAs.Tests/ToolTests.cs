using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Xunit;
using Zallevia.Tool.CmmtAs;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;

namespace CmmtAs.Tests
{
    public class ToolTests
    {
        [Fact]
        public async Task TheToolComposesTheCmmtAsServices()
        {
            var tool = new CmmtAsTool(Dispatcher.CurrentDispatcher);
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            await tool.InitializeAsync(host);
            Assert.IsType<CmmtAsCommunication>(tool.GetCommunication());
            Assert.IsType<CmmtAsDataModel>(tool.GetDataModel());
            Assert.IsType<CmmtAsLogic>(tool.GetLogic());
            tool.Dispose();
            host.DestroyHost();
        }
    }
}
