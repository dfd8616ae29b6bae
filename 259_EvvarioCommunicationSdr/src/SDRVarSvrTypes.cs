/*
 * Defines the binary records exchanged with a variable server: request records that begin with a
 * uint sessionId, reply records that begin with an int result or masterResult, and the per-item
 * records nested inside them. Every class implements ISdrElem as a Write/Read pair: Write emits
 * the fields in a fixed order through SdrWriter, and Read consumes them in exactly that order from
 * SdrReader. A list goes on the wire as a uint count followed by its elements. Strings carry a
 * width bound of 64 or 256, and byte arrays are written as variable-length opaque data. Nested
 * records delegate to their own Write/Read, so serializing a reply recurses down into its per-item
 * results.
 */
using Evvario.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
  /// <summary>
  /// One value in a read reply, laid out as result, quality, two timestamps, the data value and
  /// diagnosticInfo. Write calls straight into the three nested objects, so they must be non-null
  /// first or a NullReferenceException is thrown. Read builds fresh instances for them, so a blank
  /// object can be filled by Read alone.
  /// </summary>
  public class SDRVarSvr_ValueRet : ISdrElem
  {
    public int result;
    public int quality;
    public SDRVarSvr_TimeStamp timeValueRead;
    public SDRVarSvr_TimeStamp timeValueChanged;
    public SDRVarSvr_DataValue value;
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      aWriter.WriteInt(quality);
      // The two timestamps have the same type, so only their order tells them apart on the wire.
      // Swapping them on one side only would silently exchange read time and change time.
      timeValueRead.Write(aWriter);
      timeValueChanged.Write(aWriter);
      value.Write(aWriter);
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      quality = aReader.ReadInt();
      // A new instance is created instead of reusing any existing one, so no state from an earlier
      // Read carries over.
      timeValueRead = new SDRVarSvr_TimeStamp();
      timeValueRead.Read(aReader);
      timeValueChanged = new SDRVarSvr_TimeStamp();
      timeValueChanged.Read(aReader);
      value = new SDRVarSvr_DataValue();
      value.Read(aReader);
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// Per-item outcome of a write: two ints, with result first and diagnosticInfo second, in both
  /// directions.
  /// </summary>
  public class SDRVarSvr_WriteResult : ISdrElem
  {
    public int result;
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// Name, id and type of one attribute, as carried inside SDRVarSvr_BrowseAttrResult.
  /// </summary>
  public class SDRVarSvr_AttribInfo : ISdrElem
  {
    
    public string attrName;
    public int attrId; 
    public uint attrType;

    public void Write(SdrWriter aWriter)
    {
      // The width 64 here must match the 64 passed to ReadString in Read. Otherwise every field
      // after the name would be read from the wrong position.
      aWriter.WriteString(attrName, 64);
      aWriter.WriteInt(attrId);
      // attrType is unsigned and goes through WriteUInt, while attrId is signed and goes through
      // WriteInt. The reader must keep the same pairing.
      aWriter.WriteUInt(attrType);
    }
    
    public void Read(SdrReader aReader)
    {
      attrName = aReader.ReadString(64);
      attrId = aReader.ReadInt();
      attrType = aReader.ReadUInt();
    }
    
  }
  
  /// <summary>
  /// Attribute list for one node, framed by result before it and diagnosticInfo after it.
  /// </summary>
  public class SDRVarSvr_BrowseAttrResult : ISdrElem
  {
    public int result;
    /// <summary>
    /// After Read this holds an SDRVarSvr_AttribInfo[] array, which as an IList is fixed-size, so
    /// Add or Remove on it throws NotSupportedException.
    /// </summary>
    public System.Collections.IList attrs;	// of SDRVarSvr_AttribInfo
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      
      // The list is checked against int.MaxValue before its Count is cast to uint and written as
      // the prefix.
      SdrBase.CheckVLength(attrs, int.MaxValue);
      // For two attributes the stream holds result, the count 2, two attribute records and then
      // diagnosticInfo. The count must precede the elements so the reader knows how many to
      // consume.
      aWriter.WriteUInt((uint)(attrs.Count));
      // The typed foreach variable casts every element, so a list holding anything other than
      // SDRVarSvr_AttribInfo fails with InvalidCastException partway through writing.
      foreach (SDRVarSvr_AttribInfo e in attrs) {
        e.Write(aWriter);
      }
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      
      // The count comes off the wire as uint and is checked against int.MaxValue before it sizes
      // an array allocation.
      uint nr__attrs = aReader.ReadUInt();
      SdrBase.CheckLength(nr__attrs, int.MaxValue);
      // The array is assigned to the IList field, and the loop below casts the field back to that
      // same array type to fill it.
      attrs = new SDRVarSvr_AttribInfo[nr__attrs];
      // A count of 0 gives an empty array and skips the loop, so diagnosticInfo is read next.
      for (uint i=0; i<nr__attrs; i++) {
        ((SDRVarSvr_AttribInfo[])attrs)[i] = new SDRVarSvr_AttribInfo();
        ((SDRVarSvr_AttribInfo[])attrs)[i].Read(aReader);
      }
      // diagnosticInfo follows the whole list, so it can only be read after every element has been
      // consumed.
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// A starting node plus a relative path string and an options string. These are the elements of
  /// the list in SDRVarSvr_BPs2NIds_Param.
  /// </summary>
  public class SDRVarSvr_RelBrowsePath : ISdrElem
  {
    public SDRVarSvr_NodeId startingNode;
    public string relativePath;
    public string options;
    
    public void Write(SdrWriter aWriter)
    {
      startingNode.Write(aWriter);
      // The path uses width 256 and options uses 64. Read must use the same two widths in the same
      // order.
      aWriter.WriteString(relativePath, 256);
      aWriter.WriteString(options, 64);
    }
    
    public void Read(SdrReader aReader)
    {
      startingNode = new SDRVarSvr_NodeId();
      startingNode.Read(aReader);
      relativePath = aReader.ReadString(256);
      options = aReader.ReadString(64);
    }
    
  }
  
  /// <summary>
  /// Description of one node: id, name (width 64), type name (width 256), typeSize as uint, and the
  /// isLeaf flag last.
  /// </summary>
  public class SDRVarSvr_BrowseNode : ISdrElem
  {
    
    
    public SDRVarSvr_NodeId id;
    public string name;
    public string typeName;
    public uint typeSize;
    public bool isLeaf;
    
    public void Write(SdrWriter aWriter)
    {
      // id is written first and must be non-null. Read always replaces it with a new
      // SDRVarSvr_NodeId.
      id.Write(aWriter);
      aWriter.WriteString(name, 64);
      aWriter.WriteString(typeName, 256);
      aWriter.WriteUInt(typeSize);
      aWriter.WriteBool(isLeaf);
    }
    
    public void Read(SdrReader aReader)
    {
      id = new SDRVarSvr_NodeId();
      id.Read(aReader);
      name = aReader.ReadString(64);
      typeName = aReader.ReadString(256);
      typeSize = aReader.ReadUInt();
      isLeaf = aReader.ReadBool();
    }
    
  }
  
  /// <summary>
  /// Per-item reply holding one full SDRVarSvr_BrowseNode between result and diagnosticInfo. Write
  /// therefore needs node to be non-null.
  /// </summary>
  public class SDRVarSvr_TransltBPResult : ISdrElem
  {
    public int result;
    public SDRVarSvr_BrowseNode node;
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      node.Write(aWriter);
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      node = new SDRVarSvr_BrowseNode();
      node.Read(aReader);
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// Per-item reply carrying an absolute path string of width 256 between result and
  /// diagnosticInfo.
  /// </summary>
  public class SDRVarSvr_TransltNodeIdResult : ISdrElem
  {
    public int result;
    public string absolutePath;
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      aWriter.WriteString(absolutePath, 256);
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      absolutePath = aReader.ReadString(256);
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// Browse request. After sessionId it carries the node to browse, two uint selectors, an options
  /// string of width 64 and the uint maxNrOfNodesToReturn, all in this order.
  /// </summary>
  public class SDRVarSvr_Browse_Param : ISdrElem
  {
    public uint sessionId;
    public SDRVarSvr_NodeId nodeId;
    public uint browseSelection;
    public uint filterNodeType;
    public string options;
    public uint maxNrOfNodesToReturn;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      nodeId.Write(aWriter);
      aWriter.WriteUInt(browseSelection);
      aWriter.WriteUInt(filterNodeType);
      aWriter.WriteString(options, 64);
      aWriter.WriteUInt(maxNrOfNodesToReturn);
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      nodeId = new SDRVarSvr_NodeId();
      nodeId.Read(aReader);
      browseSelection = aReader.ReadUInt();
      filterNodeType = aReader.ReadUInt();
      options = aReader.ReadString(64);
      maxNrOfNodesToReturn = aReader.ReadUInt();
    }
    
  }
  
  /// <summary>
  /// Browse reply: result, a counted list of SDRVarSvr_BrowseNode, the moreChildrenAvail flag,
  /// continuationPoint bytes, and diagnosticInfo.
  /// </summary>
  public class SDRVarSvr_Browse_Ret : ISdrElem
  {
    public int result;
    public System.Collections.IList nodes;	// of SDRVarSvr_BrowseNode
    public bool moreChildrenAvail;
    /// <summary>
    /// Opaque bytes. The shown code never inspects them; it only copies them in and out, and
    /// SDRVarSvr_BrowseNext_Param carries a field of the same name and type.
    /// </summary>
    public byte[] continuationPoint;
    public int diagnosticInfo;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(result);
      
      SdrBase.CheckVLength(nodes, int.MaxValue);
      aWriter.WriteUInt((uint)(nodes.Count));
      foreach (SDRVarSvr_BrowseNode e in nodes) {
        e.Write(aWriter);
      }
      // The flag and the opaque bytes sit between the node list and diagnosticInfo, so their
      // position depends on the list having been fully read.
      aWriter.WriteBool(moreChildrenAvail);
      // Written as variable-length opaque data bounded by int.MaxValue. ReadVLenOpaque in Read
      // uses the same bound.
      aWriter.WriteVLenOpaque(continuationPoint, int.MaxValue);
      aWriter.WriteInt(diagnosticInfo);
    }
    
    public void Read(SdrReader aReader)
    {
      result = aReader.ReadInt();
      
      uint nr__nodes = aReader.ReadUInt();
      SdrBase.CheckLength(nr__nodes, int.MaxValue);
      nodes = new SDRVarSvr_BrowseNode[nr__nodes];
      for (uint i=0; i<nr__nodes; i++) {
        ((SDRVarSvr_BrowseNode[])nodes)[i] = new SDRVarSvr_BrowseNode();
        ((SDRVarSvr_BrowseNode[])nodes)[i].Read(aReader);
      }
      moreChildrenAvail = aReader.ReadBool();
      continuationPoint = aReader.ReadVLenOpaque(int.MaxValue);
      diagnosticInfo = aReader.ReadInt();
    }
    
  }
  
  /// <summary>
  /// Follow-on browse request: sessionId, maxNrOfNodesToReturn, then the opaque continuationPoint
  /// bytes.
  /// </summary>
  public class SDRVarSvr_BrowseNext_Param : ISdrElem
  {
    public uint sessionId;
    public uint maxNrOfNodesToReturn;
    public byte[] continuationPoint;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      aWriter.WriteUInt(maxNrOfNodesToReturn);
      aWriter.WriteVLenOpaque(continuationPoint, int.MaxValue);
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      maxNrOfNodesToReturn = aReader.ReadUInt();
      continuationPoint = aReader.ReadVLenOpaque(int.MaxValue);
    }
    
  }
  
  /// <summary>
  /// Request holding sessionId and a counted list of SDRVarSvr_RelBrowsePath elements.
  /// </summary>
  public class SDRVarSvr_BPs2NIds_Param : ISdrElem
  {
    public uint sessionId;
    public System.Collections.IList browsePaths;	// of SDRVarSvr_RelBrowsePath
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      
      SdrBase.CheckVLength(browsePaths, int.MaxValue);
      aWriter.WriteUInt((uint)(browsePaths.Count));
      foreach (SDRVarSvr_RelBrowsePath e in browsePaths) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      
      uint nr__browsePaths = aReader.ReadUInt();
      SdrBase.CheckLength(nr__browsePaths, int.MaxValue);
      browsePaths = new SDRVarSvr_RelBrowsePath[nr__browsePaths];
      for (uint i=0; i<nr__browsePaths; i++) {
        ((SDRVarSvr_RelBrowsePath[])browsePaths)[i] = new SDRVarSvr_RelBrowsePath();
        ((SDRVarSvr_RelBrowsePath[])browsePaths)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Reply holding masterResult and a counted list of SDRVarSvr_TransltBPResult. Each element nests
  /// its own SDRVarSvr_BrowseNode.
  /// </summary>
  public class SDRVarSvr_BPs2NIds_Ret : ISdrElem
  {
    public int masterResult;
    public System.Collections.IList results;	// of SDRVarSvr_TransltBPResult
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(masterResult);
      
      SdrBase.CheckVLength(results, int.MaxValue);
      aWriter.WriteUInt((uint)(results.Count));
      foreach (SDRVarSvr_TransltBPResult e in results) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      masterResult = aReader.ReadInt();
      
      uint nr__results = aReader.ReadUInt();
      SdrBase.CheckLength(nr__results, int.MaxValue);
      results = new SDRVarSvr_TransltBPResult[nr__results];
      for (uint i=0; i<nr__results; i++) {
        ((SDRVarSvr_TransltBPResult[])results)[i] = new SDRVarSvr_TransltBPResult();
        ((SDRVarSvr_TransltBPResult[])results)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Request holding sessionId and a counted list of SDRVarSvr_NodeId.
  /// </summary>
  public class SDRVarSvr_NIds2BPs_Param : ISdrElem
  {
    public uint sessionId;
    public System.Collections.IList nodeIds;	// of SDRVarSvr_NodeId
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      
      SdrBase.CheckVLength(nodeIds, int.MaxValue);
      aWriter.WriteUInt((uint)(nodeIds.Count));
      foreach (SDRVarSvr_NodeId e in nodeIds) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      
      uint nr__nodeIds = aReader.ReadUInt();
      SdrBase.CheckLength(nr__nodeIds, int.MaxValue);
      nodeIds = new SDRVarSvr_NodeId[nr__nodeIds];
      for (uint i=0; i<nr__nodeIds; i++) {
        ((SDRVarSvr_NodeId[])nodeIds)[i] = new SDRVarSvr_NodeId();
        ((SDRVarSvr_NodeId[])nodeIds)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Reply holding masterResult and a counted list of SDRVarSvr_TransltNodeIdResult.
  /// </summary>
  public class SDRVarSvr_NIds2BPs_Ret : ISdrElem
  {
    public int masterResult;
    public System.Collections.IList results;	// of SDRVarSvr_TransltNodeIdResult
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(masterResult);
      
      SdrBase.CheckVLength(results, int.MaxValue);
      aWriter.WriteUInt((uint)(results.Count));
      foreach (SDRVarSvr_TransltNodeIdResult e in results) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      masterResult = aReader.ReadInt();
      
      uint nr__results = aReader.ReadUInt();
      SdrBase.CheckLength(nr__results, int.MaxValue);
      results = new SDRVarSvr_TransltNodeIdResult[nr__results];
      for (uint i=0; i<nr__results; i++) {
        ((SDRVarSvr_TransltNodeIdResult[])results)[i] = new SDRVarSvr_TransltNodeIdResult();
        ((SDRVarSvr_TransltNodeIdResult[])results)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Request with two separately counted lists, node ids first and attribute names second. Each
  /// list has its own prefix, so the reader recovers both lengths independently.
  /// </summary>
  public class SDRVarSvr_BrowseAttrs_Param : ISdrElem
  {
    public uint sessionId;
    public System.Collections.IList nodeIds;	// of SDRVarSvr_NodeId
    public System.Collections.IList attrNames;	// of string
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      
      SdrBase.CheckVLength(nodeIds, int.MaxValue);
      aWriter.WriteUInt((uint)(nodeIds.Count));
      foreach (SDRVarSvr_NodeId e in nodeIds) {
        e.Write(aWriter);
      }
      
      // The second list is written only after every node id has been written. Read follows the
      // same order.
      SdrBase.CheckVLength(attrNames, int.MaxValue);
      aWriter.WriteUInt((uint)(attrNames.Count));
      // The loop variable named i is a string element here, not an index. Each name is written
      // with width 64.
      foreach (string i in attrNames) {
        aWriter.WriteString(i, 64);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      
      uint nr__nodeIds = aReader.ReadUInt();
      SdrBase.CheckLength(nr__nodeIds, int.MaxValue);
      nodeIds = new SDRVarSvr_NodeId[nr__nodeIds];
      for (uint i=0; i<nr__nodeIds; i++) {
        ((SDRVarSvr_NodeId[])nodeIds)[i] = new SDRVarSvr_NodeId();
        ((SDRVarSvr_NodeId[])nodeIds)[i].Read(aReader);
      }
      
      // The name count is read only after all node ids have been consumed, then each name is read
      // with width 64 into a string[].
      uint nr__attrNames = aReader.ReadUInt();
      SdrBase.CheckLength(nr__attrNames, int.MaxValue);
      attrNames = new string[nr__attrNames];
      for (uint i=0; i<nr__attrNames; i++) {
        ((string[])attrNames)[i] = aReader.ReadString(64);
      }
    }
    
  }
  
  public class SDRVarSvr_BrowseAttrs_Ret : ISdrElem
  {
    public int masterResult;
    public System.Collections.IList results;	// of SDRVarSvr_BrowseAttrResult
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(masterResult);
      
      SdrBase.CheckVLength(results, int.MaxValue);
      aWriter.WriteUInt((uint)(results.Count));
      foreach (SDRVarSvr_BrowseAttrResult e in results) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      masterResult = aReader.ReadInt();
      
      uint nr__results = aReader.ReadUInt();
      SdrBase.CheckLength(nr__results, int.MaxValue);
      results = new SDRVarSvr_BrowseAttrResult[nr__results];
      for (uint i=0; i<nr__results; i++) {
        ((SDRVarSvr_BrowseAttrResult[])results)[i] = new SDRVarSvr_BrowseAttrResult();
        ((SDRVarSvr_BrowseAttrResult[])results)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Read request: sessionId, a counted list of SDRVarSvr_ValueId, then the uint maxAgeOfValue
  /// after the list.
  /// </summary>
  public class SDRVarSvr_ReadVals_Param : ISdrElem
  {
    public uint sessionId;
    public System.Collections.IList ids;	// of SDRVarSvr_ValueId
    public uint maxAgeOfValue;
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      
      SdrBase.CheckVLength(ids, int.MaxValue);
      aWriter.WriteUInt((uint)(ids.Count));
      foreach (SDRVarSvr_ValueId e in ids) {
        e.Write(aWriter);
      }
      // maxAgeOfValue is written after the list, so reading it first would misplace every field.
      aWriter.WriteUInt(maxAgeOfValue);
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      
      uint nr__ids = aReader.ReadUInt();
      SdrBase.CheckLength(nr__ids, int.MaxValue);
      ids = new SDRVarSvr_ValueId[nr__ids];
      for (uint i=0; i<nr__ids; i++) {
        ((SDRVarSvr_ValueId[])ids)[i] = new SDRVarSvr_ValueId();
        ((SDRVarSvr_ValueId[])ids)[i].Read(aReader);
      }
      maxAgeOfValue = aReader.ReadUInt();
    }
    
  }
  
  /// <summary>
  /// Reply holding masterResult and a counted list of SDRVarSvr_ValueRet.
  /// </summary>
  public class SDRVarSvr_ReadVals_Ret : ISdrElem
  {
    public int masterResult;
    public System.Collections.IList values;	// of SDRVarSvr_ValueRet
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(masterResult);
      
      SdrBase.CheckVLength(values, int.MaxValue);
      aWriter.WriteUInt((uint)(values.Count));
      foreach (SDRVarSvr_ValueRet e in values) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      masterResult = aReader.ReadInt();
      
      uint nr__values = aReader.ReadUInt();
      SdrBase.CheckLength(nr__values, int.MaxValue);
      values = new SDRVarSvr_ValueRet[nr__values];
      for (uint i=0; i<nr__values; i++) {
        ((SDRVarSvr_ValueRet[])values)[i] = new SDRVarSvr_ValueRet();
        ((SDRVarSvr_ValueRet[])values)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Write request: sessionId, then a counted list of SDRVarSvr_ValueId followed by a separately
  /// counted list of SDRVarSvr_DataValue.
  /// </summary>
  public class SDRVarSvr_WriteVals_Param : ISdrElem
  {
    public uint sessionId;
    public System.Collections.IList ids;	// of SDRVarSvr_ValueId
    public System.Collections.IList values;	// of SDRVarSvr_DataValue
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteUInt(sessionId);
      
      SdrBase.CheckVLength(ids, int.MaxValue);
      aWriter.WriteUInt((uint)(ids.Count));
      foreach (SDRVarSvr_ValueId e in ids) {
        e.Write(aWriter);
      }
      
      // The values list gets its own count prefix rather than reusing the ids count, so two ids
      // and three values are written as the count 2, two ids, the count 3 and three values.
      SdrBase.CheckVLength(values, int.MaxValue);
      aWriter.WriteUInt((uint)(values.Count));
      foreach (SDRVarSvr_DataValue i in values) {
        i.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      sessionId = aReader.ReadUInt();
      
      uint nr__ids = aReader.ReadUInt();
      SdrBase.CheckLength(nr__ids, int.MaxValue);
      ids = new SDRVarSvr_ValueId[nr__ids];
      for (uint i=0; i<nr__ids; i++) {
        ((SDRVarSvr_ValueId[])ids)[i] = new SDRVarSvr_ValueId();
        ((SDRVarSvr_ValueId[])ids)[i].Read(aReader);
      }
      
      // The values count is read fresh from the stream and is not taken from nr__ids.
      uint nr__values = aReader.ReadUInt();
      SdrBase.CheckLength(nr__values, int.MaxValue);
      values = new SDRVarSvr_DataValue[nr__values];
      for (uint i=0; i<nr__values; i++) {
        ((SDRVarSvr_DataValue[])values)[i] = new SDRVarSvr_DataValue();
        ((SDRVarSvr_DataValue[])values)[i].Read(aReader);
      }
    }
    
  }
  
  /// <summary>
  /// Reply holding masterResult and a counted list of SDRVarSvr_WriteResult. Each element is two
  /// ints.
  /// </summary>
  public class SDRVarSvr_WriteVals_Ret : ISdrElem
  {
    public int masterResult;
    public System.Collections.IList results;	// of SDRVarSvr_WriteResult
    
    public void Write(SdrWriter aWriter)
    {
      aWriter.WriteInt(masterResult);
      
      SdrBase.CheckVLength(results, int.MaxValue);
      aWriter.WriteUInt((uint)(results.Count));
      foreach (SDRVarSvr_WriteResult e in results) {
        e.Write(aWriter);
      }
    }
    
    public void Read(SdrReader aReader)
    {
      masterResult = aReader.ReadInt();
      
      uint nr__results = aReader.ReadUInt();
      SdrBase.CheckLength(nr__results, int.MaxValue);
      results = new SDRVarSvr_WriteResult[nr__results];
      for (uint i=0; i<nr__results; i++) {
        ((SDRVarSvr_WriteResult[])results)[i] = new SDRVarSvr_WriteResult();
        ((SDRVarSvr_WriteResult[])results)[i].Read(aReader);
      }
    }
    
  }
  
}
