/// <summary>
/// Representation of C++ structure tSDRSvBrowseNodes_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvBrowseNodes_1    
    /// </summary>
    public class SDRSvBrowseNodes_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 parentNode;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 lastNode;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSvBrowseType
            /// </summary>
            public SDRSvBrowseType browseType;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The parent id is written first and the last id second. Swapping them would swap
			// their meaning on the peer.
			parentNode.Write(aWriter);
			// Both ids must be non-null. Each carries its own offset count.
			lastNode.Write(aWriter);
            // The browse type is written last. Read takes it last.
            aWriter.WriteEnum(browseType);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// Ids are read in the same parent-then-last order as Write.
			parentNode = new SDRSovId_1();
			parentNode.Read(aReader);
			lastNode = new SDRSovId_1();
			lastNode.Read(aReader);
            // The enum comes after both variable-length ids, so it can only be reached after
            // parsing them.
            browseType = (SDRSvBrowseType) aReader.ReadEnum(typeof(SDRSvBrowseType));
            }
            
    }
}
