/*
 * Collects installation status: application, plugins and extensions as tool status sequences,
 * CODESYS status and the user project location. The sequences are typed as IEnumerable, so any
 * sequence can be assigned.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.InstallationStatus
{
    [Serializable]
    [IgnoreType]
    public class InstallationStatus
    {
        public ApplicationInstallationStatus Application { get; set; }
        public IEnumerable<ToolInstallationStatus> Plugins { get; set; }
        public IEnumerable<ToolInstallationStatus> Extensions { get; set; }
        public CodesysInstallationStatus Codesys { get; set; }
        public string UserProjectLocation { get; set; }
    }
}
