using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSetBasicNodeValues_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSetBasicNodeValues_1    
    /// </summary>
    public class SDRSetBasicNodeValues_1 : ISdrElem {

            /// <summary>
            /// At most 13 variables per write request.
            /// </summary>
            public const Int32 cMaxLen_vars = cSDRMaxIecBasicVarsClass.cSDRMaxIecBasicVars;

            /// <summary>
            /// Representation of C++ public member of type tSDRIecBasicVar_1[cSDRMaxIecBasicVars]
            /// </summary>
            public IList vars;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSLInt
            /// </summary>
            public Int32 loginID;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRBool
            /// </summary>
            public Boolean doPlaus;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Rejects more than 13 variables before anything is written.
			SdrBase.CheckVLength(vars, cMaxLen_vars);
			// The count precedes the variables. The login id and flag follow the whole list.
			aWriter.WriteUInt((UInt32) vars.Count);	
			foreach (SDRIecBasicVar_1 mvars in vars) 
			{
				mvars.Write(aWriter);
			}
            // Written after all variables. Read can only reach it after parsing each one.
            aWriter.WriteInt(loginID);
            aWriter.WriteBool(doPlaus);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count is read first and bounded.
			UInt32 length = aReader.ReadUInt();
			// A length above 13 is rejected. A length of 0 still reads the trailing fields.
			SdrBase.CheckLength(length, cMaxLen_vars);
			// Allocates exactly the checked number of variables.
			vars = new SDRIecBasicVar_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRIecBasicVar_1[])vars)[i] = new SDRIecBasicVar_1();
				((SDRIecBasicVar_1[])vars)[i].Read(aReader);
			}
			// The trailing fields are read only after every variable, matching Write.
			loginID = aReader.ReadInt();
			doPlaus = aReader.ReadBool();
			}
            
    }
}
