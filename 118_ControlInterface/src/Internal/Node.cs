/*
 * Exposes one server browse entry as an INode, reading name, type and leaf flag straight from the
 * wrapped record. The parameterless constructor instead makes the synthetic root used as a browse
 * starting point.
 */
using Evvario.Communication.Sdr;
using ControlInterface;

namespace ControlInterface.Internal
{
	internal class Node : INode
	{
		private SDRVarSvr_BrowseNode mEntry;
		internal Node()
		{
			// The root has name "<ROOT>", type "Dir", is not a leaf, and has a zeroed id with
			// empty handle data.
			mEntry =new SDRVarSvr_BrowseNode();
			mEntry.name = "<ROOT>";
			mEntry.typeName ="Dir";
			mEntry.typeSize = 0;
			mEntry.isLeaf = false;
			mEntry.id = new SDRVarSvr_NodeId();
			mEntry.id.checksum = 0;
			mEntry.id.nodeOwner = 0;
			mEntry.id.nodeType = 0;
			mEntry.id.handleData = new uint[0];

		}

		internal Node(SDRVarSvr_BrowseNode Entry)
		{
			mEntry = Entry;
		}

		internal SDRVarSvr_NodeId NodeId
		{
			get
			{
				return mEntry.id;
			}
		}

		internal string NodeTypeName
		{
			get
			{
				return mEntry.typeName;
			}
		}

		#region Implementation of INode
		public string Name
		{
			get
			{
				return mEntry.name;
			}
		}

		public uint NodeType
		{
			get
			{
				return mEntry.id.nodeType;
			}
		}

		public bool IsLeaf
		{
			get
			{
				return mEntry.isLeaf;
			}
		}
		#endregion

	}
}
