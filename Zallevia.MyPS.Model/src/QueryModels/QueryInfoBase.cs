namespace Zallevia.MyPS.Model.QueryModels
{
    public abstract class QueryInfoBase : ModelBase
    {
    }
}
