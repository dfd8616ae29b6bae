namespace Zallevia.MyPS.Model.PostedDataModels
{
    public class PostInfoBase : ModelBase
    {
    }
}
