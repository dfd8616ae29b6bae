using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class ZalleviaColorHelper
    {
        /// <summary>
        /// This is settable so another IZalleviaColorService can replace the default, which is
        /// shared by every caller.
        /// </summary>
        public static IZalleviaColorService ZalleviaColorService { get; set; } = new ZalleviaColorService();
    }
}
