/*
 * Serializable pair of a common folder and a profile name, set only by the constructor because
 * both setters are private.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    [Serializable]
    public struct InitParameterSet
    {
        public InitParameterSet(string commonFolder, string profileName)
        {
            CommonFolder = commonFolder;
            ProfileName = profileName;
        }

        public string CommonFolder { get; private set; }

        public string ProfileName { get; private set; }
    }
}
