using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodePaths_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodePaths_1    
    /// </summary>
    public class SDRSvNodePaths_1 : ISdrElem {

            /// <summary>
            /// At most 3 paths per list.
            /// </summary>
            public const Int32 cMaxLen_path = cSDRMaxSvNodePathsClass.cSDRMaxSvNodePaths;

            /// <summary>
            /// Representation of C++ public member of type tSDRString(256)[cSDRMaxSvNodePaths]
            /// </summary>
            public IList path;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Rejects more than 3 paths before writing.
			SdrBase.CheckVLength(path, cMaxLen_path);
			// The count is followed by each path written with the 256 limit.
			aWriter.WriteUInt((UInt32) path.Count);	
			foreach (string mpath in path) 
			{
            // Each path is bounded individually by the path limit.
            aWriter.WriteString(mpath, cSDRMaxSvPathClass.cSDRMaxSvPath);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count is read first, then bounded.
			UInt32 length = aReader.ReadUInt();
			// A length above 3 is rejected. A length of 0 gives an empty array.
			SdrBase.CheckLength(length, cMaxLen_path);
			// Allocates exactly the checked number of paths.
			path = new string[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((string[])path)[i] = aReader.ReadString(cSDRMaxSvPathClass.cSDRMaxSvPath);
			}
            }
            
    }
}
