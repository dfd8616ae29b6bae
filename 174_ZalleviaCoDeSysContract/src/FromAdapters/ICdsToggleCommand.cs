using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsToggleCommand
    {
        Zallevia.CoDeSys.Contract.ResultVoid Execute(String[] args);
        T GetLargeIcon<T>();
        T GetSmallIcon<T>();
        event PropertyChangedEventHandler PropertyChanged;
        new Boolean Checked { get; }
        new Boolean RadioCheck { get; }
        new String[] CreateBatchArguments();
        new String[] CreateBatchArguments(bool invokedByContextMenu);
        new string Name { get; }
        new string ToolTipText { get; }
        new string Description { get; }
        new string[] BatchCommands { get; }
        new bool Enabled { get; }
        new bool Visible { get; }
        new Guid Category { get; }
        bool IsVisible(bool contextMenu);
    }
}
