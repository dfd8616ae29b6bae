/*
 * Common base for models: Id starts as Guid.Empty and Timestamp as the UTC time of construction,
 * and both are virtual and settable.
 */
using System;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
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
