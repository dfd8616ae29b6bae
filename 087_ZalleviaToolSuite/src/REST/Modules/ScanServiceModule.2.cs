/*
 * Shared helpers for the scan service module: they build the base URL from the current request,
 * list the device scan services from a service locator wrapper under that URL, flatten nested
 * exception messages and check that a requested instance exists with a result.
 */
using Zallevia.Connection.Contract.Scan;
using Zallevia.Connection.Contract.Scan.Parameter;
using Zallevia.ToolSuite.REST.Wrappers;
using Zallevia.ToolSuite.REST.Wrappers.Acknowledgement;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.REST.Modules
{
    public partial class ScanServiceModule : NancyModule
    {
        private const string Url = "/scanservices";

        private string ExceptionMsgHelper(Exception e)
        {
            var exception = e;
            var errorMsg = e.Message + Environment.NewLine;
            // Descends only through AggregateException's first inner exception, adding one message
            // per line; other exceptions yield just their own message.
            while (exception is AggregateException && exception.InnerException != null)
            {
                exception = exception.InnerException;
                errorMsg += exception.Message + Environment.NewLine;
            }

            return errorMsg;
        }

        /// <summary>
        /// The port is always written out, even when it is the scheme's default.
        /// </summary>
        private string BaseUrl => $"{Request.Url.Scheme}://{Request.Url.HostName}:{Request.Url.Port}";

        private ServiceLocatorWrapper.ListWrapper GetServicesWrapper(ServiceLocatorWrapper repo)
        {
            return new ServiceLocatorWrapper.ListWrapper(repo.GetServices<IDeviceScanService>(BaseUrl));
        }

        private static bool ParameterValid(IEnumerable<ServiceWrapper> scanServices, string instance)
        {
            // False for a null list, no matching instance, or a first match whose Result is null.
            return scanServices != null && scanServices.Any(d => d.Instance.Equals(instance)) && ((ScanServiceWrapper)scanServices.First(d => d.Instance.Equals(instance))).Result != null;
        }
    }
}
