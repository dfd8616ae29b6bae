/*
 * Describes a component as CreateComponent returns it: start order, category, required and
 * startable flags, and two version strings of size 512; ComponentCategory resolves from the
 * enclosing Arp.System.Acf namespace without a using.
 */
namespace Arp.System.Acf.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;

    public struct ComponentProperties
    {
        public uint StartOrder;
        public ComponentCategory Category;
        public bool IsRequired;
        public bool IsStartable;
        [File(512)]
        public string BuildVersion;
        [File(512)]
        public string LibraryVersion;
    }
}
