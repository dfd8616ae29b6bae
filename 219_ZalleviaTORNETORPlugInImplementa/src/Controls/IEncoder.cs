using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// An Interface for providing all information which is relevant to the Encoder
    /// </summary>
    public interface IEncoder
    {
        /// <summary>
        /// Get all SynchronisationUnits for the Synchronizer
        /// </summary>
        /// <returns>array of SynchronisationUnits</returns>
        SynchronisationUnit[] GetSynchronisationUnits();    
        
         /// <summary>
        /// Reading informations from userControl which IsValid and IsDirty
        /// </summary>
        /// <returns>true if IsValid of userControl is true, otherwise false</returns>
        bool IsValid();
    }
}
