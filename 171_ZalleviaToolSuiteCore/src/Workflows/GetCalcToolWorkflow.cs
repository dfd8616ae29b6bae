/*
 * Looks up a product by the given system id through a product handler created from the supplied
 * system instances. It takes the first result and exposes its Base64-decoded Url content as a
 * stream for the caller. Every failure shows an error dialog and makes MainExecuteAsync return
 * false: an empty id, an unreachable or unsuccessful search, no suitable product, or any exception
 * during lookup or decoding. Cancellation requested through the token is not caught and
 * propagates.
 */
using System;
using System.Linq;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Contract.Device.Communication;
using Zallevia.Engt.Contract.Facade;
using Zallevia.Engt.Contract.Facade.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolManagement.Api.Interfaces;
using Zallevia.Tool.Contract.Adapter.Base;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.FirmwareTransfer;
using Zallevia.ToolSuite.Core.Managers.Shared;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Attributes;
using Zallevia.ToolSuite.SDK.Contracts.Dialog;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Data.Components;
using Zallevia.ToolSuite.SDK.Workflows;
using System.IO;
using ProductResult = Zallevia.MyProjects.Facade.ProductResult;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class GetCalcToolWorkflow : Workflow
    {
        private readonly string _hgoSystemId;
        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Stays null until a lookup succeeds. The stream is created here but never disposed by
        /// this class.
        /// </summary>
        private Stream _calcToolXMLStream;

        public Stream CalcToolXmlStream
        {
            get => _calcToolXMLStream;
        }

        public GetCalcToolWorkflow(string hgoSystemId, SystemInstancesBase systemInstances)
        {
            _hgoSystemId = hgoSystemId;
            _systemInstances = systemInstances;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The id is checked before any handler is created, so whitespace-only input never
            // reaches the search.
            if (string.IsNullOrWhiteSpace(_hgoSystemId))
            {
                await HandleErrorAsync(Resources.SuiteCore_EmptyField, Resources.SuiteCore_EmptyFieldCaption);
                return false;
            }

            try
            {
                // A fresh handler is created on each run.
                var productHandler = _systemInstances.Create<IProductHandler>();
                var result = await productHandler.SearchForProductsAsync(_hgoSystemId, 1000, null, null, ct,
                    new TimeSpan(1));
                // NotReachable gets its own caption. Every other non-success conclusion falls to
                // the "not supported" message below.
                if (result.Conclusion == ProductResult.ProductConclusion.NotReachable)
                {
                    await HandleErrorAsync(Resources.SuiteCore_GetCalcToolInvalidOID,
                        Resources.SuiteCore_HgoInternetNotAvailable);
                    return false;
                }

                if (result.Conclusion != ProductResult.ProductConclusion.Success)
                {
                    await HandleErrorAsync(Resources.SuiteCore_GetCalcToolInvalidOID,
                        Resources.SuiteCore_HgoIdNotSupported);
                    return false;
                }

                // Only the first returned product is considered, and its part number must start
                // with "C". A null part number throws here and ends up in the catch block.
                var calcTool = result.Products.FirstOrDefault();
                if (calcTool == null || !calcTool.PartNumber.StartsWith("C"))
                {
                    await HandleErrorAsync(Resources.SuiteCore_GetCalcToolNoSystemFoundWithOID + " " + _hgoSystemId,
                        Resources.SuiteCore_HgoSystemNotfound);
                    return false;
                }

                // A Url that is not valid Base64 throws FormatException, which the catch below
                // turns into the "not supported" error.
                _calcToolXMLStream = new MemoryStream(Convert.FromBase64String(calcTool.Url));
            }
            catch (Exception ex) when (!(ex is OperationCanceledException) || !ct.IsCancellationRequested)
            {
                // The filter lets OperationCanceledException escape only when this token requested
                // cancellation. Any other exception, including a cancellation from some other
                // source, shows the error and returns false.
                await HandleErrorAsync(Resources.SuiteCore_GetCalcToolInvalidOID,
                    Resources.SuiteCore_HgoIdNotSupported);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the message at Error severity and returns the dialog task so callers can await it
        /// before returning false.
        /// </summary>
        protected Task HandleErrorAsync(string message, string caption)
        {
            return MessageHandler.ShowMessageAsync(message, caption, SeverityLevel.Error);
        }
    }
}
