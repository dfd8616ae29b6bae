using System;

namespace Zallevia.MyPS.Model
{
    /// <summary>
    /// Base of every MyPS model: an id and the time the model was made.
    /// </summary>
    public abstract class ModelBase
    {
        protected ModelBase()
        {
            Id = Guid.Empty;
            Timestamp = DateTime.UtcNow;
        }

        public virtual Guid Id { get; set; }

        public virtual DateTime Timestamp { get; set; }
    }
}
