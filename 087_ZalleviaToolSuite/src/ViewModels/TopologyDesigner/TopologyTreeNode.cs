/*
 * Tree node for a topology vertex with two bindable flags, expansion state and edit mode. Each
 * setter ignores the current value and raises a property change only on a real change, so bindings
 * are not refreshed needlessly.
 */
using Zallevia.ToolSuite.Graph;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyTreeNode : GraphTreeNode<TopologyGraphComponent, TopologyTreeNode>
    {
        private bool _inEditMode;
        private bool _isExpanded;

        public TopologyTreeNode(TopologyGraphComponent vertex) : base(vertex)
        {
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (Equals(_isExpanded, value))
                {
                    return;
                }

                _isExpanded = value;

                OnPropertyChanged();
            }
        }

        public bool InEditMode
        {
            get { return _inEditMode; }
            set
            {
                if (Equals(_inEditMode, value))
                {
                    return;
                }

                _inEditMode = value;

                OnPropertyChanged();
            }
        }
    }
}
