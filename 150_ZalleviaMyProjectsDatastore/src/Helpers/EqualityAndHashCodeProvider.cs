/*
 * Gives derived entities a hash code taken from Id. A hash first requested while Id still holds
 * its default comes from object identity instead, and it is cached and kept for the life of the
 * instance even after Id is set.
 */
namespace Zallevia.MyProjects.Datastore.Helpers
{
    public abstract class EqualityAndHashCodeProvider<T, TKey>
        where T : EqualityAndHashCodeProvider<T, TKey>
    {
        private int? oldHashCode;

        public override int GetHashCode()
        {
            if (oldHashCode.HasValue)
            {
                return oldHashCode.Value;
            }

            if (Equals(Id, default(TKey)))
            {
                oldHashCode = base.GetHashCode();
                return oldHashCode.Value;
            }

            return Id.GetHashCode();
        }

        public virtual TKey Id { get; set; }
    }
}
