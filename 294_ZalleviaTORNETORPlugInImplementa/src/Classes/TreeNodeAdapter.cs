/*
 * Keeps a drives tree node's icon in step with the validity of the parameters behind its page. The
 * constructor subscribes to the valid and value change events of each page parameter, and to the
 * value changes of any mass-info variable nested inside them. Every such event calls
 * UpdateTreeNodeImage, which picks the normal, error or mass-info image. Dispose removes the same
 * subscriptions and must mirror the constructor.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class TreeNodeAdapter : IDisposable
    {
        #region Fields

        /// <summary>
        /// Kept so that Dispose can detach exactly the handler the constructor attached.
        /// </summary>
        private TreeViewEventHandler afterSelect;
        private string errorImage;
        private string image;
        /// <summary>
        /// Chooses the validity source: true checks each page parameter's Valid flag, and false
        /// asks the node's main page.
        /// </summary>
        private bool isValidParameter;
        private Variable[] pageParameters;
        private CMAXPlugIn plugin;
        private DrivesTreeNode treeNode;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeAdapter"/> class.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="pageParameters">The page parameters.</param>
        /// <param name="image">The image.</param>
        /// <param name="errorImage">The error image.</param>
        /// <param name="afterSelect">The after select event handler.</param>
        /// <param name="isValidParameter">if set to <c>true</c> [is valid parameter].</param>
        public TreeNodeAdapter(CMAXPlugIn plugin, DrivesTreeNode treeNode, Variable[] pageParameters, string image,
                               string errorImage, TreeViewEventHandler afterSelect, bool isValidParameter)
        {
            this.plugin = plugin;
            this.treeNode = treeNode;
            this.pageParameters = pageParameters;
            this.image = image;
            this.errorImage = errorImage;
            this.afterSelect = afterSelect;
            this.isValidParameter = isValidParameter;
            if ((pageParameters != null) && (pageParameters.Length != 0))
            {
                foreach (var par in pageParameters)
                {
                    par.ValidChanged += OnValidChanged;
                    par.ValueChanged += OnValueChanged;
                    // Page parameters that are not complex variables give null here, which the
                    // method ignores.
                    this.RegisterMassInfoParameter(par as ComplexVar);
                }
            }
            if (afterSelect != null)
            {
                treeNode.AfterSelect += afterSelect;
            }
            // Runs last, after all fields are set, so the node shows the correct icon before any
            // event fires.
            this.UpdateTreeNodeImage();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the tree node.
        /// </summary>
        /// <value>The tree node.</value>
        public DrivesTreeNode TreeNode
        {
            get { return treeNode; }
        }

        #endregion

        /// <summary>
        /// Walks the children of a complex variable depth first. It subscribes each child whose
        /// exact runtime type is the mass-info type, so subclasses do not match and matched
        /// children are not searched further. It recurses into every other child that is itself
        /// complex.
        /// </summary>
        private void RegisterMassInfoParameter(ComplexVar parameter)
        {
            if (parameter == null)
                return;
            foreach (Variable var in parameter)
            {
                if (var.GetType() == typeof(CMAXVarsT.TypeMassInfoT))
                {
                    var.ValueChanged += this.parameter_ValueChanged;
                }
                else
                    this.RegisterMassInfoParameter(var as ComplexVar);
            }
        }

        /// <summary>
        /// Must match the walk in RegisterMassInfoParameter exactly, or handlers added there stay
        /// attached after Dispose.
        /// </summary>
        private void UnregisterMassInfoParameter(ComplexVar parameter)
        {
            if (parameter == null)
                return;
            foreach (Variable var in parameter)
            {
                if (var.GetType() == typeof(CMAXVarsT.TypeMassInfoT))
                {
                    var.ValueChanged -= this.parameter_ValueChanged;
                }
                else
                    this.UnregisterMassInfoParameter(var as ComplexVar);
            }
        }

        private void parameter_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTreeNodeImage();
        }

        #region Methods

        private void UpdateTreeNodeImage()
        {
            // Events can arrive on a worker thread, so the call is re-posted to the tree's UI
            // thread and waits there. A node not yet in a tree runs on the current thread.
            if(treeNode.TreeView != null && treeNode.TreeView.InvokeRequired)
            {
                treeNode.TreeView.Invoke(new MethodInvoker(this.UpdateTreeNodeImage));
                return;
            }
            //check if all page parameters are valid
            bool isValid = true;
            if (isValidParameter)
            {
                // A null or empty parameter list leaves isValid true, so the node shows its normal
                // image.
                if ((pageParameters != null) && (pageParameters.Length != 0))
                {
                    foreach (var par in pageParameters)
                    {
                        // Because && short-circuits, Valid is no longer read once any parameter is
                        // invalid.
                        isValid = isValid && par.Valid;
                    }
                }
            }
            else
            {
                isValid = treeNode.DrivesMainPage.IsValid();
            }
            if (isValid)
            {
                //set image if parameters are valid
                CMAXMainPage cmaxPage = treeNode.DrivesMainPage as CMAXMainPage;
                // A valid page still gets a warning icon when it is a CMAX main page whose mass
                // info is anything but Green.
                if (cmaxPage != null && cmaxPage.MassInfo != CMAXVarsT.MassInfoEnum.Green)
                {
                    try
                    {
                        // Derives the mass-info image name from the error image name; for example,
                        // "Icons.Error.Motor" becomes "Icons.MassInfo.Motor".
                        string massInfoError = this.errorImage.Replace(".Error.", ".MassInfo.");
                        treeNode.SelectedImageIndex = plugin.GetTreeViewImageIndex(massInfoError);
                        treeNode.ImageIndex = plugin.GetTreeViewImageIndex(massInfoError);
                        return;
                    }
                    catch
                    {
                        //ignore, if problem with error image occurs
                    }
                }
                // The selected and unselected indexes are set to the same image, so the icon does
                // not change when the node is selected.
                treeNode.SelectedImageIndex = plugin.GetTreeViewImageIndex(image);
                treeNode.ImageIndex = plugin.GetTreeViewImageIndex(image);
            }
            else
            {
                //set image if parameters are invalid
                treeNode.SelectedImageIndex = plugin.GetTreeViewImageIndex(errorImage);
                treeNode.ImageIndex = plugin.GetTreeViewImageIndex(errorImage);
            }
        }

        private void OnValidChanged(object sender, EventArgs e)
        {
            UpdateTreeNodeImage();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            UpdateTreeNodeImage();
        }

        /// <summary>
        /// Performs some clean up.
        /// </summary>
        public void Dispose()
        {
            // The handlers added in the constructor, including the nested mass-info handlers,
            // are removed.
            if ((pageParameters != null) && (pageParameters.Length != 0))
            {
                foreach (var par in pageParameters)
                {
                    par.ValidChanged -= OnValidChanged;
                    par.ValueChanged -= OnValueChanged;
                    this.UnregisterMassInfoParameter(par as ComplexVar);
                }
            }
            if (afterSelect != null)
            {
                treeNode.AfterSelect -= afterSelect;
            }
            // Clearing the references happens only after every handler is detached, because
            // UpdateTreeNodeImage needs treeNode and plugin.
            this.plugin = null;
            this.treeNode = null;
            this.pageParameters = null;
        }

        #endregion
    }
}
