// Stand-in for the vendor's native ZalleviaWAY.dll (see native/way_standin.c); this assembly only carries the native build.
namespace ZalleviaWAY.StandIn
{
    internal static class NativeLibrary
    {
        internal const string FileName = "ZalleviaWAY.dll";
    }
}
