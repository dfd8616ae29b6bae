// What a cam set's switching condition is and how a parameter of a cam table row is read (CamSetDefinition and the cam
// set wizards of 067 ask for them).
namespace Zallevia.Tool.Drives.Interfaces.Logic.CamTable
{
    public interface ISwitchingConditionInformationProvider
    {
        SwitchingConditionInformation GetSwitchingConditionInformationFor(ICamSet camSet);

        ParameterInterpretation GetParameterInterpretation(Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress parameterAddress);
    }

    public enum SwitchingConditionInformation
    {
        Unknown,
        OnOffBoth,
        OnOffPositive,
        OnOffNegative,
        OnTimeControlledBoth,
        OnTimeControlledPositive,
        OnTimeControlledNegative,
        OffTimeControlledBoth,
        OffTimeControlledPositive,
        OffTimeControlledNegative
    }

    public enum ParameterInterpretation
    {
        Unknown,
        X,
        Time,
        ObjectReturnValue,
        // The cam set wizard of the UI (067) marks the start position (X1, the X of the condition) and the end position (X2)
        X1 = X,
        X2 = ObjectReturnValue + 1,
    }
}

namespace Zallevia.Tool.Drives.Interfaces.Logic.CamTable
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>One row (cam set) of a cam table: its characteristic, its definition and the values of its parameters.</summary>
    public interface ICamSet : INotifyPropertyChanged
    {
        ICamTableNotifier CamTableNotifier { get; }

        ushort CamTableRowId { get; }

        CamSetDefinition CamSetDefiniton { get; }

        EnumEntry CamCharacteristcsEnumEntry { get; }

        IEnumerable<IConfigValueContainer> ConfigValueContainerList { get; }
    }

    /// <summary>The cam table a cam set belongs to, as its rows see it.</summary>
    public interface ICamTableNotifier
    {
        ushort ComponentIndexer { get; }
    }
}
