/*
 * Grid data cell whose tooltip explains why its value is invalid. For an invalid variable in an
 * SDataGrid, it picks a minimum and a maximum variable from the global runtime limits by the
 * variable's type. For TargetX and TargetY it picks them by the parent record's type instead. It
 * formats both limits in the cell's unit and fills them into the translated limited-value message.
 * Without matching limits it falls back to the variable's own translated validation message and
 * then to a fixed text. Valid variables and read-only cells get an empty tooltip.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2;
using SourceGrid2.Cells.Virtual;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class ErrorProviderDataCell : DataCell
    {
        public ErrorProviderDataCell(System.Data.DataRow row, System.Data.DataColumn column) : base(row, column)
        {
        }

        public ErrorProviderDataCell(System.Data.DataRow row, System.Data.DataColumn column, IMapping mapping) : base(row, column, mapping)
        {
        }

        public ErrorProviderDataCell(DataCell baseCell) : base(baseCell)
        {
        }

        public ErrorProviderDataCell(Variable var) : base(var)
        {
        }
        
        public override string GetToolTipText(Position position)
        {
            // A missing or valid variable gets no tooltip, so only invalid values show one.
            if (Variable != null && !Variable.Valid)
            {
                if (Grid is SDataGrid)
                {
                    var dataGrid = (SDataGrid) Grid;
                    // Read-only rows hide the error text even when the value is invalid, just as
                    // VisualModelDynamicUnit draws no red frame for them.
                    if (!IsEditable(position))
                    {
                        return "";
                    }

                    Variable minVariable = null;
                    Variable maxVariable = null;
                    // Limit variables come from the global parameters reached through the grid's
                    // service provider and are read at tooltip time, so changed limits show on the
                    // next hover.
                    var globalVariables = ParamsAccessor.GetParams(dataGrid.ServiceProvider);
                    // IsAssignableFrom(Variable.GetType()) is true for the listed type itself and
                    // for any class deriving from or implementing it. Branches are tested top to
                    // bottom, and the first match sets both limits.
                    if (typeof(CMMOBaseVarsT.TypeVelocityUserLimitedT).IsAssignableFrom(Variable.GetType())
                        || typeof (CMMOBaseVarsT.TypeVelocityRecordLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.User.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.User.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeVelocityUserNegativeLimitedT).IsAssignableFrom(Variable.GetType())
                        || typeof (CMMOBaseVarsT.TypeVelocityRecordMessageLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeVelocityTraceLimitedT).IsAssignableFrom(Variable.GetType())
                        || typeof (CMMOBaseVarsT.TypeVelocityRecordMessageLimitedT).IsAssignableFrom(Variable.GetType()) )
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeAccelerationRecordLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Acceleration.User.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Acceleration.User.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeDecelerationRecordLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        // Deceleration records take the same acceleration limit pair as
                        // acceleration records.
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Acceleration.User.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Acceleration.User.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeFollowingSetT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.FollowingSet.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.FollowingSet.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeRecordNumberT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.RecordNumber.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.RecordNumber.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeTimeLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypeTimeRecordLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypeTimeRecordMessageLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        // All three time kinds share one limit pair, while timeouts get their own
                        // pair in the next branch.
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Time.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Time.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeTimeTimeoutLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Time.Timeout.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Time.Timeout.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeJerkRecordLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Jerk.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Jerk.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeMassRecordLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Mass.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Mass.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypeForceTechnicalLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypeForceRecordLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypeForceRecordMessageLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Force.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Force.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypePositionAbsoluteXLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypePositionAbsoluteYLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypePositionMessagesLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypePositionStandstillWarningLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypePositionRecordMaximumDistanceLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.Messages.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.Messages.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypePositionTraceLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypePositionStandstillWarningLimitedT).IsAssignableFrom(Variable.GetType())
                             || typeof(CMMOBaseVarsT.TypePositionRecordMaximumDistanceLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.Trace.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.Trace.Maximum;
                    }
                    else if (typeof(CMMOBaseVarsT.TypePositionFollowingErrorLimitedT).IsAssignableFrom(Variable.GetType()))
                    {
                        minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.FollowingError.Minimum;
                        maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.FollowingError.Maximum;
                    }
                    else if (Variable.Name == "TargetX")
                    {
                        // Targets are matched by name rather than type because their range depends
                        // on the record. The parent must implement IRecordT, or this cast throws.
                        var typeVariable = (CMMOBaseVarsT.IRecordT)Variable.Parent;
                        var type = typeVariable.Type.Value;
                        // A PosAbsolute record checks TargetX against the absolute X range, and
                        // every other record type uses the relative X range.
                        if (type == CMMOBaseVarsT.RecordTypesEnum.PosAbsolute)
                        {
                            minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum;
                            maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum;
                        }
                        else
                        {
                            minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.RelativeX.Minimum;
                            maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.RelativeX.Maximum;
                        }
                    }
                    else if (Variable.Name == "TargetY")
                    {
                        var typeVariable = (CMMOBaseVarsT.IRecordT) Variable.Parent;
                        var type = typeVariable.Type.Value;
                        // Y follows the same choice: absolute limits for PosAbsolute records,
                        // relative limits otherwise.
                        if (type == CMMOBaseVarsT.RecordTypesEnum.PosAbsolute)
                        {
                            minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum;
                            maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum;
                        }
                        else
                        {
                            minVariable = globalVariables.CmmoBase.Runtime.Limits.Position.RelativeY.Minimum;
                            maxVariable = globalVariables.CmmoBase.Runtime.Limits.Position.RelativeY.Maximum;
                        }
                    }

                    // The cast runs before the limit check, so the grid's translation table must
                    // be a CMMOBaseTranslationTable even when no limits are found.
                    var transTable = (CMMOBaseTranslationTable)dataGrid.TransTable;
                    // Both limits are needed. A variable that matched no branch leaves them null
                    // and falls through to its own message.
                    if (minVariable != null && maxVariable != null)
                    {
                        // Limits are shown in the same unit as the cell's value. When there is no
                        // unit they are plain numbers.
                        UnitType unitType = GetUnitType(position);
                        string minString = GetFormattedValue(minVariable.Value.DoubleValue, unitType);
                        string maxString = GetFormattedValue(maxVariable.Value.DoubleValue, unitType);

                        // The translated message receives the formatted minimum as {0} and the
                        // formatted maximum as {1}. With a unit whose text is "mm", each one ends
                        // in " mm".
                        return string.Format(CultureInfo.CurrentCulture,
                            transTable.ErrorProviderLimitedValue.TranslatedMsg, minString, maxString);
                    }

                    // The variable's own validation message is used only when no limit pair
                    // applies, and it is translated before display.
                    if (!string.IsNullOrEmpty(Variable.ValidationErrorMsg))
                    {
                        return dataGrid.TransTable.Translate(Variable.ValidationErrorMsg);                        
                    }
                }

                // Reached when the grid is not an SDataGrid, or when neither limits nor a
                // validation message exist.
                return "Invalid value!";
            }
            return "";
        }

        private bool IsEditable(Position position)
        {
            // A row is read-only only when the cell's data model is a DataModelEnabled that
            // reports it so. Any other grid or data model counts as editable.
            if (Grid is SDataGrid)
            {
                var dataGrid = Grid as SDataGrid;
                var cell = dataGrid.GetCell(position);
                if (cell.DataModel is DataModelEnabled)
                {
                    var dataModelEnabled = cell.DataModel as DataModelEnabled;
                    return dataModelEnabled.IsEditable(position.Row);
                }
            }

            return true;
        }

        // Hack implementation just to get show of the unit var min or max string in tooltip
        private UnitType GetUnitType(Position position)
        {
            // A dynamic-unit visual model decides the unit per row. Otherwise the column's fixed
            // unit type is looked up in the service provider's unit table.
            if (Grid is SDataGrid)
            {
                var dataGrid = Grid as SDataGrid;
                var cell = dataGrid.GetCell(position);
                if (cell.VisualModel is VisualModelDynamicUnit)
                {
                    return (cell.VisualModel as VisualModelDynamicUnit).GetUnitType(position.Row);
                }

                // ColumnStyles is indexed one below the grid column, so grid column 3 reads
                // ColumnStyles[2]. The style must be a DataCellStyle, or the cast throws.
                var dataStyle = (DataCellStyle)dataGrid.ColumnStyles[position.Column - 1].DataStyle;
                if (dataStyle.UnitType != null)
                {
                    return dataGrid.ServiceProvider.UnitTable[dataStyle.UnitType];
                }
            }

            // Null means no unit, and GetFormattedValue then prints a bare number.
            return null;
        }

        private static string GetFormattedValue(double value, UnitType unitType)
        {
            if (unitType != null)
            {
                // The unit's display format renders the number, and the translated unit text
                // follows after a space, the same layout VisualModelDynamicUnit uses for ValueUnit
                // cells.
                return string.Format(CultureInfo.CurrentCulture, "{0} {1}", unitType.DisplayFormat.Format(null, value, null),
                                            unitType.TranslatedText);
            }

            // Without a unit the number follows the current culture, so 1500.5 prints as "1500,5"
            // under a culture with a decimal comma.
            return value.ToString(CultureInfo.CurrentCulture);
        }

    }
}
