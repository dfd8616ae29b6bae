using System;
using System.Collections.ObjectModel;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    ///     A collection of parameters.
    /// </summary>
    public class ParameterCollection : Collection<IParameter>
    {

        /// <summary>
        ///     Event raised when a parmeter value changed.
        /// </summary>
        public EventHandler<ParameterChangedEventArgs> ParameterValueChanged;

        #region Overrides of Collection<IParameter>

        /// <summary>
        ///     Inserts the item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void InsertItem(int index, IParameter item)
        {
            base.InsertItem(index, item);
            // Subscribing on insert, paired with unsubscribing on remove and clear, keeps a
            // removed parameter from reporting changes to this collection.
            item.ValueChanged += Item_ValueChanged;
        }

        /// <summary>
        ///     Removes the item.
        /// </summary>
        /// <param name="index">The index.</param>
        protected override void RemoveItem(int index)
        {
            // The handler is detached before the item leaves the list, while this[index] still
            // refers to it.
            this[index].ValueChanged -= Item_ValueChanged;
            base.RemoveItem(index);
        }

        /// <summary>
        ///     Clears the items.
        /// </summary>
        protected override void ClearItems()
        {
            // Clear does not go through RemoveItem, so every handler must be detached here.
            foreach (IParameter param in this)
            {
                param.ValueChanged -= Item_ValueChanged;
            }

            base.ClearItems();
        }
        #endregion

        /// <summary>
        ///     Handles the value change of a parameter in the collection.
        /// </summary>
        private void Item_ValueChanged(object sender, EventArgs e)
        {
            // Only value changes are sent from here; the sender's name is passed on and must be an
            // IParameter.
            ParameterValueChanged?.Invoke(this, new ParameterChangedEventArgs { Name = ((IParameter)sender).Name, ChangeType = ParameterChangeType.Value });
        }
    }
}
