// The demo mode control lists the sequence items of the demo mode as these and the demo sequence state runs them.
using System.Collections;
using System.Globalization;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>A step of the demo sequence: move to a position table record, then wait.</summary>
    public class DemoModeItem
    {
        private readonly IEditorServiceProvider serviceProvider;

        public DemoModeItem(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>A copy of a sequence item of the variables.</summary>
        public DemoModeItem(CMAXVarsT.ITypeSequenceItemT sequenceItem, IEditorServiceProvider serviceProvider)
            : this(serviceProvider)
        {
            Name = sequenceItem.Name.Value;
            Position = sequenceItem.Position.Value;
            AbsoluteMovement = sequenceItem.AbsoluteMovement.Value;
            DelayTime = sequenceItem.DelayTime.Value;
        }

        public string Name { get; set; }

        /// <summary>The record number (from 1).</summary>
        public int Position { get; set; }

        public bool AbsoluteMovement { get; set; }

        /// <summary>Waiting time after the movement, in seconds.</summary>
        public double DelayTime { get; set; }

        /// <summary>Writes the step into a sequence item of the variables.</summary>
        public void ToVariable(CMAXVarsT.ITypeSequenceItemT sequenceItem)
        {
            sequenceItem.Name.Value = Name ?? string.Empty;
            sequenceItem.Position.Value = Position;
            sequenceItem.AbsoluteMovement.Value = AbsoluteMovement;
            sequenceItem.DelayTime.Value = DelayTime;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} {1} ({2} s)", Name, Position, DelayTime);
        }
    }

    /// <summary>The steps of a demo sequence.</summary>
    public class DemoModeItemCollection : CollectionBase
    {
        public DemoModeItem this[int index]
        {
            get { return (DemoModeItem)List[index]; }
        }

        public void Add(DemoModeItem item)
        {
            List.Add(item);
        }
    }
}
