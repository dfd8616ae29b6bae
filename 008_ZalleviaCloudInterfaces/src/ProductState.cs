/*
 * Product states with fixed values, from -1 for Unknown up to 3 for Expired.
 */
namespace Zallevia.Cloud.Interfaces
{
    public enum ProductState
    {
        Unknown = -1,
        Deleted = 0,
        Active = 1,
        StatusR = 2,
        Expired = 3
    }
}
