using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Windows;
using Zallevia.ProgramEnvironment.Gadgets;
namespace Zallevia.SuiteUI.Contract.ToolView
{
}
