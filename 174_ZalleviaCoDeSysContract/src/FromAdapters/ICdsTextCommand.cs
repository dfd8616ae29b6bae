using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsTextCommand : Zallevia.CoDeSys.Contract.Command.ICdsCommand, System.ComponentModel.INotifyPropertyChanged
    {
        string[] CreateBatchArguments( string text);
        string[] CreateBatchArguments( string text,  bool invokedByContextMenu);
        bool IsVisible( bool contextMenu);
        Zallevia.CoDeSys.Contract.ResultVoid Execute( string[] args);
        T GetLargeIcon<T>();
        T GetSmallIcon<T>();
        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        Zallevia.CoDeSys.Contract.Command.CdsDropDownListStyle DropDownListStyle { get; }
        string[] ListItems { get; }
        string CurrentText { get; }
        string Name { get; }
        string ToolTipText { get; }
        string Description { get; }
        string[] BatchCommands { get; }
        bool Enabled { get; }
        bool Visible { get; }
        System.Guid Category { get; }
    }
}
