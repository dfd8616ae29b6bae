using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Windows;
namespace Zallevia.SuiteUI.Contract.ToolView
{
}
