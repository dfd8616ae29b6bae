using System;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.HelpSupport
{
  /// <summary>
  /// Class for TreeNodes with a defined name for help support to access nodes without themself
  /// </summary>
  [Serializable()]
  public class HelpTreeNode: TreeNode
  {
    /// <summary>
    /// The node's own name, separate from TreeNode.Name, so help can find nodes by this value.
    /// </summary>
    string treeNodeName;

    /// <summary>
    /// Constructor for TreeNode with default values defined
    /// </summary>
    public HelpTreeNode(string text, int imageIndex, int selectedImageIndex):base(text, imageIndex, selectedImageIndex){}

    ///<summary>
    /// Gets or sets name of the Treenode
    ///</summary>
    public string Name
    {
      get{ return treeNodeName;}
      set{ treeNodeName = value;}

    }
  }


} //of namespace
