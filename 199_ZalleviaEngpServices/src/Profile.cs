/*
 * Plain description of a service profile: its numeric id, a display name and the method ids the
 * profile covers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Engp.Services
{
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    public class Profile
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public uint[] SupportedMethods { get; set; }
    }
}
