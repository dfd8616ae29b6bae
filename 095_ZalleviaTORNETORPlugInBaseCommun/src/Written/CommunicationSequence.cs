using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Walks the items of a method once: Entry binds the current item (its variable and arguments are taken from the global
    /// variables, its address from the communication objects), Proceed moves on, DoneOnce is true after the last item.
    /// </summary>
    public class CommunicationSequence
    {
        private readonly InternalCommunicationItem[] items;
        private readonly VariableCollection globals;
        private readonly ICommunicationObjects addresses;
        private readonly CalculatorFactory calcFactory;
        private int position;

        public CommunicationSequence(InternalCommunicationMethod method, VariableCollection globals,
                                     ICommunicationObjects addresses, CalculatorFactory calcFactory)
        {
            items = method.Items1 ?? new InternalCommunicationItem[0];
            this.globals = globals;
            this.addresses = addresses;
            this.calcFactory = calcFactory;
        }

        public bool DoneOnce
        {
            get { return position >= items.Length; }
        }

        public string Rule { get; private set; }

        public InternalCommunicationItemType ItemType { get; private set; }

        public Variable ValueVariable { get; private set; }

        public Para Address { get; private set; }

        public Variable Argument0 { get; private set; }

        public Variable Argument1 { get; private set; }

        public Variable Argument2 { get; private set; }

        public void Reset()
        {
            position = 0;
        }

        /// <summary>Binds the current item; false once all items are done.</summary>
        public bool Entry(bool evaluate)
        {
            if (DoneOnce)
            {
                Rule = null;
                ItemType = InternalCommunicationItemType.Undefined;
                ValueVariable = Argument0 = Argument1 = Argument2 = null;
                Address = null;
                return false;
            }
            InternalCommunicationItem item = items[position];
            Rule = item.Rule;
            ItemType = item.ItemType;
            if (evaluate)
            {
                ValueVariable = Resolve(item.Variable);
                Argument0 = Resolve(item.Argument0);
                Argument1 = Resolve(item.Argument1);
                Argument2 = Resolve(item.Argument2);
                Address = string.IsNullOrEmpty(item.Address) ? null : addresses.CommunicationObjects[item.Address];
            }
            return true;
        }

        public void Proceed()
        {
            if (!DoneOnce)
            {
                position++;
            }
        }

        /// <summary>Progress after a local item: one more item done.</summary>
        public int GetCurrentItem(int currentItem)
        {
            return currentItem + 1;
        }

        /// <summary>Number of items to do: the items of a flat sequence do not change it.</summary>
        public int GetItemCount(int itemCount)
        {
            return itemCount;
        }

        private Variable Resolve(string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return null;
            }
            var formula = new Formula();
            formula.BeginInit();
            formula.GlobalVariables = globals;
            if (calcFactory != null)
            {
                formula.CalcFactory = calcFactory;
            }
            formula.Expression = expression;
            formula.EndInit();
            return formula.Result;
        }
    }
}
