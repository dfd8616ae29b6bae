/*
 * Treats a set of topology items as one item: its bounds are the bounding box of all members, and
 * moving it moves every member by the same offset, keeping their relative layout.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class TopologyComponentGroupViewModel : TopologyComponentViewModelBase
    {
        public List<TopologyComponentViewModelBase> Items { get; } = new List<TopologyComponentViewModelBase>();

        public TopologyComponentGroupViewModel(int id, TopologyDesignerViewModel parent, double left, double top) : base(id, parent, left, top)
        {
        }

        /// <summary>
        /// The bounds use LINQ Min and Max over Items, so reading them on an empty group throws
        /// InvalidOperationException.
        /// </summary>
        public override double Height 
        { 
            get { return Items.Max(c => c.Top + c.Height) - Items.Min(c => c.Top); } 
        }

        public override double Width 
        { 
            get { return Items.Max(c => c.Left + c.Width) - Items.Min(c => c.Left); }
        }

        public override double Top 
        {
            get { return Items.Min(c => c.Top); }
        }

        public override double Left 
        { 
            get { return Items.Min(c => c.Left); }
        }

        /// <summary>
        /// Converts the absolute target into an offset from the current top-left. Example: Left 50,
        /// Top 20 and SetPosition(70, 20) move each member by (20, 0).
        /// </summary>
        public override void SetPosition(double x, double y)
        {
            var deltaX = x - Left;
            var deltaY = y - Top;

            foreach (var item in Items)
            {
                item.Translate(deltaX, deltaY);
            }
        }

        public override void Translate(double x, double y)
        {
            foreach (var item in Items)
            {
                item.Translate(x, y);
            }
        }
    }
}
