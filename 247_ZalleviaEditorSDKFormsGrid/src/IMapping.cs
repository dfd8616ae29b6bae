/*
 * Read-only mapping names: a variable mapping name and a display-enable mapping.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    public interface IMapping
    {
        string VarMappingName
        {
            get;
        }

        string DisplayEnableMapping
        {
            get;
        }
    }
}
