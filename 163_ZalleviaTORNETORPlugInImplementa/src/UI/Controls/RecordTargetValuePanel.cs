/*
 * Edits a record's target value and ties its limits to the record type. Assigning RecordVarLink
 * detaches the handlers from the previous record and its limit variables and attaches to the new
 * record's target validity and type. It then links the text box to that target and picks the limit
 * pair in UpdateMinMax. Validity or limit changes refresh the error text, a type change picks the
 * limits again, and CleanupSP clears the link so all handlers are removed.
 */
using System;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public class RecordTargetValuePanel : LimitToolTipValuePanel
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CMMOBaseVarsT.IRecordT RecordVarLink
        {
            get
            {
                return RecordVar;
            }
            set
            {
                // This relies on MinimumVar and MaximumVar being set whenever a record was set,
                // which UpdateMinMax ensures. They are cleared here so UpdateMinMax does not
                // unsubscribe them a second time.
                if (RecordVar != null)
                {
                    RecordVar.TargetX.ValidChanged -= Value_ValidChanged;
                    RecordVar.Type.ValueChanged -= Type_ValueChanged;
                    TextBoxValueVarLink = null;

                    MinimumVar.ValueChanged -= Limit_ValueChanged;
                    MaximumVar.ValueChanged -= Limit_ValueChanged;
                    MinimumVar = null;
                    MaximumVar = null;
                }

                // Assigning the same record again is harmless, because its handlers were removed
                // above and are added just once here.
                RecordVar = value;
                if (RecordVar != null)
                {
                    RecordVar.TargetX.ValidChanged += Value_ValidChanged;
                    RecordVar.Type.ValueChanged += Type_ValueChanged;
                    TextBoxValueVarLink = RecordVar.TargetX;
                }

                // Also runs for null; with no record it only leaves both limits null and
                // unsubscribed.
                UpdateMinMax();
            }
        }
        private CMMOBaseVarsT.IRecordT RecordVar
        {
            get;
            set;
        }

        protected override void CleanupSP()
        {
            // Setting the link to null runs the setter's detach path, removing every handler this
            // panel added.
            RecordVarLink = null;
            base.CleanupSP();
        }

        private void Type_ValueChanged(object sender, EventArgs e)
        {
            UpdateMinMax();
        }

        private void Value_ValidChanged(object sender, EventArgs e)
        {
            UpdateErrorText();
        }

        private void Limit_ValueChanged(object sender, EventArgs e)
        {
            UpdateErrorText();
        }

        private void UpdateMinMax()
        {
            // Only MinimumVar is checked because both limits are always assigned together.
            // Unsubscribing first keeps repeated type changes from stacking handlers.
            if (MinimumVar != null)
            {
                MinimumVar.ValueChanged -= Limit_ValueChanged;
                MaximumVar.ValueChanged -= Limit_ValueChanged;
            }

            if (RecordVar != null)
            {
                // Force types use the force record limits, velocity types the user negative
                // velocity limits and absolute positioning the absolute position limits; every
                // other type uses the relative position limits.
                switch (RecordVar.Type.Value)
                {
                    case CMMOBaseVarsT.RecordTypesEnum.ForceSL:
                    case CMMOBaseVarsT.RecordTypesEnum.ForceSLO:
                        {
                            MinimumVar = Params.CmmoBase.Runtime.Limits.Force.ForceRecord.Minimum;
                            MaximumVar = Params.CmmoBase.Runtime.Limits.Force.ForceRecord.Maximum;
                            break;
                        }
                    case CMMOBaseVarsT.RecordTypesEnum.VelocitySL:
                    case CMMOBaseVarsT.RecordTypesEnum.VelocitySLO:
                        {
                            MinimumVar = Params.CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum;
                            MaximumVar = Params.CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum;
                            break;
                        }
                    case CMMOBaseVarsT.RecordTypesEnum.PosAbsolute:
                        {
                            MinimumVar = Params.CmmoBase.Runtime.Limits.Position.Absolute.Minimum;
                            MaximumVar = Params.CmmoBase.Runtime.Limits.Position.Absolute.Maximum;
                            break;
                        }
                    default:
                        {
                            MinimumVar = Params.CmmoBase.Runtime.Limits.Position.Relative.Minimum;
                            MaximumVar = Params.CmmoBase.Runtime.Limits.Position.Relative.Maximum;
                            break;
                        }
                }

                MinimumVar.ValueChanged += Limit_ValueChanged;
                MaximumVar.ValueChanged += Limit_ValueChanged;
                // Checks the current value against the newly chosen limits right away.
                UpdateErrorText();
            }
        }
    }
}
