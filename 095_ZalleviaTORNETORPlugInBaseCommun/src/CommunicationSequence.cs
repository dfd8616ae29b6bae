using System.Collections.Generic;
using System.Text.RegularExpressions;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Walks the items of a method once: Entry binds the current item (its variable and arguments are taken from the global
    /// variables, its address from the communication objects), Proceed moves on, DoneOnce is true after the last item.
    /// A group of items (InternalCommunicationSequence) is walked as often as its Count says, each repetition while its
    /// Condition holds, with "$" and its Index name replaced by the number of the repetition.
    /// </summary>
    public class CommunicationSequence
    {
        private static readonly Regex IndexName = new Regex(@"\$([A-Za-z_][A-Za-z0-9_]*)");

        private class Frame
        {
            public InternalCommunicationItem[] Items;
            public InternalCommunicationSequence Sequence;
            public Dictionary<string, string> Indexes;
            public int Position;
            public int Repetition;
            public int Count;
        }

        private readonly InternalCommunicationItem[] items;
        private readonly VariableCollection globals;
        private readonly ICommunicationObjects addresses;
        private readonly CalculatorFactory calcFactory;
        private readonly Stack<Frame> frames = new Stack<Frame>();
        private int addedItems;

        public CommunicationSequence(InternalCommunicationMethod method, VariableCollection globals,
                                     ICommunicationObjects addresses, CalculatorFactory calcFactory)
        {
            items = method.Items1 ?? new InternalCommunicationItem[0];
            this.globals = globals;
            this.addresses = addresses;
            this.calcFactory = calcFactory;
            Reset();
        }

        public bool DoneOnce
        {
            get { return frames.Count == 1 && frames.Peek().Position >= items.Length; }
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
            frames.Clear();
            frames.Push(new Frame { Items = items, Indexes = new Dictionary<string, string>(), Count = 1 });
            addedItems = 0;
        }

        /// <summary>Binds the current item (entering and leaving groups on the way); false once all items are done.</summary>
        public bool Entry(bool evaluate)
        {
            InternalCommunicationItem item = Current();
            if (item == null)
            {
                Rule = null;
                ItemType = InternalCommunicationItemType.Undefined;
                ValueVariable = Argument0 = Argument1 = Argument2 = null;
                Address = null;
                return false;
            }
            Rule = item.Rule;
            ItemType = item.ItemType;
            if (evaluate)
            {
                ValueVariable = Resolve(item.Variable);
                Argument0 = Resolve(item.Argument0);
                Argument1 = Resolve(item.Argument1);
                Argument2 = Resolve(item.Argument2);
                Address = string.IsNullOrEmpty(item.Address) ? null : addresses.CommunicationObjects[Substitute(item.Address)];
            }
            return true;
        }

        public void Proceed()
        {
            if (!DoneOnce)
            {
                frames.Peek().Position++;
            }
        }

        /// <summary>Progress after a local item: one more item done.</summary>
        public int GetCurrentItem(int currentItem)
        {
            return currentItem + 1;
        }

        /// <summary>Number of items to do: the items of the groups entered since the last call are added.</summary>
        public int GetItemCount(int itemCount)
        {
            int count = itemCount + addedItems;
            addedItems = 0;
            return count;
        }

        /// <summary>The item to bind: groups are entered (or skipped), finished repetitions and groups are left.</summary>
        private InternalCommunicationItem Current()
        {
            while (true)
            {
                Frame frame = frames.Peek();
                if (frame.Position >= frame.Items.Length)
                {
                    if (frames.Count == 1) return null;
                    frame.Repetition++;
                    if (!StartRepetition(frame))
                    {
                        frames.Pop();
                        frames.Peek().Position++;
                    }
                    continue;
                }
                var sequence = frame.Items[frame.Position] as InternalCommunicationSequence;
                if (sequence == null) return frame.Items[frame.Position];
                addedItems--;
                var inner = new Frame
                {
                    Items = sequence.Items ?? new InternalCommunicationItem[0],
                    Sequence = sequence,
                    Indexes = frame.Indexes,
                    Count = string.IsNullOrEmpty(sequence.Count) ? 1 : (int)Evaluate(sequence.Count, frame.Indexes).Value.IntValue
                };
                if (StartRepetition(inner)) frames.Push(inner);
                else frame.Position++;
            }
        }

        /// <summary>Starts the frame's repetition (the first whose condition holds); false when none is left.</summary>
        private bool StartRepetition(Frame frame)
        {
            for (; frame.Repetition < frame.Count; frame.Repetition++)
            {
                var indexes = new Dictionary<string, string>(frames.Count > 0 && frames.Peek() != frame ? frames.Peek().Indexes : frame.Indexes);
                if (!string.IsNullOrEmpty(frame.Sequence.Index))
                {
                    indexes[frame.Sequence.Index] = frame.Repetition.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                frame.Indexes = indexes;
                if (string.IsNullOrEmpty(frame.Sequence.Condition) || Evaluate(frame.Sequence.Condition, indexes).Value.BoolValue)
                {
                    frame.Position = 0;
                    addedItems += frame.Items.Length;
                    return true;
                }
            }
            return false;
        }

        private string Substitute(string expression)
        {
            Dictionary<string, string> indexes = frames.Peek().Indexes;
            return indexes.Count == 0 ? expression : Substitute(expression, indexes);
        }

        private static string Substitute(string expression, Dictionary<string, string> indexes)
        {
            return IndexName.Replace(expression, m => indexes.ContainsKey(m.Groups[1].Value) ? indexes[m.Groups[1].Value] : m.Value);
        }

        private Variable Resolve(string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return null;
            }
            return Evaluate(Substitute(expression), new Dictionary<string, string>());
        }

        private Variable Evaluate(string expression, Dictionary<string, string> indexes)
        {
            var formula = new Formula();
            formula.BeginInit();
            formula.GlobalVariables = globals;
            if (calcFactory != null)
            {
                formula.CalcFactory = calcFactory;
            }
            formula.Expression = Substitute(expression, indexes);
            formula.EndInit();
            return formula.Result;
        }
    }
}
