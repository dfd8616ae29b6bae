namespace Zallevia.MyPS.Model.ResponseModels
{
    public abstract class ResponseInfoBase : ModelBase
    {
    }
}
