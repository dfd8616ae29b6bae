namespace Zallevia.Tool.Drives.LogicBase.Formulas;

using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using global::Zallevia.Tool.Drives.Interfaces.DataModel;
using global::Zallevia.Tool.Drives.Interfaces.Logic;
using global::Zallevia.Tool.Drives.Localisation;
using global::Zallevia.Tool.Sdk.Messenger.Interfaces;
using global::Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;

/// <summary>
/// Trace data trigger mode formula base class.
/// </summary>
public abstract class TraceDataTriggerModeFormula : Formula
{
    #region Abstract properties and fields

    /// <summary>
    /// Gets the data trigger axis identifier parameter address.
    /// </summary>
    /// <value>The data trigger axis identifier parameter address.</value>
    protected abstract ParameterAddress DataTriggerAxisIdParameterAddress { get; }

    /// <summary>
    /// Gets the data trigger identifier parameter address.
    /// </summary>
    /// <value>The data trigger identifier parameter address.</value>
    protected abstract ParameterAddress DataTriggerIdParameterAddress { get; }

    /// <summary>
    /// Gets the data trigger indexer parameter address.
    /// </summary>
    /// <value>The data trigger indexer parameter address.</value>
    protected abstract ParameterAddress DataTriggerIndexerParameterAddress { get; }

    /// <summary>
    /// Gets the data trigger list indexer parameter address.
    /// </summary>
    /// <value>The data trigger list indexer parameter address.</value>
    protected abstract ParameterAddress DataTriggerListIndexerParameterAddress { get; }

    /// <summary>
    /// Gets the falling edge enum entry.
    /// </summary>
    /// <value>The falling edge enum entry.</value>
    protected abstract EnumEntry FallingEdgeEnumEntry { get; }

    /// <summary>
    /// Gets the rising edge enum entry.
    /// </summary>
    /// <value>The rising edge enum entry.</value>
    protected abstract EnumEntry RisingEdgeEnumEntry { get; }

    /// <summary>
    /// Gets the data trigger mode userdefined enum entry.
    /// </summary>
    /// <value>The data trigger mode userdefined enum entry.</value>
    protected abstract EnumEntry DataTriggerModeUserdefinedEnumEntry { get; }

    /// <summary>
    /// Gets the data trigger mode bitmask AND enum entry.
    /// </summary>
    /// <value>The data trigger mode bitmask AND enum entry.</value>
    protected abstract EnumEntry DataTriggerModeBitmaskAndEnumEntry { get; }

    /// <summary>
    /// Gets the data trigger mode bitmask OR enum entry.
    /// </summary>
    /// <value>The data trigger mode bitmask OR enum entry.</value>
    protected abstract EnumEntry DataTriggerModeBitmaskOrEnumEntry { get; }

    /// <summary>
    /// Gets the data trigger mode threshold enum entry.
    /// </summary>
    /// <value>The data trigger mode threshold enum entry.</value>
    protected abstract EnumEntry DataTriggerModeThresholdEnumEntry { get; }

    /// <summary>
    /// Gets the data trigger mode address.
    /// </summary>
    /// <value>The data trigger mode address.</value>
    protected abstract InternalParameterAddress DataTriggerModeAddress { get; }

    /// <summary>
    /// Gets the threshold parameter address.
    /// </summary>
    /// <value>The threshold parameter address.</value>
    protected abstract ParameterAddress ThresholdParameterAddress { get; }

    /// <summary>
    /// Gets the bitmask address.
    /// </summary>
    /// <value>The bitmask address.</value>
    protected abstract ParameterAddress BitmaskAddress { get; }

    /// <summary>
    /// Gets the data trigger event selection address.
    /// </summary>
    /// <value>The data trigger event selection address.</value>
    protected abstract ParameterAddress DataTriggerEventSelectionAddress { get; }

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="TraceDataTriggerModeFormula"/> class.
    /// </summary>
    /// <param name="messenger">The messenger.</param>
    /// <param name="logic">The logic.</param>
    /// <param name="formulaIsDisabled">Flag to mate the formula as disabled, e.g. if certain functionality is not runnable on the connected tool instance.</param>
    /// <exception cref="ArgumentNullException">Throws an exception if any parameter is null.</exception>
    protected TraceDataTriggerModeFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
        : base(messenger, logic, formulaIsDisabled)
    {
    }

    /// <inheritdoc />
    protected override void Calculate(
        IEnumerable<IToolParameter> toolParametersInputs,
        IEnumerable<IToolValue> internalParametersInputs,
        IEnumerable<IToolParameter> toolParametersTargets,
        IEnumerable<IToolValue> internalParametersTargets,
        string addressString,
        string propertyName)
    {
        // Only a change of the value itself (or an unspecified property, passed as an empty
        // string) recomputes the mode; changes to other properties such as limits or legal values
        // are ignored.
        if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
        {
            return;
        }

        // The data trigger source is resolved in two steps: these four parameters hold the address
        // of the traced parameter, and its data type decides how threshold and bitmask are
        // compared.
        ushort? axisId = Logic?.GetToolParameter(DataTriggerAxisIdParameterAddress, true)?.GetAs<ushort>();
        uint? id1 = Logic?.GetToolParameter(DataTriggerIdParameterAddress, true)?.GetAs<uint>();
        ushort? indexer = Logic?.GetToolParameter(DataTriggerIndexerParameterAddress, true)?.GetAs<ushort>();
        ushort? listIndexer = Logic?.GetToolParameter(DataTriggerListIndexerParameterAddress, true)?.GetAs<ushort>();
        // Missing address parts fall back to 0, so an unset source looks up address 0/0/0/0; if
        // that lookup fails the type stays null and the mode ends up user defined.
        Type type = Logic?.GetToolParameter(
            axisId ?? 0,
            id1 ?? 0,
            indexer ?? 0,
            listIndexer ?? 0,
            true)?.DataTypeDefinition?.Type;

        var target = GetTargetToolValue(this.DataTriggerModeAddress);
        var threshold = GetInputToolParameter(this.ThresholdParameterAddress);
        var dataTriggerEvent = GetInputToolParameter(this.DataTriggerEventSelectionAddress);
        var bitmask = GetInputToolParameter(this.BitmaskAddress);

        // The event selection is not part of this null check, so SetValue must only read it after
        // the bitmask test has already returned for threshold mode.
        if (target is not null && threshold is not null && bitmask is not null)
        {
            // Integer types are compared in their own width so that a bitmask of all ones in that
            // width is recognised, e.g. 0xFF for byte and 0xFFFF for ushort.
            if (type == typeof(byte))
            {
                target.SetAs(this.SetValue<byte>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(sbyte))
            {
                target.SetAs(this.SetValue<sbyte>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(short))
            {
                target.SetAs(this.SetValue<short>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(ushort))
            {
                target.SetAs(this.SetValue<ushort>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(int))
            {
                target.SetAs(this.SetValue<int>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(uint))
            {
                target.SetAs(this.SetValue<uint>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(long))
            {
                target.SetAs(this.SetValue<long>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(ulong))
            {
                target.SetAs(this.SetValue<ulong>(threshold, bitmask, dataTriggerEvent, 1));
            }
            else if (type == typeof(bool) ||
                     type == typeof(float) ||
                     type == typeof(double) ||
                     type == typeof(char) ||
                     type == typeof(string) ||
                     type == typeof(EnumEntry))
            {
                // For non-integer sources no bitmask AND/OR mode can be derived; only a bitmask at
                // its maximum still means threshold mode.
                if (object.Equals(bitmask.ObjectValue, bitmask.ObjectMaximum))
                {
                    target.SetAs(this.DataTriggerModeThresholdEnumEntry);
                }
                else
                {
                    target.SetAs(this.DataTriggerModeUserdefinedEnumEntry);
                }
            }
            else
            {
                // Unknown or unresolved source types, including null, always count as user
                // defined.
                target.SetAs(this.DataTriggerModeUserdefinedEnumEntry);
            }
        }
    }

    /// <summary>
    /// Sets the value.
    /// </summary>
    /// <typeparam name="TType">The type of the parameter.</typeparam>
    /// <param name="threshold">The threshold parameter.</param>
    /// <param name="bitmask">The bitmask parameter.</param>
    /// <param name="dataTriggerEvent">The data trigger event parameter.</param>
    /// <param name="orValue">The or value.</param>
    /// <returns>
    /// The <see cref="EnumEntry"/>.
    /// </returns>
    private EnumEntry SetValue<TType>(
        IToolParameter threshold,
        IToolParameter bitmask,
        IToolParameter dataTriggerEvent,
        TType orValue)
    {
        // Threshold is read in the source type so that the equality tests below compare like with
        // like; object.Equals on boxed values of different types would be false.
        TType thresholdValue = threshold.GetAs<TType>();

        // The knowledge object supplies the maximum of TType within the bitmask's legal range,
        // which may be smaller than the raw maximum of the parameter.
        var knowledge = Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<TType>();

        // Bitmask is 0xFFFFFFF, that means threshold mode is used
        if (object.Equals(bitmask.ObjectValue, bitmask.ObjectMaximum) ||
            object.Equals(bitmask.GetAs<TType>(), knowledge.GetTypeMaximumValue(bitmask.LegalPossibilities)))
        {
            // Threshold mode takes priority: an all-ones bitmask wins whatever the edge or
            // threshold is.
            return this.DataTriggerModeThresholdEnumEntry;
        }

        // Rising edge and threshold equals bitmask value, that means Bitmask AND is used.
        if (object.Equals(dataTriggerEvent?.GetAs<EnumEntry>(), this.RisingEdgeEnumEntry) &&
            object.Equals(thresholdValue, bitmask.GetAs<TType>()))
        {
            // AND mode: rising edge with threshold equal to the bitmask, e.g. bitmask 0x0C and
            // threshold 0x0C fire once all masked bits are set.
            return this.DataTriggerModeBitmaskAndEnumEntry;
        }

        // Bitmask OR is OrValue when threshold is 0, falling edge
        if (object.Equals(dataTriggerEvent?.GetAs<EnumEntry>(), this.FallingEdgeEnumEntry))
        {
            // OR mode: falling edge with threshold zero, i.e. the trigger fires when the masked
            // value leaves zero; any other threshold on a falling edge is user defined.
            if (object.Equals(thresholdValue, default(TType)))
            {
                return this.DataTriggerModeBitmaskOrEnumEntry;
            }
        }

        // Every combination not matched above, including a missing or unknown edge entry, is
        // reported as user defined.
        return this.DataTriggerModeUserdefinedEnumEntry;
    }
}
