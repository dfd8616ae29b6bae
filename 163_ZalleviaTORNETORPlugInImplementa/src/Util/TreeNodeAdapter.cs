namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

    /// <summary>
    /// Adapter class for a tree node.
    /// </summary>
    public class TreeNodeAdapter : IDisposable
    {
        /// <summary>
        /// The after select handler.
        /// </summary>
        private readonly TreeViewEventHandler _afterSelectHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeAdapter"/> class.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="afterSelectHandler">
        /// The after select handler.
        /// </param>
        public TreeNodeAdapter(DrivesTreeNode treeNode, TreeViewEventHandler afterSelectHandler)
            : this(treeNode, null, null, null, null, afterSelectHandler)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeAdapter"/> class. 
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="plugIn">
        /// The plug in.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="image">
        /// The image.
        /// </param>
        /// <param name="errorImage">
        /// The error image.
        /// </param>
        /// <param name="afterSelectHandler">
        /// The after select handler.
        /// </param>
        public TreeNodeAdapter(DrivesTreeNode treeNode, DrivesPlugin plugIn, List<Variable> parameters, string image, string errorImage, TreeViewEventHandler afterSelectHandler)
        {
            this.TreeNode = treeNode;
            this.PlugIn = plugIn;
            this.Image = image;
            this.ErrorImage = errorImage;
            this.Parameters = parameters;

            this._afterSelectHandler = afterSelectHandler;

            // Each parameter is subscribed to both events, so a change to either validity or value
            // refreshes the icon. Dispose(true) removes these same subscriptions.
            if (this.Parameters != null && this.Parameters.Count > 0)
            {
                foreach (Variable param in this.Parameters)
                {
                    param.ValidChanged += this.OnValidChanged;
                    param.ValueChanged += this.OnValueChanged;
                }
            }

            if (afterSelectHandler != null)
            {
                treeNode.AfterSelect += this._afterSelectHandler;
            }

            // The icon is set once at construction so it is correct before any event fires.
            this.UpdateTreeNodeImage();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="TreeNodeAdapter"/> class.
        /// </summary>
        ~TreeNodeAdapter()
        {
            // The finalizer passes false, so event handlers are left attached. Only an explicit
            // Dispose unhooks them from the parameters and the tree node.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets the tree node.
        /// </summary>
        public DrivesTreeNode TreeNode { get; private set; }

        /// <summary>
        /// Gets or sets the plug in.
        /// </summary>
        private DrivesPlugin PlugIn { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        private List<Variable> Parameters { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        private string Image { get; set; }

        /// <summary>
        /// Gets or sets the error image.
        /// </summary>
        private string ErrorImage { get; set; }

        /// <summary>
        /// Disposes the tree node adapter
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the tree node adapter
        /// </summary>
        /// <param name="disposing">
        /// Whether to dispose the tree node adapter
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Parameters != null && this.Parameters.Count > 0)
                {
                    foreach (Variable param in this.Parameters)
                    {
                        param.ValidChanged -= this.OnValidChanged;
                        param.ValueChanged -= this.OnValueChanged;
                    }
                }

                if (this._afterSelectHandler != null)
                {
                    this.TreeNode.AfterSelect -= this._afterSelectHandler;
                }

                // The references are cleared after unhooking, so UpdateTreeNodeImage must not run
                // after Dispose.
                this.PlugIn = null;
                this.TreeNode = null;
                this.Parameters = null;
            }
        }

        /// <summary>
        /// The update tree node image.
        /// </summary>
        private void UpdateTreeNodeImage()
        {
            // Parameter events may arrive on another thread. The call is marshalled to the
            // TreeView's UI thread before the node is touched.
            if (this.TreeNode.TreeView != null && this.TreeNode.TreeView.InvokeRequired)
            {
                this.TreeNode.TreeView.Invoke(new MethodInvoker(this.UpdateTreeNodeImage));
            }
            else
            {
                if (this.PlugIn == null)
                {
                    return;
                }

                // The node counts as valid only if every parameter is valid. With no parameters it
                // stays valid and gets the normal image.
                bool isValid = true;
                if (this.Parameters != null && this.Parameters.Count > 0)
                {
                    foreach (Variable param in this.Parameters)
                    {
                        isValid = isValid && param.Valid;
                    }
                }

                if (isValid)
                {
                    // Both the normal and the selected image are set, so the icon does not change
                    // when the node is selected.
                    this.TreeNode.SelectedImageIndex = this.PlugIn.GetTreeViewImageIndex(this.Image);
                    this.TreeNode.ImageIndex = this.PlugIn.GetTreeViewImageIndex(this.Image);
                }
                else
                {
                    this.TreeNode.SelectedImageIndex = this.PlugIn.GetTreeViewImageIndex(this.ErrorImage);
                    this.TreeNode.ImageIndex = this.PlugIn.GetTreeViewImageIndex(this.ErrorImage);
                }
            }
        }

        /// <summary>
        /// The on valid changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnValidChanged(object sender, EventArgs e)
        {
            this.UpdateTreeNodeImage();
        }

        /// <summary>
        /// The on value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnValueChanged(object sender, EventArgs e)
        {
            this.UpdateTreeNodeImage();
        }
    }
}
