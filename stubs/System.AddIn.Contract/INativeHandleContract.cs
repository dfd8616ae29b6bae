// Stand-in for System.AddIn.Contract.INativeHandleContract of the .NET Framework (System.AddIn.Contract): a contract
// that hands a window handle across the boundary (the views of tools and plug-ins).
namespace System.AddIn.Contract
{
    public interface INativeHandleContract : IContract
    {
        IntPtr GetHandle();
    }
}
