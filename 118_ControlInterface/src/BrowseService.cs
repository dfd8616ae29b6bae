/*
 * Wraps a remote variable server's browse and read/write calls in a node-based API. Callers start
 * at GetRoot or a node returned by an earlier browse, and each Node carries the server node id
 * that every request is built from. Browse sends one request, then follows continuation points
 * until the server reports no more children, and hands the joined array to NodeEnumerator. The
 * single-item translate, attribute, read and write methods wrap their argument in a one-element
 * array, call the plural overload, and let the first per-item status replace the overall one.
 * Server result codes reach callers as StatusCode values.
 */
using System;
using System.Collections;
using ControlInterface.Internal;
using Evvario.Communication.Sdr;


namespace ControlInterface
{
    /// <summary>
    /// Result codes returned by the server; only OK (0) means success, and codes are both positive
    /// and negative.
    /// </summary>
    public enum BrowseServiceResult
    {
        Failed = 1,
        InternalError = -1,
        OutOfMemory = -2,
        DamagedNodeId = 6,
        InvalidClass = 5,
        InvalidContPoint = 4,
        InvalidOption = 8,
        InvalidValue = 7,
        NoReadRights = 50,
        NoWriteRights = 51,
        NotYetImpl = -99,
        NothingToDo = 3,
        OutOfRange = 52,


        OK = 0x0,

        /// <summary>
        /// Treated like OK wherever a server result is checked before using its data.
        /// </summary>
        PartsFailed = 0x2
    }


	public interface IAttribute
	{
		string Name
		{
			get;
		}

		INode Node
		{
			get;
		}
		
		Type ValueType
		{
			get;
		}

		object Value
		{
			get; set;
		}
	}

	public interface INode
	{
		string Name
		{
			get;
		}

		uint NodeType
		{
			get;
		}

		bool IsLeaf
		{
			get;
		}
	}

	public partial class BrowseService : ServiceAvailability
	{
		private const string cServiceIdent = "BrowseService";

		/// <summary>
		/// Pairs a raw server code with a failure flag; a default StatusCode has code 0 and so
		/// reads as OK and not failed.
		/// </summary>
		public struct StatusCode
		{
			private int mCode;
			private bool mFailed;

			internal StatusCode(int Code)
			{
				mCode = Code;
				// Any non-zero code counts as failed, including PartsFailed: new StatusCode(2) has
				// Code PartsFailed and IsFailed true.
				mFailed = (Code != (int)BrowseServiceResult.OK);
			}

			public BrowseServiceResult Code
			{
				get
				{
					// The cast does not check the value, so a code the enum does not define passes
					// through as a bare number.
					return (BrowseServiceResult)mCode;
				}
			}

			public bool IsFailed
			{
				get
				{
					return mFailed;
				}
			}

			public override string ToString()
			{
				return "Operation "+(mFailed?"failed":"successful") +" with error code "+mCode;
			}
		}

		/// <summary>
		/// Contains the attributes value of a node
		/// </summary>
		public struct BrowseAttributeResult
		{
			private IAttribute mAttribute;
			private BrowseService.StatusCode mStatusCode;

			internal BrowseAttributeResult(IAttribute Attribute, BrowseService.StatusCode StatusCode)
			{
				mAttribute = Attribute;
				mStatusCode = StatusCode;
			}

			public IAttribute Attribute
			{
				get
				{
					return mAttribute;
				}
			}

			public BrowseService.StatusCode StatusCode
			{
				get
				{
					return mStatusCode;
				}
			}

			public override string ToString()
			{
				return "Attribute name: "+mAttribute.Name+"\r\n"+"Status code: "+mStatusCode.ToString();
			}
		}

		/// <summary>
		/// A start node plus a relative path string, used as the input to path translation.
		/// </summary>
		public struct BrowsePath
		{
			private INode mNode;
			private string mPath;

			public BrowsePath(INode Node, string Path)
			{
				// Only Internal.Node instances are accepted here, so any other INode
				// implementation throws ArgumentException.
				if (!(Node is Internal.Node))
				{
					throw new ArgumentException("Invalid type cast");
				}
				mNode = (Internal.Node)Node;
				mPath = Path;
			}

			public INode StartNode
			{
				get
				{
					return mNode;
				}
				set
				{
					mNode = value;
				}
			}

			public string RelativPath
			{
				get
				{
					return mPath;
				}
				set
				{
					mPath = value;
				}
			}

			public override string ToString()
			{
				return mNode.Name + " at " + mPath;
			}
		}

		#region Implementation of INodeEnumerator
		/// <summary>
		/// Enumerates a fixed array of browse entries, wrapping each one in a Node as it is read.
		/// </summary>
		public class NodeEnumerator : IEnumerator
		{
			private SDRVarSvr_BrowseNode[] mEntries;
			/// <summary>
			/// Starts before the first entry, so Current throws until MoveNext has been called
			/// once.
			/// </summary>
			private int mIndex = -1;

			private NodeEnumerator() 
			{
			}

			internal NodeEnumerator(SDRVarSvr_BrowseNode[] Entries)
			{
				mEntries = Entries;
			}

			public INode Current
			{
				get 
				{
					if (mEntries != null && mIndex >= 0 && mIndex < mEntries.Length)
					{
						// A new Node wrapper is built on every read, so two reads of Current at
						// one position give different objects over the same entry.
						return new Node(mEntries[mIndex]);
					}
					else
					{
						throw new InvalidOperationException();
					}
				}
			}

			public bool MoveNext()
			{
				mIndex++;
				// A null array yields nothing. With 3 entries, successive calls move to index 0, 1
				// and 2 and return true, then reach 3 and return false.
				return ((mEntries != null) && (mIndex < mEntries.Length));
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			public void Reset()
			{
				mIndex = -1;
			}
		}
		#endregion

		#region Constructor
		public BrowseService(Connection connection) : base(connection)
		{

		}

		/// <summary>
		/// Returns the BrowseService already registered on the connection under cServiceIdent, or
		/// creates and registers one, so later calls for that connection return the same instance;
		/// a null connection gives null.
		/// </summary>
		public static BrowseService GetInstance(IConnection connection)
		{
			BrowseService browseSc = null;

			if (connection != null)
			{
                browseSc = ((Connection)connection).GetService(cServiceIdent) as BrowseService;
                if (browseSc == null && connection is Connection)
                {
                    browseSc = new BrowseService((Connection)connection);
                    ((Connection)connection).RegisterService(cServiceIdent, browseSc);
                }
			}
			return browseSc;
		}
		#endregion

		#region Implementation of IService
		public override string InternalName
		{
			get
			{
				return cServiceIdent;
			}
		}
		#endregion

		#region NodeBrowse
		/// <summary>
		/// Gets the node representing the root of the address space.
		/// </summary>
		/// <returns></returns>
		public INode GetRoot()
		{
			// Each call returns a fresh synthetic root node with a zeroed id rather than a node
			// fetched from the server.
			return new Node();
		}

		[Service(BrowseServiceIds.sidBrowse.LocalRead)]
		[Service(BrowseServiceIds.sidBrowse.Execute)]
		public NodeEnumerator Browse(INode node)
		{
			// Browses with empty options and uses the node id's owner field as the node-type
			// filter.
			return Browse(node, "", ((Node)node).NodeId.nodeOwner);
		}

		[Service(BrowseServiceIds.sidBrowse.Execute)]
		[Service(BrowseServiceIds.sidBrowse.LocalRead)]
		public NodeEnumerator Browse(INode node, string options, uint nodeType)
		{
			// Rejects nodes not created by this library, because the request needs the internal
			// NodeId.
			if (!(node is Node))
			{
				throw new ArgumentException("Invalid node");
			}

			SDRVarSvr_Browse_Param lBrowseInput = new SDRVarSvr_Browse_Param();

			lBrowseInput.nodeId = ((Node)node).NodeId;
			lBrowseInput.maxNrOfNodesToReturn = (uint)0;	//unlimited
			lBrowseInput.filterNodeType = nodeType;	
			lBrowseInput.options = options;
			lBrowseInput.sessionId = (uint)0;
			lBrowseInput.browseSelection = (uint)3;

			return Browse(lBrowseInput);
		}

		[Service(BrowseServiceIds.sidBrowse.LocalRead)]
		[Service(BrowseServiceIds.sidBrowse.Execute)]
		private NodeEnumerator Browse(SDRVarSvr_Browse_Param lParam)
		{
			SdrBase lBase = new SdrBase(mConnection);
			SDRVarSvr_Browse_Ret Result = new SDRVarSvr_Browse_Ret();
			SDRVarSvr_BrowseNode[] Nodes = null;
			int NodesIndex = 0;
			
			VarSvr.varSvr_Browse(lParam, out Result, lBase, mConnection.Station);

			if ((Result.result == (int)BrowseServiceResult.OK) || (Result.result== (int)BrowseServiceResult.PartsFailed))
			{
				Nodes = (SDRVarSvr_BrowseNode[])Result.nodes;
				NodesIndex = Nodes.Length;

				// Paging continues while the server reports more children and the last result was
				// OK or PartsFailed.
				while (Result.moreChildrenAvail && ((Result.result == (int)BrowseServiceResult.OK) || (Result.result == (int)BrowseServiceResult.PartsFailed)))
				{
					SDRVarSvr_BrowseNext_Param lBNParams = new SDRVarSvr_BrowseNext_Param();

					lBNParams.continuationPoint = Result.continuationPoint;
					// Later pages use the page size of the original request.
					lBNParams.maxNrOfNodesToReturn = lParam.maxNrOfNodesToReturn;

					// Result is overwritten here, so the loop condition tests this page's flags
					// and code.
					VarSvr.varSvr_BrowseNext(lBNParams, out Result, lBase, mConnection.Station);
					if ((Result.result==(int)BrowseServiceResult.OK) || (Result.result == (int)BrowseServiceResult.PartsFailed))
					{
						// Builds a new array holding the earlier nodes followed by this page's
						// nodes.
						System.Collections.ArrayList lTmp1 = new ArrayList();
						SDRVarSvr_BrowseNode[] el;
						
						lTmp1.AddRange( Nodes);
						lTmp1.AddRange(Result.nodes);

						el = new SDRVarSvr_BrowseNode[lTmp1.Count];

						lTmp1.CopyTo(el);
						Nodes =  el;
					}
				}
			}
			return new NodeEnumerator(Nodes);
		}
		#endregion

		#region TranslateBrowsePath
		[Service(BrowseServiceIds.sidBrowse.GetBrowsePathValue)]
		public BrowseService.StatusCode TranslateBrowsePathToNode(INode startNode, string relativePath, string options, out INode node)
		{
			BrowseService.BrowsePath[] lBrowsePath;
			INode tmpNode;
			// A null start node means the path is resolved from the synthetic root.
			if (startNode == null)
			{
				tmpNode = new Node();
			}
			else
			{
				tmpNode = startNode;
			}

			lBrowsePath = new BrowsePath[]{new BrowsePath(tmpNode, relativePath)};

			return TranslateBrowsePathToNode(lBrowsePath[0], options, out node);
		}

		[Service(BrowseServiceIds.sidBrowse.GetBrowsePathValue)]
		public BrowseService.StatusCode TranslateBrowsePathToNode(BrowsePath browsePath, string options, out INode node)
		{
			StatusCode Result = new StatusCode();
			INode[]  nodes = null;
			BrowseService.StatusCode[] Results=null;
			node = null;

			BrowsePath[] lBrowsePath = new BrowsePath[]{browsePath};

			Result = TranslateBrowsePathsToNodes(lBrowsePath, options, out nodes, out Results);

			// The first node and its per-path status replace the overall status only when both
			// arrays have entries; otherwise node stays null and the overall status is returned.
			if (nodes != null && nodes.Length > 0 && Results != null && Results.Length > 0)
			{
				node = nodes[0];
				Result = Results[0];
			}
			return Result;
		}
		#endregion
	
		#region  Attribute Browse

		#region BrowseAttribute
		[Service(BrowseServiceIds.sidBrowse.ReadAttribMeta)]
		private IAttribute BrowseAttribute(INode node, string attributeName, out StatusCode statusCode)
		{
			if(!(node is Node))
			{
				throw new ArgumentException("Invalid node");
			}
			Node[] nodes = new Node[]{(Node)node};
			string[] attributeName2 = new string[] {attributeName};
			BrowseAttributeResult[] results;

			// When results come back, the first item's status replaces the overall status; with no
			// results the method returns null and the overall status stays.
			statusCode = BrowseAttributes(nodes, attributeName2, out results);
			if (results != null && results.Length>0)
			{
				statusCode = results[0].StatusCode;
				return results[0].Attribute;
			}
			return null;
		}
		#endregion

		#region BrowseAttributes
		[Service(BrowseServiceIds.sidBrowse.ReadAttribMeta)]
		private StatusCode BrowseAttributes(INode node, out BrowseAttributeResult[] results)
		{
			if (!(node is Node))
			{
				throw new ArgumentException("Invalid node");
			}
			results = null;

			Node[] nodes = new Node[]{(Node)node};
			// Sends one empty-string attribute name for the single node.
			string[] attributeName2 = new string[] {""};
			BrowseService.StatusCode statusCode;

			statusCode = BrowseAttributes(nodes, attributeName2, out results);

			return statusCode;
		}
		#endregion

		#endregion

		#region  Read/Write
		[Service(BrowseServiceIds.sidBrowse.ReadValues)]
		public BrowseService.StatusCode GetValueAttribute(INode node, out IAttribute valueAttribute)
		{
			SdrBase lBase = new SdrBase(mConnection);
			SDRVarSvr_ReadVals_Param lParams = new SDRVarSvr_ReadVals_Param();
			valueAttribute = null;

			lParams.maxAgeOfValue = 0;
			lParams.sessionId = 0;
			// Requests one value, attribute id 11 of the node, with both maxAgeOfValue and
			// sessionId set to 0.
			lParams.ids = new SDRVarSvr_ValueId[1];
			lParams.ids[0] = new SDRVarSvr_ValueId();
			((SDRVarSvr_ValueId)lParams.ids[0]).attrId = 11;
			((SDRVarSvr_ValueId)lParams.ids[0]).nodeId = ((Node)node).NodeId;

			SDRVarSvr_ReadVals_Ret Result = new SDRVarSvr_ReadVals_Ret();

			VarSvr.varSvr_ReadValues(lParams, out Result, lBase, mConnection.Station);

			// An attribute is built only when the master result is OK or PartsFailed and at least
			// one value came back; otherwise valueAttribute stays null.
			if ((Result.masterResult == (int)BrowseServiceResult.OK)  ||(Result.masterResult == (int)BrowseServiceResult.PartsFailed))
			{
				if (((ICollection)Result.values).Count > 0)
				{
					SDRVarSvr_AttribInfo ai=new SDRVarSvr_AttribInfo();
					SDRVarSvr_ValueRet CurrentValue = (SDRVarSvr_ValueRet)Result.values[0];					
					// The attribute's type is taken from the union kind of the returned value, so
					// the NodeAttribute getters match the member that is then stored.
					ai.attrType = CurrentValue.value.UnionKind;
					ai.attrName = "Value";
					ai.attrId = 11;
					valueAttribute = new NodeAttribute(ai, node);
					((NodeAttribute)valueAttribute).Value = CurrentValue.value[CurrentValue.value.UnionKind];
					((NodeAttribute)valueAttribute).ReadTime = CurrentValue.timeValueRead;
					((NodeAttribute)valueAttribute).ChangeTime = CurrentValue.timeValueChanged;
					((NodeAttribute)valueAttribute).Quality = CurrentValue.quality;
				}
			}

			// The master result is returned even when an attribute was built, so PartsFailed gives
			// IsFailed true alongside a usable value.
			return new StatusCode(Result.masterResult);

		}

		[Service(BrowseServiceIds.sidBrowse.ReadValues)]
		public StatusCode Read(IAttribute attribute)
		{
			StatusCode result = new StatusCode();
			StatusCode[] results;
			
			IAttribute[] attributes = new IAttribute[] {attribute};

			// The first per-attribute status, when present, replaces the overall one.
			result = Read(attributes, out results);

			if (results!=null && results.Length > 0)
			{
				result = results[0];
			}	

			return result;

		}

		[Service(BrowseServiceIds.sidBrowse.WriteValues)]
		public StatusCode Write(IAttribute attribute)
		{
			StatusCode result = new StatusCode();
			StatusCode[] results;
			
			IAttribute[] attributes = new IAttribute[] {attribute};

			// Same pattern as Read: the first per-item status wins over the overall status when
			// one exists.
			result = Write(attributes, out results);

			if (results!=null && results.Length > 0)
			{
				result = results[0];
			}	

			return result;
		}
		#endregion
	}
}
