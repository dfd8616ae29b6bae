namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for <c>CamTableNotifier</c>
    /// </summary>
    public interface ICamTableNotifier
    {
        /// <summary>
        /// Gets the ComponentIndexer of the CamTable for identification
        /// </summary>
        ushort ComponentIndexer { get; }

        /// <summary>
        /// (Forwarded) message to notify user interface of cam set list list changes. 
        /// </summary>
        /// <param name="camSet">The new cam set that triggered the change.</param>
        void NotifyConfigCamSetChanged(IConfigCamSet camSet);
    }
}
