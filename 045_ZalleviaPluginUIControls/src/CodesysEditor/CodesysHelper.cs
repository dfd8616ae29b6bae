using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Tool.Contract;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor
{
    using Zallevia.Common.Contract;

    public class CodesysHelper
    {
        /// <summary>
        /// Both suffixes are matched at the end of the device id to report its bit format.
        /// </summary>
        private static readonly string FB38_BITARR8 = "BITARR8";
        private static readonly string FB38_USINT = "USINT";

        /// <summary>
        /// Each device description has a rev. This function parses the revision number from a device id.
        /// </summary>
        /// <param name="di"></param>
        /// <param name="revision"></param>
        /// <returns></returns>
        public static bool TryParseRevisionFromCodesysDeviceId(CodesysDeviceIdentification di, out int revision)
        {
            try
            {
                // Expects at least 19 characters, with characters 11 to 18 holding the revision in
                // hex; for example "0000000A" gives 10.
                var tmp = di.Id.Substring(11, 8);
                revision = Convert.ToInt32(tmp, 16);
                return true;
            }
            catch
            {
                // Any failure, such as a short or null id or non-hex text, returns false with
                // Int32.MinValue.
                revision = Int32.MinValue;
                return false;
            }
        }

        /// <summary>
        /// Each device description has a rev. This function detects a bit version from a device id.
        /// </summary>
        /// <param name="di"></param>
        /// <param name="bitVersion"></param>
        /// <returns></returns>
        public static bool TryParseBitVersionFromCodesysDeviceId(CodesysDeviceIdentification di, out string bitVersion)
        {
            try
            {
                // BITARR8 is checked before USINT, so it wins if both could match; a null Id falls
                // into the catch and returns false.
                if (di.Id.EndsWith(FB38_BITARR8))
                {
                    bitVersion = FB38_BITARR8;
                    return true;
                }

                if (di.Id.EndsWith(FB38_USINT))
                {
                    bitVersion = FB38_USINT;
                    return true;
                }         

                bitVersion = null;
                return false;
            }
            catch
            {
                bitVersion = null;
                return false;
            }
        }

        /// <summary>
        /// sync watcher: one shot things the get a quick access to usefull things.
        /// </summary>
        /// <param name="cds"></param>
        /// <param name="objectGuid"></param>
        /// <param name="workspaces"></param>
        /// <returns></returns>
        public static async Task<IResult<Guid>> GetEditorAsync(ICoDeSys cds, Guid objectGuid, IList<IWorkspace> workspaces)
        {
            // Moves off the caller's thread before opening the editor.
            await TaskContext.ToThreadPool();

            // The workspace is added to the caller's list, so the caller keeps and releases it.
            IResult<ICdsDeviceEditorFrame> editorResult = GetEditor(cds, objectGuid, workspaces);

            if (false == editorResult.Successful || editorResult.Data == null)
            {
                // The editor's failure message is passed on, and Guid.Empty marks that there is no
                // view.
                return new Result<Guid>() { Successful = false, Data = Guid.Empty, Message = editorResult.Message };
            }
            
            return new Result<Guid>() { Successful = true, Data = editorResult.Data.ContentViewGuid };
        }

        public static async Task<IResult<FrameworkElement>> GetCodesysViewAsync(Guid viewGuid, IHost host)
        {
            Result<FrameworkElement> result = null;
            FrameworkElement view = null;

            // The first provider that returns a non-null view wins, and the remaining providers
            // are not asked.
            await TaskContext.ToThreadPool();

            foreach (IServiceToken<IWpfViewProviderService> providerToken in await host.GetServicesAsync<IWpfViewProviderService>())
            {
                view = await providerToken.Service.GetViewAsync(viewGuid, 0);

                if (view != null)
                {
                    break;
                }
            }

            // The ContentPresenter is a WPF element, so it is created on the main thread; it is
            // created even when no view was found, with empty content.
            await Zallevia.Commissioning.Common.UI.WPF.ApplicationDispatcher.InvokeAsyncOnMainThread(() => 
            {
                result = new Result<FrameworkElement>()
                {
                    Successful = view != null,
                    Data = new ContentPresenter() { Content = view }
                };

                return System.Threading.Tasks.Task.CompletedTask;
            });

            return result;
        }

        //Helper Functions

        //sync watcher: one shot things the get a quick access to usefull things.
        private static IResult<ICdsDeviceEditorFrame> GetEditor(ICoDeSys cds, Guid objectGuid, IList<IWorkspace> workspaces)
        {
            // get the device node using the PLCShell object guid
            ICdsPSNode node = cds.ProjectManager.ProjectStructure.FindNode(objectGuid, true);

            // Check if device node was found
            if (node == null)
            {
                // FindNode is called with true, and a missing node is reported as a failed result
                // rather than an exception.
                return new Result<ICdsDeviceEditorFrame>() { Successful = false, Message = (LocalizedString)$"Failed to get device object for: {objectGuid}" };
            }

            // Create a new workspace
            return GetEditor(cds, node, workspaces);
        }

        private static IResult<ICdsDeviceEditorFrame> GetEditor(ICoDeSys cds, ICdsPSNode node, IList<IWorkspace> workspaces)
        {
            if (node == null)
            {
                throw new ArgumentNullException(nameof(node));
            }

            // Create a new workspace
            var workspace = cds.WorkspaceManager.CreateWorkspace(Guid.Empty);
            // The workspace is registered before the editor opens and removed only if the open
            // throws; if it returns null, the workspace stays in the list.
            workspaces.Add(workspace);
            // Open editor for device object
            try
            {
                var editor = cds.Frame.OpenEditorView<ICdsDeviceEditorFrame>(node.ObjectGuid, Guid.Empty, null, workspace.InstanceGuid);

                if (editor != null)
                {
                    return new Result<ICdsDeviceEditorFrame>() { Successful = true, Data = editor };
                }
            }
            catch
            {
                workspaces.Remove(workspace);
            }
            
            return new Result<ICdsDeviceEditorFrame>() { Successful = false, Message = (LocalizedString)("Failed to get editor for: " + node.Name) };
        }
    }
}
