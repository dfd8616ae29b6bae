/*
 * Connects a limit-checked value panel to a record's TargetY field and keeps its limits in line
 * with the record type. PosAbsolute records use the absolute Y limits, and every other type uses
 * the relative Y limits. Assigning RecordVarLink detaches the TargetY, type and limit handlers of
 * the previous record, attaches them to the new one and links the text box to TargetY. Validity or
 * limit changes update the error text, type changes choose new limits, and CleanupSP drops the
 * record link on release.
 */
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    // Begin of class RecordTargetYValuePanel
    public class RecordTargetYValuePanel : LimitToolTipValuePanel
    {
        //is called when the control is released
        protected override void CleanupSP()
        {
            RecordVarLink = null;
            base.CleanupSP();
        }

        private IRecordT RecordVar { get; set; }

        // Begin of property RecordVarLink
        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public IRecordT RecordVarLink
        {
            set
            {
                // Both limit variables are non-null whenever a record was set, because
                // UpdateMinMax always assigns them in that case; nulling them here makes the
                // following UpdateMinMax skip its unhook step.
                if( RecordVar != null )
                {
                    RecordVar.TargetY.ValidChanged -= new System.EventHandler( Value_ValidChanged );
                    RecordVar.Type.ValueChanged -= new System.EventHandler( Type_ValueChanged );

                    // The text box is released from the old TargetY first, so it never stays bound
                    // to a record that is being replaced.
                    TextBoxValueVarLink = null;

                    MinimumVar.ValueChanged -= new System.EventHandler( Limit_ValueChanged );
                    MaximumVar.ValueChanged -= new System.EventHandler( Limit_ValueChanged );
                    MinimumVar = null;
                    MaximumVar = null;
                }
                RecordVar = value;
                if( RecordVar != null )
                {
                    RecordVar.TargetY.ValidChanged += new System.EventHandler( Value_ValidChanged );
                    RecordVar.Type.ValueChanged += new System.EventHandler( Type_ValueChanged );

                    // connect New Variable
                    TextBoxValueVarLink = RecordVar.TargetY;
                }
                // Runs even when the new value is null; it then finds no limits and no record, and
                // does nothing further.
                UpdateMinMax();
            }
            get
            {
                return RecordVar;
            }
        }
        // End of property RecordVarLink

        private void Type_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateMinMax();
        }

        private void Value_ValidChanged( object sender, System.EventArgs e )
        {
            UpdateErrorText();
        }

        private void Limit_ValueChanged( object sender, System.EventArgs e )
        {
            UpdateErrorText();
        }

        private void UpdateMinMax()
        {
            // The old limit handlers must go before new limits are chosen; otherwise each type
            // change would add another subscription.
            if( MinimumVar != null )
            {
                MinimumVar.ValueChanged -= new System.EventHandler( Limit_ValueChanged );
                MaximumVar.ValueChanged -= new System.EventHandler( Limit_ValueChanged );
            }
            if( RecordVar != null )
            {
                // For example, a record of any type other than PosAbsolute is checked against the
                // relative Y minimum and maximum.
                switch( RecordVar.Type.Value )
                {
                    case RecordTypesEnum.PosAbsolute:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum;
                        break;
                    default:
                        MinimumVar = Params.CmmoBase.Runtime.Limits.Position.RelativeY.Minimum;
                        MaximumVar = Params.CmmoBase.Runtime.Limits.Position.RelativeY.Maximum;
                        break;
                }
                MinimumVar.ValueChanged += new System.EventHandler( Limit_ValueChanged );
                MaximumVar.ValueChanged += new System.EventHandler( Limit_ValueChanged );

                // Revalidates TargetY right away so the error text reflects the limits just
                // chosen.
                UpdateErrorText();
            }
        }
    }
    // End of class RecordTargetYValuePanel
}
