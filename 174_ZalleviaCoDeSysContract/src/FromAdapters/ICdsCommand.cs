using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsCommand : global::System.ComponentModel.INotifyPropertyChanged
    {
        bool IsVisible(bool contextMenu);
        T GetSmallIcon<T>();
        event PropertyChangedEventHandler PropertyChanged;
        string Name { get; }
        string ToolTipText { get; }
        string Description { get; }
        string[] BatchCommands { get; }
        T GetLargeIcon<T>();
        Zallevia.CoDeSys.Contract.ResultVoid Execute(string[] args);
        bool Enabled { get; }
        bool Visible { get; }
        System.Guid Category { get; }
    }
}
