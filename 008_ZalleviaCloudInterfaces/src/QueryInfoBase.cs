/*
 * Base for queries: paging starts at offset 0 with count int.MaxValue, and each subclass converts
 * back to a model through ToModel.
 */
namespace Zallevia.Cloud.Interfaces
{
    public abstract class QueryInfoBase : ModelBase
    {
        protected QueryInfoBase()
        {
            Offset = 0;
            Count = int.MaxValue;
        }

        protected QueryInfoBase(ModelBase model) : this()
        {
        }

        public int Offset { get; set; }

        public int Count { get; set; }

        public abstract ModelBase ToModel();
    }
}
