// ZalleviaCalcToolImporter imports this namespace (the suite's logging); it uses none of its types.
namespace Zallevia.ToolSuite.SDK.Logging
{
}
