namespace Zallevia.MyPS.Model.QueryModels
{
    /// <summary>
    /// Product state asked for in a query; Unknown leaves the state out.
    /// </summary>
    public enum QueryStateType
    {
        Unknown = -1,
        Deleted = 0,
        Active = 1,
        Expired = 3
    }
}
