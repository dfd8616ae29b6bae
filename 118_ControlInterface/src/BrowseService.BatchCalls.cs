// The batch calls of BrowseService that its single-item calls go through. Each sends one VarSvr request for all items
// and hands back one status per item.
using System.Collections;
using ControlInterface.Internal;
using Evvario.Communication.Sdr;

namespace ControlInterface
{
	public partial class BrowseService
	{
		/// <summary>Resolves each browse path (start node and relative path) to its node.</summary>
		[Service(BrowseServiceIds.sidBrowse.GetBrowsePathValue)]
		public StatusCode TranslateBrowsePathsToNodes(BrowsePath[] browsePaths, string options, out INode[] nodes, out StatusCode[] results)
		{
			SDRVarSvr_BPs2NIds_Param lParams = new SDRVarSvr_BPs2NIds_Param();
			lParams.sessionId = 0;
			lParams.browsePaths = new SDRVarSvr_RelBrowsePath[browsePaths.Length];
			for (int i = 0; i < browsePaths.Length; i++)
			{
				SDRVarSvr_RelBrowsePath lPath = new SDRVarSvr_RelBrowsePath();
				lPath.startingNode = ((Node)browsePaths[i].StartNode).NodeId;
				lPath.relativePath = browsePaths[i].RelativPath;
				lPath.options = options;
				lParams.browsePaths[i] = lPath;
			}

			SDRVarSvr_BPs2NIds_Ret Result;
			VarSvr.varSvr_BrowsePaths2NodeIds(lParams, out Result, new SdrBase(mConnection), mConnection.Station);

			nodes = new INode[Result.results.Count];
			results = new StatusCode[Result.results.Count];
			for (int i = 0; i < Result.results.Count; i++)
			{
				SDRVarSvr_TransltBPResult lItem = (SDRVarSvr_TransltBPResult)Result.results[i];
				nodes[i] = new Node(lItem.node);
				results[i] = new StatusCode(lItem.result);
			}
			return new StatusCode(Result.masterResult);
		}

		/// <summary>Lists the named attributes of each node ("" names all of them).</summary>
		[Service(BrowseServiceIds.sidBrowse.ReadAttribMeta)]
		private StatusCode BrowseAttributes(Node[] nodes, string[] attributeNames, out BrowseAttributeResult[] results)
		{
			SDRVarSvr_BrowseAttrs_Param lParams = new SDRVarSvr_BrowseAttrs_Param();
			lParams.sessionId = 0;
			lParams.nodeIds = new SDRVarSvr_NodeId[nodes.Length];
			for (int i = 0; i < nodes.Length; i++)
			{
				lParams.nodeIds[i] = nodes[i].NodeId;
			}
			lParams.attrNames = attributeNames;

			SDRVarSvr_BrowseAttrs_Ret Result;
			VarSvr.varSvr_BrowseAttrs(lParams, out Result, new SdrBase(mConnection), mConnection.Station);

			ArrayList lResults = new ArrayList();
			for (int i = 0; i < Result.results.Count && i < nodes.Length; i++)
			{
				SDRVarSvr_BrowseAttrResult lItem = (SDRVarSvr_BrowseAttrResult)Result.results[i];
				foreach (SDRVarSvr_AttribInfo lInfo in lItem.attrs)
				{
					lResults.Add(new BrowseAttributeResult(new NodeAttribute(lInfo, nodes[i]), new StatusCode(lItem.result)));
				}
			}
			results = (BrowseAttributeResult[])lResults.ToArray(typeof(BrowseAttributeResult));
			return new StatusCode(Result.masterResult);
		}

		/// <summary>Reads the value of each attribute into it.</summary>
		[Service(BrowseServiceIds.sidBrowse.ReadValues)]
		public StatusCode Read(IAttribute[] attributes, out StatusCode[] results)
		{
			SDRVarSvr_ReadVals_Param lParams = new SDRVarSvr_ReadVals_Param();
			lParams.sessionId = 0;
			lParams.maxAgeOfValue = 0;
			lParams.ids = ValueIds(attributes);

			SDRVarSvr_ReadVals_Ret Result;
			VarSvr.varSvr_ReadValues(lParams, out Result, new SdrBase(mConnection), mConnection.Station);

			results = new StatusCode[Result.values.Count];
			for (int i = 0; i < Result.values.Count && i < attributes.Length; i++)
			{
				SDRVarSvr_ValueRet lValue = (SDRVarSvr_ValueRet)Result.values[i];
				results[i] = new StatusCode(lValue.result);
				if (lValue.result == (int)BrowseServiceResult.OK)
				{
					NodeAttribute lAttribute = (NodeAttribute)attributes[i];
					lAttribute.Value = lValue.value[lValue.value.UnionKind];
					lAttribute.ReadTime = lValue.timeValueRead;
					lAttribute.ChangeTime = lValue.timeValueChanged;
					lAttribute.Quality = lValue.quality;
				}
			}
			return new StatusCode(Result.masterResult);
		}

		/// <summary>Writes the value each attribute holds to the controller.</summary>
		[Service(BrowseServiceIds.sidBrowse.WriteValues)]
		public StatusCode Write(IAttribute[] attributes, out StatusCode[] results)
		{
			SDRVarSvr_WriteVals_Param lParams = new SDRVarSvr_WriteVals_Param();
			lParams.sessionId = 0;
			lParams.ids = ValueIds(attributes);
			lParams.values = new SDRVarSvr_DataValue[attributes.Length];
			for (int i = 0; i < attributes.Length; i++)
			{
				SDRVarSvr_DataValue lValue = new SDRVarSvr_DataValue();
				lValue[((NodeAttribute)attributes[i]).ValueTypeEnum] = attributes[i].Value;
				lParams.values[i] = lValue;
			}

			SDRVarSvr_WriteVals_Ret Result;
			VarSvr.varSvr_WriteValues(lParams, out Result, new SdrBase(mConnection), mConnection.Station);

			results = new StatusCode[Result.results.Count];
			for (int i = 0; i < Result.results.Count; i++)
			{
				results[i] = new StatusCode(((SDRVarSvr_WriteResult)Result.results[i]).result);
			}
			return new StatusCode(Result.masterResult);
		}

		private static SDRVarSvr_ValueId[] ValueIds(IAttribute[] attributes)
		{
			SDRVarSvr_ValueId[] lIds = new SDRVarSvr_ValueId[attributes.Length];
			for (int i = 0; i < attributes.Length; i++)
			{
				lIds[i] = new SDRVarSvr_ValueId();
				lIds[i].nodeId = ((NodeAttribute)attributes[i]).NodeId;
				lIds[i].attrId = ((NodeAttribute)attributes[i]).AttrId;
			}
			return lIds;
		}
	}
}
