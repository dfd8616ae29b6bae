using CodesysAccess.CardConfiguration;
using System;
using System.Collections.ObjectModel;

namespace CodesysAccess
{
    /// <summary>
    /// Interface for accessing the Codesys project
    /// </summary>
    public interface IProject : IDisposable
    {
        /// <summary>
        /// True if the access to the project is valid
        /// </summary>
        bool Valid { get; }

        /// <summary>
        /// Saves the project
        /// </summary>
        void Save();

        /// <summary>
        /// Saves the project at a new path (save as)
        /// </summary>
        /// <param name="projectPath">path to the project folder</param>
        void Save(string projectPath);

        /// <summary>
        /// Adds an Option card to the controller
        /// </summary>
        /// <param name="cardConfiguration">configuration of the card</param>
        void AddCard(IOptionCard cardConfiguration);

        /// <summary>
        /// Adds up to 8 cards to the controller
        /// </summary>
        /// <param name="cardConfiguration">configuration of the card</param>
        void AddCards(IOptionCard[] cardConfiguration);

        /// <summary>
        /// Removes all cards from the controller
        /// </summary>
        void RemoveAllCards();

        /// <summary>
        /// Returns all CardConfigurations from the project
        /// </summary>
        ReadOnlyCollection<IOptionCard> Cards { get; }

        /// <summary>
        /// IP Address of the controller
        /// </summary>
        string IpAddress { get; set; }

        /// <summary>
        /// Version of the Codesys compiler that created the binaries
        /// </summary>
        string CompilerVersion { get; }

        /// <summary>
        /// Timestamp of the binaries
        /// </summary>
        string ModifyTime { get; }

        /// <summary>
        /// Target (Controller HW-Revision) of the binaries
        /// </summary>
        TargetVersion Target { get; set; }

        /// <summary>
        /// Gets the configuration hash of the current project.
        /// This can be used to detect changes in the project
        /// </summary>
        /// <returns>hash string</returns>
        string GetConfigurationHash();

        /// <summary>
        /// Recompiles the project without building a new boot application.
        /// Therefore the binaries remain old until reconnect to the device.
        /// If the compile was successful the Cards collection will be updated.
        /// </summary>
        bool Compile();
    }

    /// <summary>
    /// Target (CPU revision) of the controller fitting the binaires
    /// </summary>
    public enum TargetVersion : int
    {
        /// <summary>
        /// Zero is what a TargetVersion field holds before it is assigned, so a target that was
        /// never set reads as Unknown. Casting an integer that matches no member gives an unnamed
        /// value, not Unknown, so code that only checks for Unknown will miss it.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Unlike CardType, these members carry fixed values, so reordering or inserting members
        /// leaves them unchanged. The values are not consecutive, so a neighbouring revision cannot
        /// be reached by adding 1.
        /// </summary>
        V0100 = 32952,
        /// <summary>
        /// A new revision needs its own explicit value, and that value must not match an existing
        /// one. Two members with the same value would be indistinguishable once converted back from
        /// an integer.
        /// </summary>
        V0111 = 32982
    }
}
