using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.ViewModels.Backstage;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The start menu's project lists: the loading indicator goes away however the list's load ends.
    /// </summary>
    public class OpenPreviewViewModelTests
    {
        [Fact]
        public void AProjectListThatCannotBeReadStopsShowingTheLoadingIndicator()
        {
            var page = new UnreadableProjectList();

            page.OnNavigateToItem();

            Assert.False(page.IsLoadingProjectList);
        }

        private sealed class UnreadableProjectList : OpenPreviewViewModel
        {
            public UnreadableProjectList() : base(null, null, null, null, "Recent")
            {
            }

            protected override Task<IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync()
            {
                var failed = new TaskCompletionSource<IEnumerable<ProjectDescriptor>>();
                failed.SetException(new IOException("The recent-files store cannot be read."));
                return failed.Task;
            }
        }
    }
}
