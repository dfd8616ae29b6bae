/*
 * Abstract ModelBase subclass for response entries that adds nothing beyond Id and Timestamp.
 */
namespace Zallevia.Cloud.Interfaces
{
    public abstract class ResponseInfoBase : ModelBase
    {
        protected ResponseInfoBase()
        {
        }
    }
}
