/*
 * Puts each MVC controller in an API explorer group named after the last segment of its namespace,
 * lowercased.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc.ApplicationModels;

namespace Zallevia.ToolSuite.Rest.Utils
{
    internal class ApiExplorerGroupPerVersionConvention : IControllerModelConvention
    {
        public void Apply(ControllerModel controller)
        {
            // For example, namespace "A.Controllers.V1" gives the group "v1".
            var controllerNamespace = controller.ControllerType.Namespace.Split('.').Last().ToLower();
            controller.ApiExplorer.GroupName = controllerNamespace;
        }
    }
}
