// The position table observer adapter creates one per record and forwards its ValueChanged, as its sibling observer
// adapters do.
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>Observes one record of a position table: a change of one of its values is a change of the record.</summary>
    public class PositionTableItemObserverAdapter : DataObserverAdapter
    {
        private readonly CMAXVarsT.ITypePositionTableItemT item;

        public PositionTableItemObserverAdapter(CMAXVarsT.ITypePositionTableItemT item)
        {
            this.item = item;
        }

        protected override void InitSP()
        {
            item.GetVar().ValueChanged += new EventHandler(this.OnValueChanged);
        }

        protected override void CleanSP()
        {
            item.GetVar().ValueChanged -= new EventHandler(this.OnValueChanged);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }
    }
}
