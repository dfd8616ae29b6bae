// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
namespace Zallevia.MyPS.Model.PostedDataModels
{
    public class PostInfoBase : ModelBase
    {
    }
}
