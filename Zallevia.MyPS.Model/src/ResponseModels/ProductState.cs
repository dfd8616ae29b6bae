namespace Zallevia.MyPS.Model.ResponseModels
{
    public enum ProductState
    {
        Unknown = -1,
        Deleted = 0,
        Active = 1,
        Expired = 3
    }
}
