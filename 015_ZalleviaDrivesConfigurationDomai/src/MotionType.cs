/*
 * Represents a motion type as a database enum entry whose id and translation key are simply handed
 * to its base.
 */
using Zallevia.Drives.Configuration.Contract;
using JetBrains.Annotations;

namespace Zallevia.Drives.Configuration.Domain
{
    [UsedImplicitly]
    public class MotionType : DatabaseEnumEntry
    {
        public MotionType(int id, string translationKey) : base(id, translationKey)
        {
        }
    }
}
