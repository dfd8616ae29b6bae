/*
 * Lists the supported profile ids as ints.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Profiles
    {
        #region Constructors and Destructors

        /// <summary>
        /// Channel.ProfileList and Parameter.ProfileList use the same int type as this list.
        /// Nothing checks that their entries appear here.
        /// </summary>
        public Profiles(IReadOnlyList<int> supportedProfiles)
        {
            SupportedProfiles = supportedProfiles;
        }

        #endregion

        #region Public Properties

        public IReadOnlyList<int> SupportedProfiles { get; }

        #endregion
    }
}
