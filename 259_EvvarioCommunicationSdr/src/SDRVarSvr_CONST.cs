using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;


namespace Evvario.Communication.Sdr
{
	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultInvalidContPnt constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultInvalidContPntClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultInvalidContPnt = 4;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultInvalidPath constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultInvalidPathClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultInvalidPath = 5;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultDamagedNodeId constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultDamagedNodeIdClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultDamagedNodeId = 6;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultInvalidValue constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultInvalidValueClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultInvalidValue = 7;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultInvalidOption constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultInvalidOptionClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultInvalidOption = 8;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultNoReadRights constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultNoReadRightsClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultNoReadRights = 50;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultNoWriteRights constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultNoWriteRightsClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultNoWriteRights = 51;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_ResultOutOfRange constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_ResultOutOfRangeClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_ResultOutOfRange = 52;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeOwner_LOC constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeOwner_LOCClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeOwner_LOC = 0;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeOwner_CAT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeOwner_CATClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeOwner_CAT = 1;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeOwner_SYS constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeOwner_SYSClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeOwner_SYS = 2;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeOwner_TT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeOwner_TTClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeOwner_TT = 3;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeOwner_IEC constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeOwner_IECClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeOwner_IEC = 4;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_QualityGood constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_QualityGoodClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_QualityGood = 0;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_QualityBad constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_QualityBadClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_QualityBad = 1;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_QualityUncertain constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_QualityUncertainClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_QualityUncertain = 2;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_NONE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_NONEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_NONE = 0;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_BOOL constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_BOOLClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_BOOL = 1;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SINT8 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SINT8Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SINT8 = 2;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SINT16 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SINT16Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SINT16 = 3;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SINT32 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SINT32Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SINT32 = 4;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SINT64 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SINT64Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SINT64 = 5;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_UINT8 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_UINT8Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_UINT8 = 6;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_UINT16 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_UINT16Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_UINT16 = 7;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_UINT32 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_UINT32Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_UINT32 = 8;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_UINT64 constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_UINT64Class
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_UINT64 = 9;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_REAL constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_REALClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_REAL = 10;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_LREAL constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_LREALClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_LREAL = 11;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_BYTE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_BYTEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_BYTE = 12;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_WORD constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_WORDClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_WORD = 13;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_DWORD constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_DWORDClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_DWORD = 14;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_LWORD constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_LWORDClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_LWORD = 15;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_DATE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_DATEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_DATE = 16;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_TIME constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_TIMEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_TIME = 17;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_TOD constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_TODClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_TOD = 18;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_DT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_DTClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_DT = 19;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_ENUM constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_ENUMClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_ENUM = 20;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SUBRANGE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SUBRANGEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SUBRANGE = 21;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_STRING constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_STRINGClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_STRING = 22;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_WSTRING constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_WSTRINGClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_WSTRING = 23;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_ARRAY constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_ARRAYClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_ARRAY = 24;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_STRUCT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_STRUCTClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_STRUCT = 25;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_USERDEF constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_USERDEFClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_USERDEF = 26;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_BITORBYTE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_BITORBYTEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_BITORBYTE = 27;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_POINTER constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_POINTERClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_POINTER = 28;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_VOID constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_VOIDClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_VOID = 29;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_REF constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_REFClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_REF = 30;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_BIT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_BITClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_BIT = 31;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_EVENT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_EVENTClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_EVENT = 32;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_RENAMED constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_RENAMEDClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_RENAMED = 33;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_OPENARRAY constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_OPENARRAYClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_OPENARRAY = 34;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_ALARM constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_ALARMClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_ALARM = 35;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_LBITORBYTE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_LBITORBYTEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_LBITORBYTE = 36;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_FU constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_FUClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_FU = 100;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_AB constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_ABClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_AB = 101;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_FB constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_FBClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_FB = 102;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_FOO constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_FOOClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_FOO = 103;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_SYSTEMPRJ constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_SYSTEMPRJClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_SYSTEMPRJ = 200;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_GLOBALPRJ constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_GLOBALPRJClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_GLOBALPRJ = 201;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_USERPRJ constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_USERPRJClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_USERPRJ = 202;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_PROG constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_PROGClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_PROG = 203;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_UNIT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_UNITClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_UNIT = 204;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_DIRECTORY constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_DIRECTORYClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_DIRECTORY = 990;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_VARIANT constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_VARIANTClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_VARIANT = 998;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_NodeType_OPAQUE constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_NodeType_OPAQUEClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_NodeType_OPAQUE = 999;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_NodeId constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_NodeIdClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_NodeId = 1;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_NodeOwner constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_NodeOwnerClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_NodeOwner = 2;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_BrowseName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_BrowseNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_BrowseName = 3;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_DisplayName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_DisplayNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_DisplayName = 4;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_Description constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_DescriptionClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_Description = 5;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_IsAbstract constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_IsAbstractClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_IsAbstract = 6;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_Symmetric constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_SymmetricClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_Symmetric = 7;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_InverseName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_InverseNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_InverseName = 8;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_ContainsNoLoops constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_ContainsNoLoopsClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_ContainsNoLoops = 9;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_EventNotifier constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_EventNotifierClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_EventNotifier = 10;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_Value constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_ValueClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_Value = 11;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_DataType constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_DataTypeClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_DataType = 12;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_ValueRank constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_ValueRankClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_ValueRank = 13;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_AccessLevel constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_AccessLevelClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_AccessLevel = 14;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_UserAccessLevel constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_UserAccessLevelClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_UserAccessLevel = 15;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_MinSamplInterval constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_MinSamplIntervalClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_MinSamplInterval = 16;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_Historizing constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_HistorizingClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_Historizing = 17;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_Executable constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_ExecutableClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_Executable = 18;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_UserExecutable constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_UserExecutableClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_UserExecutable = 19;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_WriteAccess constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_WriteAccessClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_WriteAccess = 20;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_UserWriteAccess constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_UserWriteAccessClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_UserWriteAccess = 21;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_LowerBound constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_LowerBoundClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_LowerBound = 500;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_UpperBound constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_UpperBoundClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_UpperBound = 501;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_TypeId constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_TypeIdClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_TypeId = 502;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_Attr_TypeName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_Attr_TypeNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_Attr_TypeName = 503;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_BrowseSel_Leaf constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_BrowseSel_LeafClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_BrowseSel_Leaf = 1;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_BrowseSel_Branch constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_BrowseSel_BranchClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_BrowseSel_Branch = 2;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_BrowseSel_Both constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_BrowseSel_BothClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_BrowseSel_Both = 3;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenAttrName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenAttrNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenAttrName = 64;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenNodePath constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenNodePathClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenNodePath = 256;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenNodeName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenNodeNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenNodeName = 64;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenTypeName constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenTypeNameClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenTypeName = 256;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenOptions constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenOptionsClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenOptions = 64;
	};



	/// <summary>
    /// Class providing access to the SDRVarSvr_MaxLenResCodeString constants value only.
    /// </summary>
    /// <remarks>C# const can currently not be taken over to other languages</remarks>
    public class cSDRVarSvr_MaxLenResCodeStringClass
    {
		/// <summary>
        /// Constant value
        /// </summary>
        public const int cSDRVarSvr_MaxLenResCodeString = 80;
	};



	/// <summary>
	///   class representing data type SDRVarSvr_TimeStamp
	/// </summary>
	public class SDRVarSvr_TimeStamp : ISdrElem
	{

  
		/// <summary>
		///   elements of SDRVarSvr_TimeStamp
		/// </summary>
    
        /// <summary>time since 1970-01-01 in seconds</summary>
		public int sec;
    
        /// <summary>micro seconds</summary>
		public uint usec;


		  
		/// <summary>
		///   serialize an instance of SDRVarSvr_TimeStamp
		/// </summary>
		/// <param name="aWriter">target serialization stream</param>
		public void Write(SdrWriter aWriter)
		{
			// The wire order is sec then usec; Read follows the same order.
			aWriter.WriteInt(this.sec);
			aWriter.WriteUInt(this.usec);
		}
		
		  
		/// <summary>
		///   deserialize an instance of SDRVarSvr_TimeStamp
		/// </summary>
		/// <param name="aReader">source stream</param>
		public void Read(SdrReader aReader)
		{
			// The values are stored exactly as received, and usec is not checked against any range
			// here.
			this.sec = aReader.ReadInt();
			this.usec = aReader.ReadUInt();
		}
		
	};




	/// <summary>
	///   class representing data type SDRVarSvr_Internal
	/// </summary>
	public class SDRVarSvr_Internal : ISdrElem
	{

  
		/// <summary>
		///   elements of SDRVarSvr_Internal
		/// </summary>
    
        /// <summary>for SDR internal purposes</summary>
		public uint reserved1;
    
        /// <summary>for SDR internal purposes</summary>
		public uint reserved2;


		  
		/// <summary>
		///   serialize an instance of SDRVarSvr_Internal
		/// </summary>
		/// <param name="aWriter">target serialization stream</param>
		public void Write(SdrWriter aWriter)
		{
			// The two reserved words are sent through unchanged, in field order.
			aWriter.WriteUInt(this.reserved1);
			aWriter.WriteUInt(this.reserved2);
		}
		
		  
		/// <summary>
		///   deserialize an instance of SDRVarSvr_Internal
		/// </summary>
		/// <param name="aReader">source stream</param>
		public void Read(SdrReader aReader)
		{
			// The words are read back in the same order they are written.
			this.reserved1 = aReader.ReadUInt();
			this.reserved2 = aReader.ReadUInt();
		}
		
	};




	/// <summary>
	///   class representing data type SDRVarSvr_NodeId
	/// </summary>
	public class SDRVarSvr_NodeId : ISdrElem
	{

  
		/// <summary>
		///   elements of SDRVarSvr_NodeId
		/// </summary>
    
        /// <summary>node id checksum</summary>
		public uint checksum;
    
        /// <summary>target node owner</summary>
		public uint nodeOwner;
    
        /// <summary>target node type</summary>
		public uint nodeType;
    
        /// <summary>implementation specific data</summary>
		public IList handleData;

        /// <summary>
        ///   maximum element count of handleData
        /// </summary>
		public const int cMaxLen_handleData = 128;

		  
		/// <summary>
		///   serialize an instance of SDRVarSvr_NodeId
		/// </summary>
		/// <param name="aWriter">target serialization stream</param>
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(this.checksum);
			aWriter.WriteUInt(this.nodeOwner);
			aWriter.WriteUInt(this.nodeType);

            // The length check runs before the count goes onto the stream, so a list longer than
            // 128 fails before any of handleData is written.
            SdrBase.CheckVLength(this.handleData, cMaxLen_handleData);
			// The element count goes on the stream first, followed by one byte for each element.
			aWriter.WriteUInt((uint)this.handleData.Count);
			foreach (object anelem_86 in this.handleData)
				{
					// Each element must be a boxed byte; any other element type throws
					// InvalidCastException partway through the write, after the count has already
					// been written.
					aWriter.WriteUByte((byte)anelem_86);
				}
		}
		
		  
		/// <summary>
		///   deserialize an instance of SDRVarSvr_NodeId
		/// </summary>
		/// <param name="aReader">source stream</param>
		public void Read(SdrReader aReader)
		{
			// The fields are read in the same order Write emits them: checksum, nodeOwner,
			// nodeType, then the handle bytes.
			this.checksum = aReader.ReadUInt();
			this.nodeOwner = aReader.ReadUInt();
			this.nodeType = aReader.ReadUInt();
			// The count comes from the stream and must be checked against the 128 limit before the
			// buffer is allocated, so a bad count cannot force a large allocation.
			uint handleDataCount = aReader.ReadUInt();
			SdrBase.CheckLength(handleDataCount, cMaxLen_handleData);
            // handleData is replaced by a byte array, so after Read it has a fixed size and later
            // Add calls through IList throw.
            this.handleData = new byte[handleDataCount];
            for(int i=0; i<handleDataCount; i++)
            {
				this.handleData[i] = aReader.ReadUByte();
			}
			
		}
	};




	/// <summary>    
    ///   adressable data type SDRVarSvr_DataValue with UnionKind
    /// </summary>
    /// <remarks>
    ///   the value of member UnionKind acts as  
    ///   union discriminant
    /// </remarks>
    public class SDRVarSvr_DataValue : ISdrElem
    {
        // private only
        private uint nodeType; // <- UnionKind 
        /// <summary>
        /// Holds the union element; its runtime type must match nodeType (for example a boxed sbyte
        /// for 2 and a byte[] for 999), or Write throws InvalidCastException on the unboxing cast.
        /// </summary>
        private object __mElem;

        // public marshalling methods only
        /// <summary>
		///   serialize an instance of SDRVarSvr_DataValue
		/// </summary>
		/// <param name="aWriter">target serialization stream</param>
		public void Write(SdrWriter aWriter)
		{
			// The discriminant goes on the stream before the element, because Read needs it to
			// decide how many bytes follow and of which type.
			aWriter.WriteUInt(nodeType);
            switch (nodeType)
            {
                // Kinds 0 and 990 are both written as an SDRVarSvr_Internal, which is two uints.
                case 0:
				    ((SDRVarSvr_Internal)__mElem).Write(aWriter);
                    break;
                case 1:
				    aWriter.WriteBool((bool)__mElem);
                    break;
                case 2:
				    aWriter.WriteByte((sbyte)__mElem);
                    break;
                case 3:
				    aWriter.WriteShort((short)__mElem);
                    break;
                case 4:
				    aWriter.WriteInt((int)__mElem);
                    break;
                case 5:
				    aWriter.WriteLong((long)__mElem);
                    break;
                case 6:
				    aWriter.WriteUByte((byte)__mElem);
                    break;
                case 7:
				    aWriter.WriteUShort((ushort)__mElem);
                    break;
                case 8:
				    aWriter.WriteUInt((uint)__mElem);
                    break;
                case 9:
				    aWriter.WriteULong((ulong)__mElem);
                    break;
                // Kinds 12 to 15 use the same wire encodings as 6 to 9 and differ only in the
                // discriminant written before them.
                case 12:
				    aWriter.WriteUByte((byte)__mElem);
                    break;
                case 13:
				    aWriter.WriteUShort((ushort)__mElem);
                    break;
                case 14:
				    aWriter.WriteUInt((uint)__mElem);
                    break;
                case 15:
				    aWriter.WriteULong((ulong)__mElem);
                    break;
                case 10:
				    aWriter.WriteFloat((float)__mElem);
                    break;
                case 11:
				    aWriter.WriteDouble((double)__mElem);
                    break;
                // Kinds 16 to 19 all use the sec/usec layout of SDRVarSvr_TimeStamp.
                case 16:
				    ((SDRVarSvr_TimeStamp)__mElem).Write(aWriter);
                    break;
                case 17:
				    ((SDRVarSvr_TimeStamp)__mElem).Write(aWriter);
                    break;
                case 18:
				    ((SDRVarSvr_TimeStamp)__mElem).Write(aWriter);
                    break;
                case 19:
				    ((SDRVarSvr_TimeStamp)__mElem).Write(aWriter);
                    break;
                // Kind 20 is written as an int, the same wire encoding as kind 4.
                case 20:
				    aWriter.WriteInt((int)__mElem);
                    break;
                case 22:
				    aWriter.WriteString((string)__mElem);
                    break;
                case 990:
				    ((SDRVarSvr_Internal)__mElem).Write(aWriter);
                    break;
                case 999:
				    // Kind 999 is written as a variable-length opaque with no size bound other
				    // than int.MaxValue.
				    aWriter.WriteVLenOpaque((byte[])__mElem, int.MaxValue);
                    break;
                // An unsupported kind throws before any element bytes are written, but the
                // discriminant has already gone onto the stream, so the writer is left holding a
                // partial value.
                default:
                    // Reaching this branch also means the setter was never used, since the setter
                    // only accepts kinds that have a case here.
                    throw new ProtocolViolationException();
            }
        }
		
		  
		/// <summary>
		///   deserialize an instance of SDRVarSvr_DataValue
		/// </summary>
		/// <param name="aReader">source stream</param>
		public void Read(SdrReader aReader)
        {
            // The discriminant is read first, and it is stored even if the switch below throws, so
            // after a failure UnionKind can name a kind whose element was never read.
            this.nodeType = aReader.ReadUInt();
            switch (this.nodeType)
            {
                // Each reference-type case creates a fresh instance, so a value read in earlier is
                // never filled in again.
                case 0:
                    __mElem = new SDRVarSvr_Internal();
				    ((SDRVarSvr_Internal)__mElem).Read(aReader);
                break;
                case 1:
                    __mElem = aReader.ReadBool();
                break;
                case 2:
                    __mElem = aReader.ReadByte();
                break;
                case 3:
                    __mElem = aReader.ReadShort();
                break;
                case 4:
                    __mElem = aReader.ReadInt();
                break;
                case 5:
                    __mElem = aReader.ReadLong();
                break;
                case 6:
                    __mElem = aReader.ReadUByte();
                break;
                case 7:
                    __mElem = aReader.ReadUShort();
                break;
                case 8:
                    __mElem = aReader.ReadUInt();
                break;
                case 9:
                    __mElem = aReader.ReadULong();
                break;
                // Kinds 12 to 15 are read with the same encodings as 6 to 9; the case order here
                // and in Write has to stay matched kind by kind.
                case 12:
                    __mElem = aReader.ReadUByte();
                break;
                case 13:
                    __mElem = aReader.ReadUShort();
                break;
                case 14:
                    __mElem = aReader.ReadUInt();
                break;
                case 15:
                    __mElem = aReader.ReadULong();
                break;
                case 10:
                    __mElem = aReader.ReadFloat();
                break;
                case 11:
                    __mElem = aReader.ReadDouble();
                break;
                case 16:
                    __mElem = new SDRVarSvr_TimeStamp();
				    ((SDRVarSvr_TimeStamp)__mElem).Read(aReader);
                break;
                case 17:
                    __mElem = new SDRVarSvr_TimeStamp();
				    ((SDRVarSvr_TimeStamp)__mElem).Read(aReader);
                break;
                case 18:
                    __mElem = new SDRVarSvr_TimeStamp();
				    ((SDRVarSvr_TimeStamp)__mElem).Read(aReader);
                break;
                case 19:
                    __mElem = new SDRVarSvr_TimeStamp();
				    ((SDRVarSvr_TimeStamp)__mElem).Read(aReader);
                break;
                case 20:
                    __mElem = aReader.ReadInt();
                break;
                case 22:
                    __mElem = aReader.ReadString();
                break;
                case 990:
                    __mElem = new SDRVarSvr_Internal();
				    ((SDRVarSvr_Internal)__mElem).Read(aReader);
                break;
                case 999:
                    // Kind 999 accepts an opaque of any length up to int.MaxValue, which is the
                    // same bound Write uses.
                    __mElem = aReader.ReadVLenOpaque(int.MaxValue);
                break;
                // An unknown discriminant from the peer stops decoding, because the length of the
                // element that follows cannot be known.
                default:
                    throw new ProtocolViolationException();
            }
		}

        // public accessor methods only
        /// <summary>Sets and returns element of union</summary>
        /// <remarks>Element value is set by explicit union discriminant 'anodeType'. 
        /// Thus you can not change discriminant by changing element
        /// value.</remarks>    
        public object this[uint anodeType]
        {
            get
            {
                // The getter unboxes with the requested discriminant, not the stored one, so
                // asking with a kind that does not match UnionKind throws InvalidCastException
                // even when the kind is valid.
                switch (anodeType)
                {
                    // Kinds 0 and 990 both carry the two reserved words of SDRVarSvr_Internal.
                    case 0: return ((SDRVarSvr_Internal) __mElem);
                    case 1: return ((bool) __mElem);
                    case 2: return ((sbyte) __mElem);
                    case 3: return ((short) __mElem);
                    case 4: return ((int) __mElem);
                    case 5: return ((long) __mElem);
                    case 6: return ((byte) __mElem);
                    case 7: return ((ushort) __mElem);
                    case 8: return ((uint) __mElem);
                    case 9: return ((ulong) __mElem);
                    // Kinds 12 to 15 share their CLR types with 6 to 9, so only the discriminant
                    // tells these values apart.
                    case 12: return ((byte) __mElem);
                    case 13: return ((ushort) __mElem);
                    case 14: return ((uint) __mElem);
                    case 15: return ((ulong) __mElem);
                    case 10: return ((float) __mElem);
                    case 11: return ((double) __mElem);
                    // Kinds 16 to 19 all carry an SDRVarSvr_TimeStamp.
                    case 16: return ((SDRVarSvr_TimeStamp) __mElem);
                    case 17: return ((SDRVarSvr_TimeStamp) __mElem);
                    case 18: return ((SDRVarSvr_TimeStamp) __mElem);
                    case 19: return ((SDRVarSvr_TimeStamp) __mElem);
                    // Kind 20 carries its value as an int, the same CLR type as kind 4.
                    case 20: return ((int) __mElem);
                    case 22: return ((string) __mElem);
                    case 990: return ((SDRVarSvr_Internal) __mElem);
                    case 999: return ((byte[]) __mElem);
                    default:
                        // The supported kinds are 0 to 20, 22, 990 and 999; 21, 23 to 989 and the
                        // remaining values have no element type here.
                        throw new ArgumentOutOfRangeException("anodeType");
                }
            }
            // The element is assigned before nodeType is updated, so a failed cast or an unknown
            // discriminant throws and leaves both the old element and the old discriminant in
            // place.
            set
            {
                switch (anodeType)
                {
                    // Unboxing requires the exact boxed type, so passing a boxed int for kind 3
                    // throws instead of converting.
                    case 0:
                        __mElem = (SDRVarSvr_Internal) value;
                        break;
                    case 1:
                        __mElem = (bool) value;
                        break;
                    case 2:
                        __mElem = (sbyte) value;
                        break;
                    case 3:
                        __mElem = (short) value;
                        break;
                    case 4:
                        __mElem = (int) value;
                        break;
                    case 5:
                        __mElem = (long) value;
                        break;
                    case 6:
                        __mElem = (byte) value;
                        break;
                    case 7:
                        __mElem = (ushort) value;
                        break;
                    case 8:
                        __mElem = (uint) value;
                        break;
                    case 9:
                        __mElem = (ulong) value;
                        break;
                    case 12:
                        __mElem = (byte) value;
                        break;
                    case 13:
                        __mElem = (ushort) value;
                        break;
                    case 14:
                        __mElem = (uint) value;
                        break;
                    case 15:
                        __mElem = (ulong) value;
                        break;
                    case 10:
                        __mElem = (float) value;
                        break;
                    case 11:
                        __mElem = (double) value;
                        break;
                    case 16:
                        __mElem = (SDRVarSvr_TimeStamp) value;
                        break;
                    case 17:
                        __mElem = (SDRVarSvr_TimeStamp) value;
                        break;
                    case 18:
                        __mElem = (SDRVarSvr_TimeStamp) value;
                        break;
                    case 19:
                        __mElem = (SDRVarSvr_TimeStamp) value;
                        break;
                    case 20:
                        __mElem = (int) value;
                        break;
                    case 22:
                        __mElem = (string) value;
                        break;
                    case 990:
                        __mElem = (SDRVarSvr_Internal) value;
                        break;
                    case 999:
                        __mElem = (byte[]) value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("anodeType");
                }
                // The discriminant changes only when the element was stored, which keeps UnionKind
                // consistent with the stored value.
                nodeType = anodeType;
            }
        }

        /// <summary>union discriminant</summary>
        public uint UnionKind
        {
            // There is no setter: the discriminant only changes through the indexer setter or
            // through Read.
            get { return nodeType; }
        }
    };




	/// <summary>
	///   class representing data type SDRVarSvr_ValueId
	/// </summary>
	public class SDRVarSvr_ValueId : ISdrElem
	{

  
		/// <summary>
		///   elements of SDRVarSvr_ValueId
		/// </summary>
    
        /// <summary>node id to read from/write to</summary>
		public SDRVarSvr_NodeId nodeId;
    
        /// <summary>idenfifies attribute</summary>
		public int attrId;
    
        /// <summary>attribute access flags 1</summary>
		public uint flags1;
    
        /// <summary>attribute access flags 2</summary>
		public uint flags2;


		  
		/// <summary>
		///   serialize an instance of SDRVarSvr_ValueId
		/// </summary>
		/// <param name="aWriter">target serialization stream</param>
		public void Write(SdrWriter aWriter)
		{
			// nodeId must be set before Write, and it is serialized in full ahead of attrId,
			// matching the order Read uses.
			this.nodeId.Write(aWriter);
			aWriter.WriteInt(this.attrId);
			aWriter.WriteUInt(this.flags1);
			aWriter.WriteUInt(this.flags2);
		}
		
		  
		/// <summary>
		///   deserialize an instance of SDRVarSvr_ValueId
		/// </summary>
		/// <param name="aReader">source stream</param>
		public void Read(SdrReader aReader)
		{
			// Read always allocates a new SDRVarSvr_NodeId, so any caller still holding the
			// previous nodeId keeps its old contents.
			this.nodeId = new SDRVarSvr_NodeId();
			this.nodeId.Read(aReader);
			// attrId is sent as a signed int, while the flags that follow are unsigned.
			this.attrId = aReader.ReadInt();
			this.flags1 = aReader.ReadUInt();
			this.flags2 = aReader.ReadUInt();
		}
		
	};
}
