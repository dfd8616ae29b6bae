/*
 * Contract for a grid cell bound to a DataRow and a DataColumn, which also exposes a read-only
 * Variable and a read-only Valid flag.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    using System.Data;

    using Zallevia.EditorSDK.Data;

    public interface IDataCell
    {
        DataRow DataRow
        {
            get;
            set;
        }

        DataColumn DataColumn
        {
            get;
            set;
        }

        Variable Variable
        {
            get;
        }

        bool Valid
        {
            get;
        }
    }
}
