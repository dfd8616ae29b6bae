/*
 * Contract for a manager that creates parameter issue corrections and applies them. Each returned
 * correction has a PreSelected flag. ApplyAllPreSelectedIssueCorrections needs no argument, while
 * ApplyIssueCorrections applies whatever set the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IIssueCorrectionManager : IManager, IDisposable, INeedMessenger, INeedInitialization
    {
        IEnumerable<IParameterIssueCorrection> GenerateIssueCorrections();

        /// <summary>
        /// The caller picks which corrections to apply, for example a subset of those
        /// GenerateIssueCorrections returned.
        /// </summary>
        void ApplyIssueCorrections(IEnumerable<IParameterIssueCorrection> issueCorrections);

        void ApplyAllPreSelectedIssueCorrections();
    }
}
