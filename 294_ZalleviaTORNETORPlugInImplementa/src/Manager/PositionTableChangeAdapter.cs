// The position table change observer creates one adapter per record and hands it the variables. The record's default
// flags follow the bits of its parameter control word PNU 403 (a clear bit: the default value is used), as the
// optimisation records' expressions do.
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// Keeps a position table record's flags in step: Changed is set when one of its values changes, the IsDefault flags
    /// and Initialized follow PNU 403.
    /// </summary>
    public class PositionTableChangeAdapter
    {
        private readonly CMAXTranslationTable translations;
        private readonly int axisIndex;
        private readonly CMAXVarsT.ITypePositionTableItemT item;
        private ICMAXVarsT parameters;
        private bool updating;

        public PositionTableChangeAdapter(CMAXTranslationTable translations, int axisIndex, CMAXVarsT.ITypePositionTableItemT item)
        {
            this.translations = translations;
            this.axisIndex = axisIndex;
            this.item = item;
        }

        public int AxisIndex
        {
            get { return axisIndex; }
        }

        /// <summary>The plug-in's variables; the adapter watches the record while they are set.</summary>
        public ICMAXVarsT Parameters
        {
            get { return parameters; }
            set
            {
                if (parameters != null)
                {
                    item.GetVar().ValueChanged -= OnRecordChanged;
                    item.PNU403.ValueChanged -= OnControlWordChanged;
                }
                parameters = value;
                if (parameters != null)
                {
                    item.GetVar().ValueChanged += OnRecordChanged;
                    item.PNU403.ValueChanged += OnControlWordChanged;
                }
            }
        }

        /// <summary>Sets the default flags from the record's control word.</summary>
        public void InitializeDefaultValues()
        {
            UpdateFlags();
        }

        private void OnControlWordChanged(object sender, EventArgs e)
        {
            UpdateFlags();
        }

        private void OnRecordChanged(object sender, EventArgs e)
        {
            if (updating) return;
            Variable changed = sender as Variable;
            if (changed == item.Changed || changed == item.Moved) return;
            item.Changed.Value = true;
        }

        private bool Bit(PositionTableConstants.BitPosition bit)
        {
            return (item.PNU403.Value & (1L << (int)bit)) != 0;
        }

        private void UpdateFlags()
        {
            updating = true;
            try
            {
                item.IsDefaultPositionVelocity.Value = !Bit(PositionTableConstants.BitPosition.PositionVelocity);
                item.IsDefaultForceVelocity.Value = !Bit(PositionTableConstants.BitPosition.ForceVelocity);
                item.IsDefaultAcceleration.Value = !Bit(PositionTableConstants.BitPosition.Acceleration);
                item.IsDefaultDeceleration.Value = !Bit(PositionTableConstants.BitPosition.Deceleration);
                item.IsDefaultForceRamp.Value = !Bit(PositionTableConstants.BitPosition.ForceRamp);
                item.IsDefaultMass.Value = !Bit(PositionTableConstants.BitPosition.AuxiliaryMass);
                item.IsDefaultPositionTolerance.Value = !Bit(PositionTableConstants.BitPosition.PositionTolerance);
                item.IsDefaultForceTolerance.Value = !Bit(PositionTableConstants.BitPosition.ForceTolerance);
                bool force = item.ControlType.Value == CMAXVarsT.ControlTypeEnum.Force;
                item.IsDefaultVelocity.Value = force ? item.IsDefaultForceVelocity.Value : item.IsDefaultPositionVelocity.Value;
                item.IsDefaultTolerance.Value = force ? item.IsDefaultForceTolerance.Value : item.IsDefaultPositionTolerance.Value;
                item.Initialized.Value = Bit(PositionTableConstants.BitPosition.Visible);
            }
            finally
            {
                updating = false;
            }
        }
    }
}
