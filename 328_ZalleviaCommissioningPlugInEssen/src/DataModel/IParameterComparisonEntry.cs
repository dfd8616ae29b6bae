/*
 * Row contract for comparing a parameter's project value with its online value, each with display
 * text, enum bracket text and a unit, identified by a parameter address.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel
{
  using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
  using Zallevia.ProductDefinition.Interfaces.Addresses;

  using System;
  using System.ComponentModel;

  public interface IParameterComparisonEntry : IsHeaderContentMarker, INotifyPropertyChanged
  {
    Type ValueType { get; }

    bool IsNotInHighestPriorityDefinition { get; }

    IParameterAddress Address { get; }

    string ProjectValueText { get; }

    string OnlineValueText { get; }

    string ProjectValueEnumBracketText { get; }

    string OnlineValueEnumBracketText { get; }

    string Name { get; }

    string ProjectUnit { get; }

    string OnlineUnit { get; }

    bool IsSafetyParameter { get; }

    /// <summary>
    /// Nullable, so a third state besides different and equal can be reported.
    /// </summary>
    bool? ActiveValueIsDifferent { get; }
  }
}
