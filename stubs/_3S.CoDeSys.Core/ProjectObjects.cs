// Stand-in for the project objects of the CODESYS SDK that the project wizards create: PLC logic and application
// (_3S.CoDeSys.PlcLogicObject, .ApplicationObject), POUs with their declaration and its text (_3S.CoDeSys.POUObject,
// .VarDeclObject, .TextDocument), task configuration and tasks (_3S.CoDeSys.TaskConfig), web visualisation
// (_3S.CoDeSys.VisualObject) and the package manager (_3S.CoDeSys.PackageManagement).
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.TextDocument;

namespace _3S.CoDeSys.PlcLogicObject
{
    /// <summary>The PLC logic of a programmable device, holding its applications.</summary>
    public interface IPlcLogicObject : IObject
    {
    }
}

namespace _3S.CoDeSys.ApplicationObject
{
    /// <summary>An application.</summary>
    public interface IApplicationObject : IObject
    {
    }
}

namespace _3S.CoDeSys.TextDocument
{
    /// <summary>A text document of an editor.</summary>
    public interface ITextDocument
    {
        string Text { get; set; }
    }
}

namespace _3S.CoDeSys.VarDeclObject
{
    /// <summary>One variable declaration.</summary>
    public interface IVarDeclaration
    {
    }

    /// <summary>A declaration written as text.</summary>
    public interface ITextVarDeclObject : IObject
    {
        ITextDocument TextDocument { get; }
    }
}

namespace _3S.CoDeSys.POUObject
{
    /// <summary>A program organisation unit: declaration and implementation.</summary>
    public interface IPOUObject : IObject
    {
        IObject Interface { get; }
        IObject Implementation { get; set; }
    }
}

namespace _3S.CoDeSys.TaskConfig
{
    public enum KindOfTask
    {
        Cyclic = 1,
        Cyclic_Interval = Cyclic,
        Freewheeling = 2,
        Event = 3,
        ExternalEvent = 4,
        Status = 5
    }

    /// <summary>The task configuration of an application.</summary>
    public interface ITaskConfigObject : IObject
    {
        ITaskObject[] Tasks { get; }
    }

    /// <summary>A POU called by a task.</summary>
    public interface IPouObject
    {
        string Name { get; }
    }

    /// <summary>The watchdog of a task.</summary>
    public interface IWatchdog
    {
        bool Enabled { get; set; }
        string Time { get; set; }
        string TimeUnit { get; set; }
        string Sensitivity { get; set; }
    }

    /// <summary>A task.</summary>
    public interface ITaskObject : IObject
    {
        string Name { get; }
        string Interval { get; set; }
        KindOfTask KindOf { get; set; }
        IList<IPouObject> POUs { get; }
        IPouObject CreatePOU(string stName);
    }

    public interface ITaskObject3 : ITaskObject
    {
        string IntervalUnit { get; set; }
        IWatchdog Watchdog { get; }
        string Priority { get; set; }
        bool Implicit { get; set; }
        bool WithinSPSTimeSlicing { get; set; }
        int Core { get; set; }
    }
}

namespace _3S.CoDeSys.VisualObject
{
    /// <summary>A web visualisation.</summary>
    public interface IWebVisualizationObject : IObject
    {
    }

    /// <summary>The visualisation manager of an application.</summary>
    public interface IVisualManagerObject : IObject
    {
    }

    public interface IVisualManagerObject4 : IVisualManagerObject
    {
        /// <summary>Writes the files of the application's visualisations into the folder.</summary>
        void CreateVisualizationFiles(string stFolder, bool bOnlyIfChanged);
    }
}

namespace _3S.CoDeSys.PackageManagement
{
    /// <summary>A localised text.</summary>
    public interface ILocalizedString
    {
        string NeutralString { get; }
    }

    /// <summary>A plug-in a package installed.</summary>
    public interface IPluginInfo
    {
        Guid PluginGuid { get; }
    }

    /// <summary>An installed package.</summary>
    public interface IPackageInstallationInfo
    {
        ILocalizedString Name { get; }
    }

    public interface IPackageInstallationInfo2 : IPackageInstallationInfo
    {
        IPluginInfo[] PluginInfos { get; }
    }

    /// <summary>The package manager.</summary>
    public interface IPackageEngine6
    {
        IPackageInstallationInfo[] GetInstalledPackages();
    }
}

namespace Robotics
{
    using _3S.CoDeSys.Core.Objects;

    /// <summary>The "Robotics and Motion" container of the robotics plug-in of the IDE (created by its object factory).</summary>
    public interface IRobotContainerObject : IObject
    {
    }
}
