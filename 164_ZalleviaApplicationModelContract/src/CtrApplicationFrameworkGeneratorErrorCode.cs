/*
 * Error codes carried by the generator exception; Unknown is the zero value.
 */
namespace Zallevia.ApplicationModel.Contract
{
    public enum CtrApplicationFrameworkGeneratorErrorCode
    {
        Unknown = 0,
        SingleAxisObjectNotFound = 1
    }
}
