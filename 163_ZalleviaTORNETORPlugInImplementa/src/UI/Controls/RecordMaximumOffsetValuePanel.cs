/*
 * Binds a limit-aware value panel to one record variable. The record's maximum offset becomes the
 * value shown in the text box, and the record's type chooses which pair of runtime limit variables
 * bounds that value. Assigning RecordVarLink detaches every handler from the previous record and
 * its limits, attaches to the new record, and then lets UpdateMinMax pick and subscribe the
 * limits. A change to the offset's validity or to either limit refreshes the error text, while a
 * type change picks the limits again. CleanupSP clears the link, which removes those subscriptions
 * through the same setter.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public class RecordMaximumOffsetValuePanel : LimitToolTipValuePanel
    {
        /// <summary>
        /// Gets or sets the record variable link
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CMMOBaseVarsT.IRecordT RecordVarLink
        {
            get { return RecordVar; }
            // Handlers come off the old record before RecordVar is replaced, otherwise the old
            // variables would keep calling into this panel. The new delegates built from the same
            // methods compare equal to the subscribed ones, so -= does remove them.
            set
            {
                // Unregister
                if (RecordVar != null)
                {
                    RecordVar.BasicData.MaximumOffset.ValidChanged -= new System.EventHandler(Value_ValidChanged);
                    RecordVar.Type.ValueChanged -= new System.EventHandler(Type_ValueChanged);
                    TextBoxValueVarLink = null;
                    MinimumVar.ValueChanged -= new System.EventHandler(Limit_ValueChanged);
                    MaximumVar.ValueChanged -= new System.EventHandler(Limit_ValueChanged);
                    MinimumVar = null;
                    MaximumVar = null;
                }
                RecordVar = value;

                // register
                if (RecordVar != null)
                {
                    RecordVar.BasicData.MaximumOffset.ValidChanged += new System.EventHandler(Value_ValidChanged);
                    RecordVar.Type.ValueChanged += new System.EventHandler(Type_ValueChanged);
                    TextBoxValueVarLink = RecordVar.BasicData.MaximumOffset;
                }

                // This also runs when the value is null. RecordVar is then null and the limits
                // were cleared above, so UpdateMinMax does nothing and an unlinked panel has no
                // limit handlers.
                UpdateMinMax();
            }
        }

        /// <summary>
        /// Record variable
        /// </summary>
        private CMMOBaseVarsT.IRecordT RecordVar { get; set; }

        /// <summary>
        /// Cleanup any resources
        /// </summary>
        protected override void CleanupSP()
        {
            // Setting the link to null goes through the setter, which drops the handlers this
            // panel added to the record and limit variables before the base cleanup runs.
            RecordVarLink = null;

            base.CleanupSP();
        }

        /// <summary>
        /// Type value changed - update the limits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Type_ValueChanged(object sender, System.EventArgs e)
        {
            // A new record type can mean a different limit pair, so the limits are chosen again
            // rather than only refreshing the error text.
            UpdateMinMax();
        }

        /// <summary>
        /// Value became valid or invalid, update error text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Value_ValidChanged(object sender, System.EventArgs e)
        {
            UpdateErrorText();
        }

        /// <summary>
        /// Limit value changed update error text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Limit_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateErrorText();
        }

        /// <summary>
        /// Update the limits from the type of the record
        /// </summary>
        private void UpdateMinMax()
        {
            // Unsubscribing from the current limits first means that choosing the same or another
            // pair never leaves a handler attached twice.
            if (MinimumVar != null)
            {
                MinimumVar.ValueChanged -= Limit_ValueChanged;
                MaximumVar.ValueChanged -= Limit_ValueChanged;
            }

            if (RecordVar != null)
            {
                // Both force record types use the force limits, and both velocity types use the
                // user velocity limits. PosAbsolute, and every other type through default, use the
                // following-error position limits. For example, a VelocitySLO record is bounded by
                // Velocity.User.Minimum and Velocity.User.Maximum.
                switch (RecordVar.Type.Value)
                {
                    case CMMOBaseVarsT.RecordTypesEnum.ForceSL:
                    case CMMOBaseVarsT.RecordTypesEnum.ForceSLO:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Force.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Force.Maximum;
                        break;
                    case CMMOBaseVarsT.RecordTypesEnum.VelocitySL:
                    case CMMOBaseVarsT.RecordTypesEnum.VelocitySLO:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Velocity.User.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum;
                        break;
                    case CMMOBaseVarsT.RecordTypesEnum.PosAbsolute:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Position.FollowingError.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Position.FollowingError.Maximum;
                        break;
                    default:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Position.FollowingError.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Position.FollowingError.Maximum;
                        break;
                }

                MinimumVar.ValueChanged += Limit_ValueChanged;
                MaximumVar.ValueChanged += Limit_ValueChanged;
                // The error text is recomputed at once because the newly chosen limits may make
                // the current offset valid or invalid.
                UpdateErrorText();
            }
        }
    }
}
