/*
 * A disposable side bar entry whose content is a settable ViewReference.
 */
using Zallevia.SuiteUI.Contract;
using System;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ISideBarContentEntry : IDisposable
    {
        ViewReference Content { get; set; }
    }
}
