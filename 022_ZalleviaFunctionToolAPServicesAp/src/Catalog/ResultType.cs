/*
 * Generation outcome; catalog totals count Warning as neither success nor failure.
 */
namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public enum ResultType
    {
        Success,
        Error,
        Warning
    }
}
