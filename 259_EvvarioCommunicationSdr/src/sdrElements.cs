namespace Evvario.Communication.Sdr {
	using System;
	using System.Collections;


	/// <summary>
	///    Constant definition for maximum catalog String length.
	/// </summary>
	public class cSDRCatStrLenClass {
		/// <summary>
		/// Constant definition.
		/// </summary>
		public const int cSDRCatStrLen = 320;
	} // cSDRCatStrLenClass

	/// <summary>
	///    Constant definition for maximum catalog data length.
	/// </summary>
	public class cSDRCatMaxDataLenClass {
		/// <summary>
		/// Constant definition.
		/// </summary>
		public const int cSDRCatMaxDataLen = 65536;
	} // cSDRCatMaxDataLenClass

	/// <summary>
	///    Constant definition for maximum IO device generation String length.
	/// </summary>
	public class cSDRCatIoDevGenStrLenClass {
		/// <summary>
		/// Constant definition.
		/// </summary>
		public const int cSDRCatIoDevGenStrLen = 60;
	} // cSDRCatIoDevGenStrLenClass

	/// <summary>
	///    Constant definition for maximum IO device State data String length.
	/// </summary>
	public class cSDRCatIoStateDataStrLenClass {
		/// <summary>
		/// Constant definition.
		/// </summary>
		public const int cSDRCatIoStateDataStrLen = 32;
	} // cSDRCatIoStateDataStrLenClass

	/// <summary>
	///    Constant definition for maximum catalog filter types.
	/// </summary>
	public class cSDRCatMaxFilterTypesClass {
		/// <summary>
		/// Constant definition.
		/// </summary>
		public const int cSDRCatMaxFilterTypes = 128;
	} // cSDRCatMaxFilterTypesClass

	/// <summary>File Data type SDRCatPosParam.</summary>
	public class SDRCatPosParam : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// A single signed int; Read uses the same width.
			aWriter.WriteInt( pos );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
		} // Read
	} // SDRCatPosParam

	/// <summary>File Data type SDRCatPosItorParam.</summary>
	public class SDRCatPosItorParam : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable parentNode of type sInt.</summary>
		public int parentNode;
		/// <summary>Variable lastChildNode of type sInt.</summary>
		public int lastChildNode;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( parentNode );
			aWriter.WriteInt( lastChildNode );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			parentNode = aReader.ReadInt();
			lastChildNode = aReader.ReadInt();
		} // Read
	} // SDRCatPosItorParam

	/// <summary>File Data type SDRCatPosReadParam.</summary>
	public class SDRCatPosReadParam : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable variant of type sInt.</summary>
		public int variant;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			aWriter.WriteInt( variant );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			variant = aReader.ReadInt();
		} // Read
	} // SDRCatPosReadParam

	/// <summary>File Data type SDRCatPosReadParams.</summary>
	public class SDRCatPosReadParams : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable param of type SDRCatPosReadParam.</summary>
		public IList param = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// The element count goes on the wire before the elements, so the reader can allocate
			// and loop. The check guards the uint cast and the foreach below.
			SdrBase.CheckVLength( param, int.MaxValue );
			aWriter.WriteUInt( (uint)param.Count );
			foreach (SDRCatPosReadParam currVal in param) {
				currVal.Write( aWriter );
			}
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			uint length = aReader.ReadUInt();
			// The length is checked before the loop, so a count read from the wire above
			// int.MaxValue is rejected before anything is built from it.
			SdrBase.CheckLength( length, int.MaxValue );
			ArrayList read = new ArrayList();
			for ( uint i = 0; i < length; i++ ) {
				SDRCatPosReadParam currVal = new SDRCatPosReadParam();
				currVal.Read(aReader);
				read.Add( currVal );
			}
			// After a read, param always holds a SDRCatPosReadParam array, even if the caller set
			// another IList type before.
			param = (SDRCatPosReadParam[])read.ToArray( typeof( SDRCatPosReadParam ) );
		} // Read
	} // SDRCatPosReadParams

	/// <summary>File Data type SDRCatPrintNodeParam_1.</summary>
	public class SDRCatPrintNodeParam_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable maxStrLen of type uInt.</summary>
		public uint maxStrLen;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			aWriter.WriteUInt( maxStrLen );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			maxStrLen = aReader.ReadUInt();
		} // Read
	} // SDRCatPrintNodeParam_1

	/// <summary>File Data type SDRCatStringLRet_1.</summary>
	public class SDRCatStringLRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable sizeRequired of type uInt.</summary>
		public uint sizeRequired;
		/// <summary>Variable strLenTooSmall of type bool.</summary>
		public bool strLenTooSmall;
		/// <summary>Variable lString of type SDRCatStrLen_1.</summary>
		public string lString;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// Field order is the wire layout, and Read must take the fields in exactly this order.
			aWriter.WriteEnum( result );
			aWriter.WriteUInt( sizeRequired );
			aWriter.WriteBool( strLenTooSmall );
			// This string is written without a length limit, unlike the names above; sizeRequired
			// and strLenTooSmall come first so a reader sees them before the text.
			aWriter.WriteString( lString );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			sizeRequired = aReader.ReadUInt();
			strLenTooSmall = aReader.ReadBool();
			lString = aReader.ReadString();
		} // Read
	} // SDRCatStringLRet_1

	/// <summary>File Data type SDRCatPosRet_1.</summary>
	public class SDRCatPosRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			aWriter.WriteInt( pos );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			pos = aReader.ReadInt();
		} // Read
	} // SDRCatPosRet_1

	/// <summary>File Data type SDRCatSeekNameParam_1.</summary>
	public class SDRCatSeekNameParam_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable name of type SDRCatStrLen_1.</summary>
		public string name;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// The name is limited to 320 characters, the same value as cSDRCatStrLen; the reader
			// passes the same limit, and the two must change together.
			aWriter.WriteString( name, 320 );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			// Must match the limit used in Write, or the peers disagree on the layout.
			name = aReader.ReadString( 320 );
		} // Read
	} // SDRCatSeekNameParam_1

	/// <summary>File Data type SDRCatSeekDirParam_1.</summary>
	public class SDRCatSeekDirParam_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable dir of type SDRCatDir.</summary>
		public SDRCatDir dir;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			aWriter.WriteEnum( dir );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			dir = (SDRCatDir)aReader.ReadEnum( typeof( SDRCatDir ) );
		} // Read
	} // SDRCatSeekDirParam_1

	/// <summary>File Data type SDRCatInfo_1.</summary>
	public class SDRCatInfo_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable name of type SDRCatStrLen_1.</summary>
		public string name;
		/// <summary>Variable size of type sInt.</summary>
		public int size;
		/// <summary>Variable type of type sInt.</summary>
		public int type;
		/// <summary>Variable pos of type sInt.</summary>
		public int pos;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// name comes first and its limit of 320 must match Read; size, type and pos follow in
			// this fixed order.
			aWriter.WriteString( name, 320 );
			aWriter.WriteInt( size );
			aWriter.WriteInt( type );
			aWriter.WriteInt( pos );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			name = aReader.ReadString( 320 );
			size = aReader.ReadInt();
			type = aReader.ReadInt();
			pos = aReader.ReadInt();
		} // Read
	} // SDRCatInfo_1

	/// <summary>File Data type SDRCatInfoRet_1.</summary>
	public class SDRCatInfoRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable info of type SDRCatInfo_1.</summary>
		public SDRCatInfo_1 info;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			// info must be set before writing; Read always creates a new SDRCatInfo_1.
			info.Write( aWriter );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			info = new SDRCatInfo_1();
			info.Read( aReader );
		} // Read
	} // SDRCatInfoRet_1

	/// <summary>File Data type SDRCatNodeNameRet_1.</summary>
	public class SDRCatNodeNameRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable name of type SDRCatStrLen_1.</summary>
		public string name;
		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// In this reply the name comes before the result, the reverse of the other replies;
			// Read keeps the same order.
			aWriter.WriteString( name, 320 );
			aWriter.WriteEnum( result );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			name = aReader.ReadString( 320 );
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
		} // Read
	} // SDRCatNodeNameRet_1

	/// <summary>File Data type SDRCatInfosRet_1.</summary>
	public class SDRCatInfosRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array infos
		/// </summary>
		public const int cMaxLen_infos = 3;

		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable infos of type SDRCatInfo_1.</summary>
		public IList infos = null;
		/// <summary>Variable moreAvail of type bool.</summary>
		public bool moreAvail;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			// At most cMaxLen_infos (3) entries are allowed per reply; moreAvail, written after
			// the list, tells whether further entries remain beyond this batch.
			SdrBase.CheckVLength( infos, cMaxLen_infos );
			aWriter.WriteUInt( (uint)infos.Count );
			foreach (SDRCatInfo_1 currVal in infos) {
				currVal.Write( aWriter );
			}
			aWriter.WriteBool( moreAvail );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			uint length = aReader.ReadUInt();
			// The same limit of 3 is enforced on read, so a count of 4 or more from the wire is
			// rejected before the array is allocated.
			SdrBase.CheckLength( length, cMaxLen_infos );
			// The array is sized from the checked count, so this allocation is at most 3 elements.
			infos = (SDRCatInfo_1[])Array.CreateInstance(typeof( SDRCatInfo_1 ), length);
			for ( uint i = 0; i < length; i++ ) {
				((SDRCatInfo_1[])infos)[i] = new SDRCatInfo_1();
				((SDRCatInfo_1[])infos)[i].Read(aReader);
			}
			// moreAvail comes after the list on the wire, so it can only be read once all
			// announced entries are consumed.
			moreAvail = aReader.ReadBool();
		} // Read
	} // SDRCatInfosRet_1

	/// <summary>File Data type SDRCatAllInfosRet_1.</summary>
	public class SDRCatAllInfosRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable masterResult of type SDRCatResult.</summary>
		public SDRCatResult masterResult;
		/// <summary>Variable infos of type SDRCatInfo_1.</summary>
		public IList infos = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( masterResult );
			// Unlike SDRCatInfosRet_1, this reply has no small cap and no moreAvail flag; the
			// whole list is sent at once.
			SdrBase.CheckVLength( infos, int.MaxValue );
			aWriter.WriteUInt( (uint)infos.Count );
			foreach (SDRCatInfo_1 currVal in infos) {
				currVal.Write( aWriter );
			}
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			masterResult = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			uint length = aReader.ReadUInt();
			SdrBase.CheckLength( length, int.MaxValue );
			ArrayList read = new ArrayList();
			for ( uint i = 0; i < length; i++ ) {
				SDRCatInfo_1 currVal = new SDRCatInfo_1();
				currVal.Read(aReader);
				read.Add( currVal );
			}
			// After a read, infos always holds a SDRCatInfo_1 array.
			infos = (SDRCatInfo_1[])read.ToArray( typeof( SDRCatInfo_1 ) );
		} // Read
	} // SDRCatAllInfosRet_1

	/// <summary>File Data type SDRCatIntRet_1.</summary>
	public class SDRCatIntRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable value of type sInt.</summary>
		public int value;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			aWriter.WriteInt( value );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			value = aReader.ReadInt();
		} // Read
	} // SDRCatIntRet_1

	/// <summary>File Data type SDRCatRawValue_1.</summary>
	public class SDRCatRawValue_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array value
		/// </summary>
		public const int cMaxLen_value = 1000;

		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable value of type opaque.</summary>
		public byte[] value = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			// The byte array is variable length, capped at cMaxLen_value (1000); the long variant
			// uses 65536, the same value as cSDRCatMaxDataLen.
			aWriter.WriteVLenOpaque( value , cMaxLen_value );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			// Read applies the same 1000 byte cap as Write.
			value = aReader.ReadVLenOpaque( cMaxLen_value );
		} // Read
	} // SDRCatRawValue_1

	/// <summary>File Data type SDRCatLongRawValue_1.</summary>
	public class SDRCatLongRawValue_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array value
		/// </summary>
		public const int cMaxLen_value = 65536;

		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable value of type opaque.</summary>
		public byte[] value = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			// Same layout as SDRCatRawValue_1, but with a 65536 byte cap.
			aWriter.WriteVLenOpaque( value , cMaxLen_value );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			value = aReader.ReadVLenOpaque( cMaxLen_value );
		} // Read
	} // SDRCatLongRawValue_1

	/// <summary>File Data type SDRCatRawValueRet_1.</summary>
	public class SDRCatRawValueRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array value
		/// </summary>
		public const int cMaxLen_value = 1000;

		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable value of type opaque.</summary>
		public byte[] value = null;
		/// <summary>Variable moreAvail of type bool.</summary>
		public bool moreAvail;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			// Variable length bytes, capped at 1000, with moreAvail after them telling whether
			// further data remains.
			aWriter.WriteVLenOpaque( value , cMaxLen_value );
			aWriter.WriteBool( moreAvail );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			value = aReader.ReadVLenOpaque( cMaxLen_value );
			moreAvail = aReader.ReadBool();
		} // Read
	} // SDRCatRawValueRet_1

	/// <summary>File Data type SDRCatLongRawValueRet_1.</summary>
	public class SDRCatLongRawValueRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array value
		/// </summary>
		public const int cMaxLen_value = 65536;

		/// <summary>Variable result of type SDRCatResult.</summary>
		public SDRCatResult result;
		/// <summary>Variable value of type opaque.</summary>
		public byte[] value = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( result );
			// The long reply has a 65536 byte cap and no moreAvail flag.
			aWriter.WriteVLenOpaque( value , cMaxLen_value );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			result = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			value = aReader.ReadVLenOpaque( cMaxLen_value );
		} // Read
	} // SDRCatLongRawValueRet_1

	/// <summary>File Data type SDRCatFilterTypesParam_1.</summary>
	public class SDRCatFilterTypesParam_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>
		/// Constant definition of the maximum length for array types
		/// </summary>
		public const int cMaxLen_types = 128;

		/// <summary>Variable pos of type sInt.</summary>
		public int pos;
		/// <summary>Variable types of type sInt.</summary>
		public IList types = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( pos );
			// At most 128 type codes, the same value as cSDRCatMaxFilterTypes; each one goes on
			// the wire as a signed int after the count.
			SdrBase.CheckVLength( types, cMaxLen_types );
			aWriter.WriteUInt( (uint)types.Count );
			foreach (int currVal in types) {
				aWriter.WriteInt( currVal );
			}
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			pos = aReader.ReadInt();
			uint length = aReader.ReadUInt();
			// The count from the wire is checked against 128 before the array is sized from it.
			SdrBase.CheckLength( length, cMaxLen_types );
			types = (int[])Array.CreateInstance(typeof( int ), length);
			for ( uint i = 0; i < length; i++ ) {
				((int[])types)[i] = aReader.ReadInt();
			}
		} // Read
	} // SDRCatFilterTypesParam_1

	/// <summary>File Data type SDRCatInfoTreeRet_1.</summary>
	public class SDRCatInfoTreeRet_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable res of type SDRCatResult.</summary>
		public SDRCatResult res;
		/// <summary>Variable info of type SDRCatInfo_1.</summary>
		public SDRCatInfo_1 info;
		/// <summary>Variable children of type SDRCatInfoTreeRet_1.</summary>
		public IList children = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteEnum( res );
			info.Write( aWriter );
			// Write recurses through each child, so nesting depth is bounded by the call stack
			// here, unlike Read. A null children list must pass CheckVLength before Count is used.
			SdrBase.CheckVLength( children, int.MaxValue );
			aWriter.WriteUInt( (uint)children.Count );
			foreach (SDRCatInfoTreeRet_1 currVal in children) {
				currVal.Write( aWriter );
			}
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			// The tree is read iteratively with an explicit stack, not by recursion, so deep or
			// long child chains from the wire cannot exhaust the call stack. Each frame is { node,
			// children read so far, child count announced on the wire }.
			Stack open = new Stack();
			uint length;
			// The root's own header is read first, so its child count is known before any child is
			// read. Stream order is depth first: a node's header, then each child subtree in full,
			// then the next sibling.
			ReadNode( aReader, out length );
			// The announced length is boxed as uint, and the comparison above unboxes it as uint;
			// storing it as any other type would make that unboxing throw.
			open.Push( new object[] { this, new ArrayList(), length } );
			while ( open.Count > 0 ) {
				object[] frame = (object[])open.Peek();
				ArrayList read = (ArrayList)frame[1];
				// A frame stays on top while it still owes children, so every child read here is
				// the next subtree in the stream. A count of zero makes the frame pop at once and
				// yields an empty children array.
				if ( read.Count < (uint)frame[2] ) {
					SDRCatInfoTreeRet_1 child = new SDRCatInfoTreeRet_1();
					child.ReadNode( aReader, out length );
					read.Add( child );
					// The child is pushed straight away, so its whole subtree is consumed before
					// the parent's next child. This matches the recursive order used by Write.
					open.Push( new object[] { child, new ArrayList(), length } );
				} else {
					((SDRCatInfoTreeRet_1)frame[0]).children = (SDRCatInfoTreeRet_1[])read.ToArray( typeof( SDRCatInfoTreeRet_1 ) );
					// The children array is set only when the node is complete; until then a
					// node's children field keeps its previous value, which for new children is
					// null.
					open.Pop();
				}
			}
		} // Read

		/// <summary>
		/// Reads one node's result, info and child count, but none of its children. The count is
		/// checked against int.MaxValue before it is used as a loop limit.
		/// </summary>
		private void ReadNode(SdrReader aReader, out uint length) {
			res = (SDRCatResult)aReader.ReadEnum( typeof( SDRCatResult ) );
			info = new SDRCatInfo_1();
			info.Read( aReader );
			length = aReader.ReadUInt();
			SdrBase.CheckLength( length, int.MaxValue );
		} // ReadNode
	} // SDRCatInfoTreeRet_1

	/// <summary>File Data type SDRCatIoDigitalData_1.</summary>
	public class SDRCatIoDigitalData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type sUByte.</summary>
		public byte value;
		/// <summary>Variable forceValue of type sUByte.</summary>
		public byte forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUByte( value );
			aWriter.WriteUByte( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadUByte();
			forceValue = aReader.ReadUByte();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
		} // Read
	} // SDRCatIoDigitalData_1

	/// <summary>File Data type SDRCatIoAnalogData_1.</summary>
	public class SDRCatIoAnalogData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type float.</summary>
		public float value;
		/// <summary>Variable forceValue of type float.</summary>
		public float forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable unit of type sUByte.</summary>
		public byte unit;
		/// <summary>Variable scale of type sByte.</summary>
		public sbyte scale;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteFloat( value );
			aWriter.WriteFloat( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
			aWriter.WriteUByte( unit );
			// scale is signed, written with WriteByte, while the bytes before it are unsigned;
			// Read uses ReadByte to match.
			aWriter.WriteByte( scale );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadFloat();
			forceValue = aReader.ReadFloat();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
			unit = aReader.ReadUByte();
			scale = aReader.ReadByte();
		} // Read
	} // SDRCatIoAnalogData_1

	/// <summary>File Data type SDRCatIoCompData_1.</summary>
	public class SDRCatIoCompData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable inOut of type sUByte.</summary>
		public byte inOut;
		/// <summary>Variable activate of type sUByte.</summary>
		public byte activate;
		/// <summary>Variable switched of type sUByte.</summary>
		public byte switched;
		/// <summary>Variable actValue of type float.</summary>
		public float actValue;
		/// <summary>Variable timeDiff of type uInt.</summary>
		public uint timeDiff;
		/// <summary>Variable threshold of type float.</summary>
		public float threshold;
		/// <summary>Variable risingEdge of type sUByte.</summary>
		public byte risingEdge;
		/// <summary>Variable setValue of type float.</summary>
		public float setValue;
		/// <summary>Variable activateSetVal of type sUByte.</summary>
		public byte activateSetVal;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUByte( inOut );
			aWriter.WriteUByte( activate );
			aWriter.WriteUByte( switched );
			aWriter.WriteFloat( actValue );
			aWriter.WriteUInt( timeDiff );
			aWriter.WriteFloat( threshold );
			aWriter.WriteUByte( risingEdge );
			aWriter.WriteFloat( setValue );
			aWriter.WriteUByte( activateSetVal );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			inOut = aReader.ReadUByte();
			activate = aReader.ReadUByte();
			switched = aReader.ReadUByte();
			actValue = aReader.ReadFloat();
			timeDiff = aReader.ReadUInt();
			threshold = aReader.ReadFloat();
			risingEdge = aReader.ReadUByte();
			setValue = aReader.ReadFloat();
			activateSetVal = aReader.ReadUByte();
		} // Read
	} // SDRCatIoCompData_1

	/// <summary>File Data type SDRCatIoPwmData_1.</summary>
	public class SDRCatIoPwmData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable cycleTime of type float.</summary>
		public float cycleTime;
		/// <summary>Variable minPulseTime of type float.</summary>
		public float minPulseTime;
		/// <summary>Variable cycleReduction of type sUShort.</summary>
		public ushort cycleReduction;
		/// <summary>Variable halfWaveMode of type sUByte.</summary>
		public byte halfWaveMode;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteFloat( cycleTime );
			aWriter.WriteFloat( minPulseTime );
			aWriter.WriteUShort( cycleReduction );
			aWriter.WriteUByte( halfWaveMode );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			cycleTime = aReader.ReadFloat();
			minPulseTime = aReader.ReadFloat();
			cycleReduction = aReader.ReadUShort();
			halfWaveMode = aReader.ReadUByte();
		} // Read
	} // SDRCatIoPwmData_1

	/// <summary>File Data type SDRCatIoHTData_1.</summary>
	public class SDRCatIoHTData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable type of type sUByte.</summary>
		public byte type;
		/// <summary>Variable nrKeys of type sUByte.</summary>
		public byte nrKeys;
		/// <summary>Variable nrLeds of type sUByte.</summary>
		public byte nrLeds;
		/// <summary>Variable keys of type sUByte.</summary>
		public byte[] keys = null;
		/// <summary>Variable leds of type sUByte.</summary>
		public byte[] leds = null;
		/// <summary>Variable overrideVal of type float.</summary>
		public float overrideVal;
		/// <summary>Variable handwheel of type uInt.</summary>
		public uint handwheel;
		/// <summary>Variable spaceCoordX of type float.</summary>
		public float spaceCoordX;
		/// <summary>Variable spaceCoordY of type float.</summary>
		public float spaceCoordY;
		/// <summary>Variable spaceCoordZ of type float.</summary>
		public float spaceCoordZ;
		/// <summary>Variable spaceCoordA of type float.</summary>
		public float spaceCoordA;
		/// <summary>Variable spaceCoordB of type float.</summary>
		public float spaceCoordB;
		/// <summary>Variable spaceCoordC of type float.</summary>
		public float spaceCoordC;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUByte( type );
			aWriter.WriteUByte( nrKeys );
			aWriter.WriteUByte( nrLeds );
			// keys and leds are fixed at 64 bytes each with no count on the wire; nrKeys and
			// nrLeds are sent apart and are not used to size them.
			SdrBase.CheckFLength( keys, 64 );
			foreach (byte currVal in keys) {
				aWriter.WriteUByte( currVal );
			}
			SdrBase.CheckFLength( leds, 64 );
			foreach (byte currVal in leds) {
				aWriter.WriteUByte( currVal );
			}
			aWriter.WriteFloat( overrideVal );
			aWriter.WriteUInt( handwheel );
			aWriter.WriteFloat( spaceCoordX );
			aWriter.WriteFloat( spaceCoordY );
			aWriter.WriteFloat( spaceCoordZ );
			aWriter.WriteFloat( spaceCoordA );
			aWriter.WriteFloat( spaceCoordB );
			aWriter.WriteFloat( spaceCoordC );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			type = aReader.ReadUByte();
			nrKeys = aReader.ReadUByte();
			nrLeds = aReader.ReadUByte();
			// Exactly 64 bytes are always read for keys and then for leds, whatever nrKeys and
			// nrLeds say.
			keys = new byte[64];
			for ( uint i = 0; i < 64; i++ ) {
				keys[i] = aReader.ReadUByte();
			}
			leds = new byte[64];
			for ( uint i = 0; i < 64; i++ ) {
				leds[i] = aReader.ReadUByte();
			}
			overrideVal = aReader.ReadFloat();
			handwheel = aReader.ReadUInt();
			spaceCoordX = aReader.ReadFloat();
			spaceCoordY = aReader.ReadFloat();
			spaceCoordZ = aReader.ReadFloat();
			spaceCoordA = aReader.ReadFloat();
			spaceCoordB = aReader.ReadFloat();
			spaceCoordC = aReader.ReadFloat();
		} // Read
	} // SDRCatIoHTData_1

	/// <summary>File Data type SDRCatIoBaData_1.</summary>
	public class SDRCatIoBaData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable usedLength of type uInt.</summary>
		public uint usedLength;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable data of type opaque.</summary>
		public byte[] data = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUInt( usedLength );
			aWriter.WriteUByte( errorState );
			// data is fixed length, always 256 bytes on the wire; usedLength is sent apart and
			// does not change how many bytes are sent.
			aWriter.WriteFLenOpaque( data , 256 );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			usedLength = aReader.ReadUInt();
			errorState = aReader.ReadUByte();
			// Always reads 256 bytes, so the layout does not depend on usedLength.
			data = aReader.ReadFLenOpaque( 256 );
		} // Read
	} // SDRCatIoBaData_1

	/// <summary>File Data type SDRCatIoPanelData_1.</summary>
	public class SDRCatIoPanelData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable nrKeys of type sUByte.</summary>
		public byte nrKeys;
		/// <summary>Variable nrLeds of type sUByte.</summary>
		public byte nrLeds;
		/// <summary>Variable keys of type opaque.</summary>
		public byte[] keys = null;
		/// <summary>Variable leds of type opaque.</summary>
		public byte[] leds = null;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUByte( nrKeys );
			aWriter.WriteUByte( nrLeds );
			// Fixed 64 byte blocks for keys and then leds, with no length prefix; Read uses the
			// same sizes.
			aWriter.WriteFLenOpaque( keys , 64 );
			aWriter.WriteFLenOpaque( leds , 64 );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			nrKeys = aReader.ReadUByte();
			nrLeds = aReader.ReadUByte();
			keys = aReader.ReadFLenOpaque( 64 );
			leds = aReader.ReadFLenOpaque( 64 );
		} // Read
	} // SDRCatIoPanelData_1

	/// <summary>File Data type SDRCatIoAxisData_1.</summary>
	public class SDRCatIoAxisData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable driverMode of type sInt.</summary>
		public int driverMode;
		/// <summary>Variable drivecomMode of type sInt.</summary>
		public int drivecomMode;
		/// <summary>Variable positionMode of type sInt.</summary>
		public int positionMode;
		/// <summary>Variable state of type uInt.</summary>
		public uint state;
		/// <summary>Variable control of type uInt.</summary>
		public uint control;
		/// <summary>Variable setPos of type float.</summary>
		public float setPos;
		/// <summary>Variable setRawPos of type sInt.</summary>
		public int setRawPos;
		/// <summary>Variable setVeloc of type float.</summary>
		public float setVeloc;
		/// <summary>Variable setTorque of type float.</summary>
		public float setTorque;
		/// <summary>Variable actPos of type float.</summary>
		public float actPos;
		/// <summary>Variable actRawPos of type sInt.</summary>
		public int actRawPos;
		/// <summary>Variable actIndexPulseDist of type float.</summary>
		public float actIndexPulseDist;
		/// <summary>Variable actVeloc of type float.</summary>
		public float actVeloc;
		/// <summary>Variable actTorque of type float.</summary>
		public float actTorque;
		/// <summary>Variable doMileage of type sUByte.</summary>
		public byte doMileage;
		/// <summary>Variable mileage of type double.</summary>
		public double mileage;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( driverMode );
			aWriter.WriteInt( drivecomMode );
			aWriter.WriteInt( positionMode );
			aWriter.WriteUInt( state );
			aWriter.WriteUInt( control );
			aWriter.WriteFloat( setPos );
			aWriter.WriteInt( setRawPos );
			aWriter.WriteFloat( setVeloc );
			aWriter.WriteFloat( setTorque );
			aWriter.WriteFloat( actPos );
			aWriter.WriteInt( actRawPos );
			aWriter.WriteFloat( actIndexPulseDist );
			aWriter.WriteFloat( actVeloc );
			aWriter.WriteFloat( actTorque );
			// doMileage is a single byte and comes before mileage, which is the only double in
			// this record; the order is part of the layout.
			aWriter.WriteUByte( doMileage );
			aWriter.WriteDouble( mileage );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			driverMode = aReader.ReadInt();
			drivecomMode = aReader.ReadInt();
			positionMode = aReader.ReadInt();
			state = aReader.ReadUInt();
			control = aReader.ReadUInt();
			setPos = aReader.ReadFloat();
			setRawPos = aReader.ReadInt();
			setVeloc = aReader.ReadFloat();
			setTorque = aReader.ReadFloat();
			actPos = aReader.ReadFloat();
			actRawPos = aReader.ReadInt();
			actIndexPulseDist = aReader.ReadFloat();
			actVeloc = aReader.ReadFloat();
			actTorque = aReader.ReadFloat();
			doMileage = aReader.ReadUByte();
			mileage = aReader.ReadDouble();
		} // Read
	} // SDRCatIoAxisData_1

	/// <summary>File Data type SDRCatIoCounterData_1.</summary>
	public class SDRCatIoCounterData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type uInt.</summary>
		public uint value;
		/// <summary>Variable valueInit of type uInt.</summary>
		public uint valueInit;
		/// <summary>Variable forceValue of type uInt.</summary>
		public uint forceValue;
		/// <summary>Variable valueSet of type sUByte.</summary>
		public byte valueSet;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUInt( value );
			aWriter.WriteUInt( valueInit );
			aWriter.WriteUInt( forceValue );
			aWriter.WriteUByte( valueSet );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadUInt();
			valueInit = aReader.ReadUInt();
			forceValue = aReader.ReadUInt();
			valueSet = aReader.ReadUByte();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
		} // Read
	} // SDRCatIoCounterData_1

	/// <summary>File Data type SDRCatIoVelocityData_1.</summary>
	public class SDRCatIoVelocityData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type float.</summary>
		public float value;
		/// <summary>Variable forceValue of type float.</summary>
		public float forceValue;
		/// <summary>Variable newPeriodReady of type sUByte.</summary>
		public byte newPeriodReady;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteFloat( value );
			aWriter.WriteFloat( forceValue );
			aWriter.WriteUByte( newPeriodReady );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadFloat();
			forceValue = aReader.ReadFloat();
			newPeriodReady = aReader.ReadUByte();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
		} // Read
	} // SDRCatIoVelocityData_1

	/// <summary>File Data type SDRCatIoLatchCntData_1.</summary>
	public class SDRCatIoLatchCntData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable latchCnt of type sInt.</summary>
		public int latchCnt;
		/// <summary>Variable rLatchCnt of type float.</summary>
		public float rLatchCnt;
		/// <summary>Variable latchTime of type uInt.</summary>
		public uint latchTime;
		/// <summary>Variable latchStatus of type sUByte.</summary>
		public byte latchStatus;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( latchCnt );
			aWriter.WriteFloat( rLatchCnt );
			aWriter.WriteUInt( latchTime );
			aWriter.WriteUByte( latchStatus );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			latchCnt = aReader.ReadInt();
			rLatchCnt = aReader.ReadFloat();
			latchTime = aReader.ReadUInt();
			latchStatus = aReader.ReadUByte();
		} // Read
	} // SDRCatIoLatchCntData_1

	/// <summary>File Data type SDRCatIoZeroCntData_1.</summary>
	public class SDRCatIoZeroCntData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable zeroCnt of type sInt.</summary>
		public int zeroCnt;
		/// <summary>Variable rZeroCnt of type float.</summary>
		public float rZeroCnt;
		/// <summary>Variable zeroStatus of type sUByte.</summary>
		public byte zeroStatus;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( zeroCnt );
			aWriter.WriteFloat( rZeroCnt );
			aWriter.WriteUByte( zeroStatus );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			zeroCnt = aReader.ReadInt();
			rZeroCnt = aReader.ReadFloat();
			zeroStatus = aReader.ReadUByte();
		} // Read
	} // SDRCatIoZeroCntData_1

	/// <summary>File Data type SDRCat32BitData_1.</summary>
	public class SDRCat32BitData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type sInt.</summary>
		public int value;
		/// <summary>Variable forceValue of type sInt.</summary>
		public int forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable unit of type sUByte.</summary>
		public byte unit;
		/// <summary>Variable scale of type sByte.</summary>
		public sbyte scale;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( value );
			aWriter.WriteInt( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
			aWriter.WriteUByte( unit );
			aWriter.WriteByte( scale );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadInt();
			forceValue = aReader.ReadInt();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
			unit = aReader.ReadUByte();
			scale = aReader.ReadByte();
		} // Read
	} // SDRCat32BitData_1

	/// <summary>File Data type SDRCat64BitData_1.</summary>
	public class SDRCat64BitData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type sLong.</summary>
		public long value;
		/// <summary>Variable forceValue of type sLong.</summary>
		public long forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable unit of type sUByte.</summary>
		public byte unit;
		/// <summary>Variable scale of type sByte.</summary>
		public sbyte scale;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			// value and forceValue are 64 bit here; the byte fields after them match the 32 bit,
			// float and double variants.
			aWriter.WriteLong( value );
			aWriter.WriteLong( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
			aWriter.WriteUByte( unit );
			aWriter.WriteByte( scale );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadLong();
			forceValue = aReader.ReadLong();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
			unit = aReader.ReadUByte();
			scale = aReader.ReadByte();
		} // Read
	} // SDRCat64BitData_1

	/// <summary>File Data type SDRCatFloatData_1.</summary>
	public class SDRCatFloatData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type float.</summary>
		public float value;
		/// <summary>Variable forceValue of type float.</summary>
		public float forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable unit of type sUByte.</summary>
		public byte unit;
		/// <summary>Variable scale of type sByte.</summary>
		public sbyte scale;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteFloat( value );
			aWriter.WriteFloat( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
			aWriter.WriteUByte( unit );
			aWriter.WriteByte( scale );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadFloat();
			forceValue = aReader.ReadFloat();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
			unit = aReader.ReadUByte();
			scale = aReader.ReadByte();
		} // Read
	} // SDRCatFloatData_1

	/// <summary>File Data type SDRCatDoubleData_1.</summary>
	public class SDRCatDoubleData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable value of type double.</summary>
		public double value;
		/// <summary>Variable forceValue of type double.</summary>
		public double forceValue;
		/// <summary>Variable forceAction of type sUByte.</summary>
		public byte forceAction;
		/// <summary>Variable errorState of type sUByte.</summary>
		public byte errorState;
		/// <summary>Variable unit of type sUByte.</summary>
		public byte unit;
		/// <summary>Variable scale of type sByte.</summary>
		public sbyte scale;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteDouble( value );
			aWriter.WriteDouble( forceValue );
			aWriter.WriteUByte( forceAction );
			aWriter.WriteUByte( errorState );
			aWriter.WriteUByte( unit );
			aWriter.WriteByte( scale );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			value = aReader.ReadDouble();
			forceValue = aReader.ReadDouble();
			forceAction = aReader.ReadUByte();
			errorState = aReader.ReadUByte();
			unit = aReader.ReadUByte();
			scale = aReader.ReadByte();
		} // Read
	} // SDRCatDoubleData_1

	/// <summary>File Data type SDRCatIoPciData_1.</summary>
	public class SDRCatIoPciData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable busNr of type sInt.</summary>
		public int busNr;
		/// <summary>Variable foundDevices of type sInt.</summary>
		public int foundDevices;
		/// <summary>Variable configuredDevices of type sInt.</summary>
		public int configuredDevices;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteInt( busNr );
			aWriter.WriteInt( foundDevices );
			aWriter.WriteInt( configuredDevices );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			busNr = aReader.ReadInt();
			foundDevices = aReader.ReadInt();
			configuredDevices = aReader.ReadInt();
		} // Read
	} // SDRCatIoPciData_1

	/// <summary>File Data type SDRCatIoKNetData_1.</summary>
	public class SDRCatIoKNetData_1 : Evvario.Communication.Sdr.ISdrElem {
		/// <summary>Variable slowFrameSendCnt of type uInt.</summary>
		public uint slowFrameSendCnt;
		/// <summary>Variable slowFrameRecvCnt of type uInt.</summary>
		public uint slowFrameRecvCnt;
		/// <summary>Variable fastFrameSendCnt of type uInt.</summary>
		public uint fastFrameSendCnt;
		/// <summary>Variable fastFrameRecvCnt of type uInt.</summary>
		public uint fastFrameRecvCnt;
		/// <summary>Variable badCharRecvCntCon0 of type uInt.</summary>
		public uint badCharRecvCntCon0;
		/// <summary>Variable badCharRecvCntCon1 of type uInt.</summary>
		public uint badCharRecvCntCon1;
		/// <summary>Variable repFrameCnt of type uInt.</summary>
		public uint repFrameCnt;
		/// <summary>Variable dllOutOfSyncCnt of type uInt.</summary>
		public uint dllOutOfSyncCnt;

		/// <summary>Method to write the Data Object.</summary>
		/// <param name="aWriter">The SdrWriter.</param>
		public void Write(SdrWriter aWriter) {
			aWriter.WriteUInt( slowFrameSendCnt );
			aWriter.WriteUInt( slowFrameRecvCnt );
			aWriter.WriteUInt( fastFrameSendCnt );
			aWriter.WriteUInt( fastFrameRecvCnt );
			aWriter.WriteUInt( badCharRecvCntCon0 );
			aWriter.WriteUInt( badCharRecvCntCon1 );
			aWriter.WriteUInt( repFrameCnt );
			aWriter.WriteUInt( dllOutOfSyncCnt );
		} // Write

		///<summary>Method to read the Data Object.</summary>
		/// <param name="aReader">The SdrReader.</param>
		public void Read(SdrReader aReader) {
			slowFrameSendCnt = aReader.ReadUInt();
			slowFrameRecvCnt = aReader.ReadUInt();
			fastFrameSendCnt = aReader.ReadUInt();
			fastFrameRecvCnt = aReader.ReadUInt();
			badCharRecvCntCon0 = aReader.ReadUInt();
			badCharRecvCntCon1 = aReader.ReadUInt();
			repFrameCnt = aReader.ReadUInt();
			dllOutOfSyncCnt = aReader.ReadUInt();
		} // Read
	} // SDRCatIoKNetData_1
} // Evvario.Communication.Sdr

// ***** End of generated File *****
