using Zallevia.ToolData.Contract;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// A dataset that can easily be processed and serialised by the <see cref="IDriveLogic"/>.
    /// </summary>
    public interface IBinaryToolDataSet : IDataSet
    {
        /// <summary>
        /// DataSet content in binary format
        /// </summary>
        byte[] Content();
    }
}
