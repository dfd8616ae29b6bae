// Contracts of the drive logic that the drives logic 066, the tool 059, the UI 067 and the CMMT-AS logic 053 use and
// implement.
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>Gets the logic handed in by the tool (services, view models).</summary>
    public interface INeedLogic
    {
        LogicRequestDelegate LogicRequestDelegate { get; set; }
    }

    /// <summary>A data set of the drives tool (a part of the project file).</summary>
    public interface IToolDataSet : IDataSet
    {
    }

    /// <summary>A group of parameters shown as one page or tree node.</summary>
    public interface IParameterGroupDefinition
    {
        event EventHandler ParameterItemsChanged;

        string ParameterGroupKey { get; }

        /// <summary>The group the key names (its title comes from it).</summary>
        ParameterGroupsEnum ParameterGroup { get; }

        string GroupName { get; }

        bool ShowComponents { get; }

        ushort? ComponentIndexer { get; }

        uint ToolGroupId { get; }

        IReadOnlyList<IToolParameter> ParameterItems { get; }
    }

    /// <summary>One node of the parameter group tree.</summary>
    public interface IParameterGroupTreeEntry
    {
        IParameterGroupDefinition ParameterGroupDefinition { get; }

        string GroupName { get; }

        IEnumerable<IParameterGroupTreeEntry> Children { get; }
    }
}

namespace Zallevia.Tool.Drives.Interfaces.Logic.CamTable
{
    using System.ComponentModel;

    /// <summary>A cam set of the configuration, which the user edits (the active sets are read only).</summary>
    public interface IConfigCamSet : ICamSet
    {
        IConfigCamSet Clone();
    }

    /// <summary>The cam table of one component: the configured and the active cam sets.</summary>
    public interface ICamTable : ICamTableNotifier, INotifyPropertyChanged, IDisposable
    {
        event EventHandler ConfigCamSetListChanged;

        event EventHandler ActiveCamSetListChanged;

        uint MaxCount { get; }

        IReadOnlyList<IConfigCamSet> ConfigCamSetList { get; }

        IReadOnlyList<ICamSet> ActiveCamSetList { get; }

        IConfigCamSet GetCopyOfConfigCamSet(ushort camTableRowId);

        IConfigCamSet CreateNewConfigCamSet(EnumEntry camCharacteristics, ushort? camTableRowId);

        void AddOrUpdateConfigCamSet(IConfigCamSet camSet);

        void RemoveConfigCamSet(IConfigCamSet camSet);

        IEnumerable<IToolParameter> GetAllToolParameters();

        /// <summary>The cam characteristics a cam set can have (the possibilities of the characteristic parameter).</summary>
        IEnumerable<EnumEntry> GetCamCharacteristicsInformation();

        /// <summary>Whether the table's parameters were read and fit together (the cam switch page shows or locks it by this).</summary>
        CamTableErrorType CamTableErrorType { get; }
    }

    /// <summary>The state of a cam table's parameters.</summary>
    public enum CamTableErrorType
    {
        None,
        NoError = None,
        /// <summary>The table's parameters were not read yet.</summary>
        Untested,
        /// <summary>The columns of the table do not hold the same number of rows.</summary>
        InconsistentCamSetIndex,
        /// <summary>A cam set index stands in the table more than once.</summary>
        RedundantCamSetIndex,
    }
}

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

    /// <summary>A trace channel read from the device (not computed).</summary>
    public interface IRecordedTraceChannelResult : ITraceChannelResult
    {
    }
}
