using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Contract;
using System.Runtime.Remoting;
using System.Windows;
using System.Resources;
using System.Windows.Threading;
namespace Zallevia.SuiteUI.Contract.ToolView
{
}
