/*
 * Declares a contract with one parameterless Invalidate method that returns nothing.
 */
namespace Zallevia.DeviceServices.Model
{
    public interface ICacheControl
    {
        void Invalidate();
    }
}
