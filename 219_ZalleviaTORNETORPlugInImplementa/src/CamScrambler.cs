using System;
using System.Text;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.GeneratorAndNotifier;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dataobjects;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
	public class CamScrambler
	{
		#region private fields

		/// <summary>
		/// This table was taken from the old CMMP-AS LIB code.
		/// The first table seems to be the scramble version and
		/// the second table unscrambles the first table.
		/// </summary>
		private static readonly byte[,] conversionTable = new byte[,]
		{
			{ 
				  0, 196, 202, 217, 158, 105, 128,  36, 108,  25, 191, 141,  29, 138, 220, 230, 186, 124, 151, 228,  98, 169, 221, 233,  86, 207,  94, 181,  51,  23, 237, 195, //  00- 31 
				208, 103, 133,  69, 167, 153, 211, 136, 119,  35, 241, 238,  38, 156, 172, 243, 155, 177, 254,  97,  79, 185,  92, 200,  21,  70, 222,  96, 165,  34, 182,  83, //  32- 63 
				 65,  58,  76, 251,  84,  62,  46, 144,  42,  67, 198, 239, 194, 146, 204, 253,  91, 235,   5,  88,  66, 187,  16, 225, 104, 163,  50, 214, 210, 175,  53,  72, //  64- 95 
				 18,  64, 100, 227, 157, 140,  15,  49,  56, 110, 132,  54, 180,  60,  13, 137,  85, 201,  37, 218,   7, 107, 117, 135, 199,   9, 115,  11,   3, 125,  31,  47, //  96-127 
				 77, 174, 197, 189, 150, 176,  48, 179, 248, 113, 247,  12,  32,  17, 236, 154, 246,   4,  27, 224,  75,  90, 130,  43, 232,  44,  33, 226, 152, 168,  24, 116, // 128-159 
				212, 134,  19, 161,   8,  22, 131, 183,  68,  73, 122, 118, 190,  87,  89, 142, 173, 229, 250, 242, 231, 178, 147, 127,  82,  80, 170,  61, 160,  95, 164, 184, // 160-191 
				 20,  93, 145,  81,   6, 192, 215,  10,  63, 149, 213, 129,  14,  26, 109,  30, 249,   1,  99, 171, 139, 216, 148, 223,  39, 206,  52, 244,   2,  74, 162, 120, // 192-223 
				203, 126,  78, 245, 106, 101, 114, 111,  55,  57,  59, 121, 234, 143, 188,  71, 240, 193, 123, 159,  40, 166, 219,  28, 209, 102,  41, 205, 112, 252,  45, 255, // 224-255
			},
			{ 
				  0, 209, 220, 124, 145,  82, 196, 116, 164, 121, 199, 123, 139, 110, 204, 102,  86, 141,  96, 162, 192,  56, 165,  29, 158,   9, 205, 146, 247,  12, 207, 126, // 0-31
				140, 154,  61,  41,   7, 114,  44, 216, 244, 250,  72, 151, 153, 254,  70, 127, 134, 103,  90,  28, 218,  94, 107, 232, 104, 233,  65, 234, 109, 187,  69, 200, // 32-63
				 97,  64,  84,  73, 168,  35,  57, 239,  95, 169, 221, 148,  66, 128, 226,  52, 185, 195, 184,  63,  68, 112,  24, 173,  83, 174, 149,  80,  54, 193,  26, 189, // 64-95
				 59,  51,  20, 210,  98, 229, 249,  33,  88,   5, 228, 117,   8, 206, 105, 231, 252, 137, 230, 122, 159, 118, 171,  40, 223, 235, 170, 242,  17, 125, 225, 183, // 96-127
				  6, 203, 150, 166, 106,  34, 161, 119,  39, 111,  13, 212, 101,  11, 175, 237,  71, 194,  77, 182, 214, 201, 132,  18, 156,  37, 143,  48,  45, 100,   4, 243, // 128-159
				188, 163, 222,  89, 190,  60, 245,  36, 157,  21, 186, 211,  46, 176, 129,  93, 133,  49, 181, 135, 108,  27,  62, 167, 191,  53,  16,  85, 238, 131, 172,  10, // 160-191
				197, 241,  76,  31,   1, 130,  74, 120,  55, 113,   2, 224,  78, 251, 217,  25,  32, 248,  92,  38, 160, 202,  91, 198, 213,   3, 115, 246,  14,  22,  58, 215, // 192-223
				147,  87, 155,  99,  19, 177,  15, 180, 152,  23, 236,  81, 142,  30,  43,  75, 240,  42, 179,  47, 219, 227, 144, 138, 136, 208, 178,  67, 253,  79,  50, 255, // 224-255
			}
		};

		/// <summary>
		/// Scramble mode
		/// </summary>
		private enum ScrambleMode
		{ 
			EnCrypt = 0, 
			DeCrypt = 1
		}

		/// <summary>
		/// Starting identifier string of CAM discs
		/// </summary>
		/// <remarks>The ID string is always in plain text</remarks>
		private const string Identifier = "&-^ B8,1";  

		#endregion
		#region public methods

		/// <summary>
		/// Decrypts a scrambled CAM disc file
		/// </summary>
		/// <param name="inFile">Path of the scrambled file</param>
		/// <returns>The decrypted content, or null if the file is not scrambled</returns>
		public string DecryptFile(string inFile)
		{
	    	// The StreamReader is used only for its BaseStream; bytes are read through a
	    	// BinaryReader so the values stay raw.
	    	StreamReader srInputStream = new StreamReader(inFile);

	    	string receivedString = null;

			if (srInputStream != null)
			{
				Stream sInputStream = srInputStream.BaseStream;

				if (sInputStream != null)
				{
					BinaryReader br = new BinaryReader(sInputStream);

					// check for valid mode
					if (br != null)
					{
						// Only files that start with the plain-text Identifier are converted; any
						// other file gives null.
						if(this.GetScrambleMode(br) == ScrambleMode.DeCrypt)
						{
							// convert File
							receivedString = this.ConvertFile(br, ScrambleMode.DeCrypt);
						}

						br.Close();
					}

					sInputStream.Close();
				}

				srInputStream.Close();
			}

			return receivedString;
		}

		#endregion
		#region private methods

		/// <summary>
		/// Converting the passed file to/from scrambled format
		/// </summary>
		private string ConvertFile(BinaryReader br, ScrambleMode scrambleMode)
		{
			// setting position after scramblemode
			int fileStart = Identifier.Length;

			// init string builder
			StringBuilder sc = new StringBuilder(0x20000);

			// converting file
			for (int position = fileStart; position < br.BaseStream.Length; position++)
			{
				// Each byte is mapped through the table row for the mode: row 1 undoes row 0, and
				// 0 and 255 map to themselves.
				byte inputByte = this.ConvertByte(br.ReadByte(), scrambleMode);
				sc.Append((char)inputByte);
			}

			if (scrambleMode == ScrambleMode.DeCrypt)
			{
				// replace points with kommata
				sc.Replace(".", ",");
			}

			return sc.ToString();
		}

		/// <summary>
		/// Converting one byte using the scramble table
		/// </summary>
		/// <returns>Scrambled byte</returns>
		private byte ConvertByte(byte inByte, ScrambleMode scrambleMode)
		{
			// The mode value is used as the table row index, so the enum values must stay 0 and 1.
			return conversionTable[(int)scrambleMode, inByte];
		}

		/// <summary>
		/// Determines the scramble mode
		/// </summary>
		/// <remarks>Reads the identifier at the start of the file</remarks>
		private ScrambleMode GetScrambleMode(BinaryReader br)
		{
			// check mode
			char[] checkMode = new char[8];
			// ReadChars decodes using the reader's default encoding; an 8-character match is
			// needed for DeCrypt.
			checkMode = br.ReadChars(checkMode.Length);
	        
			string checkModeString = new string(checkMode);

			if (checkModeString == Identifier)
			{
				return ScrambleMode.DeCrypt;
			}
			else
			{
				return ScrambleMode.EnCrypt;
			}
		}
		#endregion
	}
}
