using libFFWP.FFWP_Types;
using libFFWP.helpers;
using System;
using System.Collections.Generic;
using System.IO;

namespace libFFWP.Container
{
	public class cFFWPContainerMeta
	{
		public string					strPreamble;								// 4byte, "FFWP"
		public uint						iCRC32;										// 4byte 32bit unsigned, everything behind crc32
		public string					strMD5;										// 16 byte md5 hash, everything behind md5
		public cFFWPSignature			pSignature;									// signature, everything behind
		public string					strFFWPVersion;								// 4byte, version of ffwp mainbody
		public uint						iContainerLength;							// 32bit unsigned, real length of everything inside the container.
		public uint						iTotalLengthContainerMeta;					// based on file length, length behind preamble.
		public uint						iImagesCount;								// images inside container
		public uint						iReleaseTimestamp;							// unix timestamp
		public string					strDescription;								// optional, length field + data
		public string					strHistory;									// optional, length field + data
		public string					strPublisher;								// optional, length field + data

		public List<cTLV_Value>			pTLV_Values = new List<cTLV_Value>();		// TLV values (Publisher, Rollback-counter, critical update flags, supported devices, ...)

		public cTLV_Value GetTLVValue(string strType)
		{
			foreach (cTLV_Value pValue in pTLV_Values)
			{
				if (pValue.strType == strType)
				{
					return pValue;
				}
			}
			return null;
		}

		public uint GetFirstImageOffset()
		{
			return iTotalLengthContainerMeta;
		}

		public void GenerateHeaderByteArray()
		{
		}

		public static libFFWPErrors ParseContainerMeta(Stream pStream, int iOffset, out cFFWPContainerMeta pFFWP_Meta)
		{
			byte[] ui = new byte[8];

			pFFWP_Meta = new cFFWPContainerMeta();

			//4byte, "FFWP"
			pFFWP_Meta.strPreamble = pStream.Read4ByteString();
			if (!pFFWP_Meta.strPreamble.Equals("FFWP"))
			{
				pFFWP_Meta = null;
				return libFFWPErrors.FFWP_INVALID;
			}
			//4byte, 32b unsigned
			pFFWP_Meta.iCRC32 = pStream.Read32BitUnsigned();
			cFFWPHash.ExtractHashFromStream(pStream, -1);
			//signature
			pFFWP_Meta.pSignature = cFFWPSignature.ExtractSignatureFromStream(pStream, 1);
			//CRC32-CHECK
			long iCRC32Offset = pStream.Position;
			byte[] iPreAllocHash = new CRC32().ComputeHash(pStream.ReadNBytes((int)(pStream.Length - iCRC32Offset)));
			if ((iPreAllocHash.Length < 4) || (pFFWP_Meta.iCRC32 != BitConverter.ToUInt32(iPreAllocHash, 0)))
			{
				pFFWP_Meta = null;
				return libFFWPErrors.FFWP_CRC_ERROR;
			}
			pStream.Seek(iCRC32Offset, SeekOrigin.Begin);
			//4byte, maj.min.rev.XX
			_ = pStream.Read(ui, 0, 4);
			pFFWP_Meta.strFFWPVersion = "v" + ui[0].ToString() + "." + ui[1].ToString() + "." + ui[2].ToString();
			//4byte, 32b unsigned length of entire metadata block
			pFFWP_Meta.iTotalLengthContainerMeta = pStream.Read32BitUnsigned();
			//4byte, 32b unsigned container len
			pFFWP_Meta.iContainerLength = pStream.Read32BitUnsigned();
			//4byte, 32b unsigned images followzing
			pFFWP_Meta.iImagesCount = pStream.Read32BitUnsigned();
			//8byte reserved
			_ = pStream.Read(ui, 0, 8);
			//4byte DESC, length field + strings
			pFFWP_Meta.strDescription = pStream.ReadLengthStringField();
			//4byte HIST, length field + strings
			pFFWP_Meta.strHistory = pStream.ReadLengthStringField();
			//4byte PUB, length field + strings
			pFFWP_Meta.strPublisher = pStream.ReadLengthStringField();

			//guaranteed TLV tuples read if available
			uint iTLVLastPos = pFFWP_Meta.iTotalLengthContainerMeta;
			if (pStream.Length < iTLVLastPos)
			{
				pFFWP_Meta = null;
				return libFFWPErrors.FFWP_OUT_OF_BOUNDS;
			}
			//4byte, string TLV-TYPE
			//4byte, 32b unsigned length of data field
			while (pStream.Position + 8 <= iTLVLastPos)
			{
				cTLV_Value pValue = new cTLV_Value();
				pValue.strType = pStream.Read4ByteString();
				pValue.iLen = pStream.Read32BitUnsigned();
				if (pStream.Position + pValue.iLen > iTLVLastPos)
				{
					pFFWP_Meta = null;
					return libFFWPErrors.FFWP_OUT_OF_BOUNDS;
				}
				pValue.pData = pStream.ReadNBytes((int)pValue.iLen);
				pFFWP_Meta.pTLV_Values.Add(pValue);
			}

			return libFFWPErrors.FFWP_OK;
		}
	}
}
