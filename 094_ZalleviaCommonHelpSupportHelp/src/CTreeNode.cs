using System.Windows.Forms;
using System.Xml.Serialization;

namespace Zallevia.Common.HelpSupport.Help
{
	/// <summary>
	/// Tree node carrying a name that can be matched against the help information.
	/// </summary>
	public class CTreeNode : System.Windows.Forms.TreeNode
	{
		private string m_TreeNodeName  = null;

		public CTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }

		/// <summary>
		/// Shadows TreeNode.Name on purpose; FindControlWithinContainer reads "Name" by reflection
		/// from the node's runtime type and compares it with the entry's AddOnInfo.
		/// </summary>
		public string Name
		{
			get{ return m_TreeNodeName;}
			set{ m_TreeNodeName = value;}
		}
	}
}
