using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Abstract base class for selectable component viewmodels.
    /// </summary>
    public abstract class TopologyComponentViewModelBase : SelectableTopologyItemViewModelBase
    {
        private double _top;
        private double _left;
        private double _height;
        private double _width;
        private bool _isMoving;

        #region automation event
        /// <summary>Sets the position properties.</summary>
        public abstract void SetPosition(double x, double y);

        /// <summary>
        /// Translates the position by the given amounts.
        /// </summary>
        /// <param name="x">Translation on x-Axis</param>
        /// <param name="y">translation on y-Axis</param>
        public abstract void Translate(double x, double y);

        #endregion

        /// <summary>
        /// Base constructor
        /// </summary>
        /// <param name="id">A unique id to identify the item.</param>
        /// <param name="parent">Back reference to the parent collection viewmodel.</param>
        /// <param name="left">Initial position on the x-Axis.</param>
        /// <param name="top">Initital position on the y-Axis.</param>
        protected TopologyComponentViewModelBase(int id, TopologyDesignerViewModel parent, double left, double top) : base(id, parent)
        {
            // Fields are set directly, so no change notifications are raised during construction.
            _left = left;
            _top = top;
            // Every item starts at 100 by 100 until a derived class sets its real size.
            this.Width = this.Height = 100;
        }

        /// <summary>
        /// Gets or sets the position of the top edge of the icon on the canvas.
        /// </summary>
        public virtual double Top
        {
            get { return _top; }
            // Setter is protected, so the position can only change through SetPosition or
            // Translate in derived classes.
            protected set { this.SetProperty(ref this._top, value, "Top"); }
        }

        /// <summary>
        /// Gets or sets the position of the left edge of the icon on the canvas.
        /// </summary>
        public virtual double Left
        {
            get
            {
                return _left;
            }
            protected set { this.SetProperty(ref this._left, value, "Left"); }
        }

        public virtual double Width
        {
            get { return _width; }
            set { this.SetProperty(ref this._width, value, "Width"); }
        }

        public virtual double Height
        {
            get { return _height; }
            set { this.SetProperty(ref this._height, value, "Height"); }
        }

        /// <summary>
        /// Plain auto-property: changing it raises no notification and is not written to any model
        /// from this class.
        /// </summary>
        public bool IsPositionSetIntentionally { get; set; }

        public bool IsMoving
        {
            get => _isMoving;
            set => this.SetProperty(ref _isMoving, value, "IsMoving");
        }
    }
}
