using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.CPX.IniParser
{
	/// <summary>the CPXIniModuleChannelType attribute  specifies the type of parameter for input or output address</summary>	
	public enum CPXIniModuleChannelType
	{
		/// <summary>Specifies, that the given input byte and bit values are input values of the given CPX module</summary>
		Input,

		/// <summary>Specifies, that the given input byte and bit values are output values of the given CPX module</summary>
		Output
	}
	
	///<summary>Last parameter index valid for chosen parameter group: CPXPara:0-195, CPXPara_spec:0-131, CPXPara_tuning:0-131, CpxPara_tracer:0-131</summary>
	public enum CPXIniParameterGroup
	{
		///<summary>CPXPara	(4100)</summary>
		Param = 0x00,		// 4100

		///<summary>CPXPara_spec	(4001)</summary>
		ParamS = 0x01,		//4001

		///<summary>CPXPara_tuning	(4002)</summary>
		ParamC = 0x02,		//4002

		///<summary>CPXPara_tracer	(4003)</summary>
		ParamT = 0x03		//4003
	}
	
	///<summary>Parameter type distinguishing for extended xml entries.</summary>
	public enum CPXIniParamType
	{
		///<summary>Used with NoAddress element</summary>
		Module = 0x00,
		///<summary>Used with Input element</summary>
		Input = 0x01,
		///<summary>Used with Output element</summary>
		Output = 0x02,
		///<summary>Custom parameters only</summary>
		Other = 0x03
	}
	
	///<summary>Parameter value format. CPXFormatMask = 0x4c30;, CPXMultiMask = 0x03F3;</summary>
	public enum CPXIniParamFormat
	{
		///<summary>Masks: value is only available for special format like CPX_FORMAT_IPADDRESS, CPX_FORMAT_PERCENT, CPX_FORMAT_SIGNED_G.</summary>
		CPX_FORMAT_DEFAULT = 0x0000,
		
		///<summary>Format is signed integer.</summary>
		CPX_FORMAT_SIGNED = 0x0001,
		
		///<summary>Format is unsigned integer.</summary>
		CPX_FORMAT_UNSIGNED = 0x0002,
		
		///<summary>Format is octal.</summary>
		CPX_FORMAT_OCTAL = 0x0003,
		
		///<summary>Format is hexadecimal.</summary>
		CPX_FORMAT_HEX = 0x0004,
		
		///<summary>Format is IP-Address</summary>
		CPX_FORMAT_IPADDRESS = 0x0007,
		
		///<summary>Format is percental.</summary>
		CPX_FORMAT_PERCENT = 0x0008,
		
		///<summary>Format is generalized signed integer.</summary>
		CPX_FORMAT_SIGNED_G = 0x000b,

		///<summary>Format is generalized unsigned integer.</summary>
		CPX_FORMAT_UNSIGNED_G = 0x000c,

		///<summary>Format is generalized octal.</summary>
		CPX_FORMAT_OCTAL_G = 0x000d,

		///<summary>Format is generalized hexadecimal.</summary>
		CPX_FORMAT_HEX_G = 0x000e,

		///<summary>Format is binary.</summary>
		CPX_FORMAT_BINARY = 0x0010,

		///<summary>Format is given MAC address.</summary>
		CPX_FORMAT_MACADDR = 0x0014,

		///<summary>Masks: format is text.</summary>
		CPX_FORMAT_TEXT = 0X0020,
		
		///<summary>Format is bitcode.</summary>
		CPX_FORMAT_BITCODE = 0x0040,
		
		///<summary>Format is multi-parameter without name.</summary>
		CPX_FORMAT_MULTI_NONAME = 0x0041,

		///<summary>Format is multi-parameter.</summary>
		CPX_FORMAT_MULTI = 0x0042,

		///<summary>Names the property views use for the same formats: text list, bitcode, multi-parameter with and without name.</summary>
		Text = CPX_FORMAT_TEXT,
		BitfieldVertical = CPX_FORMAT_BITCODE,
		Group = CPX_FORMAT_MULTI,
		CommonGroup = CPX_FORMAT_MULTI_NONAME
	}

	///<summary>CPX valid ranges and values of parameters</summary>
	public enum CPXIniParamRangeType
	{
		///<summary>Valid range depending on CPX module</summary>
		ModuleBased = 0x00,
		
		///<summary>Valid range depending on a other parameter, so only defaultParameterBasedValues have to used.</summary>
		ParameterBased = 0x01,
	}
	
	/// <summary>
	/// Describes a bit field within a unit's data: start byte, start bit and length in bits.
	/// </summary>
	public class CPXIniUnitAddress
	{
		public CPXIniUnitAddress(CPXIniUnit Unit, int Reserved, int Byte, int Bit, int Length)
		{
			this.Unit = Unit;
			this.Reserved = Reserved;
			this.StartByte = Byte;
			this.StartBit = Bit;
			this.Length = Length;
		}

		public CPXIniUnitAddress()
		{
		}
		
		/// <summary>The CPX unit</summary>
		public CPXIniUnit Unit { get; set; }
		
		/// <summary>Value of the parameter</summary>
		public int Reserved { get; set; }
		
		/// <summary>0-255</summary>
		public int StartByte { get; set; }
		
		/// <summary>0-7</summary>
		public int StartBit { get; set; }
		
		/// <summary>1 or 8</summary>
		public int Length { get; set; }
	}
	
	/// <summary>ini Entrys for Ranges in Parameters</summary>
	public class CPXIniUnit
	{
		public CPXIniUnit(int sectionId, List<CPXIniUnitInfo> infos)
		{
			this.Id = sectionId;
			this.Infos = infos;
		}
		
		public int Id { get; set; }
		
		public List<CPXIniUnitInfo> Infos { get; set; }
	}
	
	public class CPXIniUnitInfo
	{
		public CPXIniUnitInfo(int id, int format, int resolution, int precision, string unit)
		{
			this.Id = id;
			this.Format = format;
			this.Resolution = resolution;
			this.Precision = precision;
			this.Unit = unit;
		}
		
		public int Id { get; set; }
		
		public int Format { get; set; }
		
		public int Resolution { get; set; }
		
		public int Precision { get; set; }
		
		public string Unit { get; set; }
	}

	/// <summary>Contain the definitions for default accessibility of system fields and trace accessibility. Build up from SYS_STATE_ARRAY parameter in Param_-dlls.</summary>
	public class CPXIniSystem
	{
		public byte[] SystemParamDefaults { get; set; }

		public byte[] TraceParamDefaults { get; set; }

		public List<CPXIniParamAddress> TraceParameters { get; set; }
	}
	
	/// <summary>
	/// Parses a whole stream into sections on construction and closes the reader, which also closes
	/// the given stream.
	/// </summary>
	internal class IniFile
	{
		public List<IniSection> Sections { get; set; }
		
		public IniFile(Stream iniFileStream)
		{
			this.Sections = new List<IniSection>();
			// Reads with code page 1252 regardless of any byte order mark absent, so umlauts and
			// other Western European characters in texts decode as single bytes.
			StreamReader reader = new StreamReader(iniFileStream, Encoding.GetEncoding(1252));
			IniSection section = null;

			String line = null;
			while ((line = reader.ReadLine()) != null)
			{
				line = line.Trim();
				// Only whole-line comments are skipped; a ';' after a value stays part of the
				// value.
				if (line.StartsWith(";"))
					continue;

				if ((line.StartsWith("[")) && (line.EndsWith("]")))
				{
					if (section != null)
						this.Sections.Add(section);
					// Strips the brackets, e.g. "[Module 12]" gives "Module 12", which IniSection
					// lowercases.
					section = new IniSection(line.Substring(1, line.Length - 2));
					continue;
				}

				if (line.Length <= 0)
					continue;

				int i = line.IndexOf("=");
				if (i == -1)
					continue;

				// Item names are stored lowercased so lookups through IniSection can lowercase the
				// requested key and match case-insensitively.
				string item = line.Substring(0, i).Trim().ToLower();
				// Only the first '=' splits the line, so values may contain further '='
				// characters, e.g. "a=b=c" gives item "a" and value "b=c".
				string value = line.Substring(i + 1).Trim();

				//Evo bug fix: add "d" infront of entries "e_text[...]"
				if (item.StartsWith("e_text"))
					item = "d" + item;

				// Keys were lowercased above, so two entries that differ only in case, or a
				// repeated key, make Add throw ArgumentException. A key=value line before any
				// section header makes section null here and throws NullReferenceException.
				section.Keys.Add(item, value);
			}
			// The last section has no following header to flush it, so it is added here. For a
			// file without any header, null is added.
			this.Sections.Add(section);
			reader.Close();
		}
	}

	internal class IniSection
	{
		public string Name;
		public Dictionary<string, string> Keys { get; private set; }
		
		public IniSection(string name)
		{
			this.Keys = new Dictionary<string, string>();
			this.Name = name.ToLower();
		}
		
		public int ReadIntWithDefault(string key, int def = 0)
		{
			key = key.ToLower();
			if (!this.Keys.Keys.Contains(key))
				return def;

			// A present key with a non-numeric or empty value throws FormatException instead of
			// returning the default; the default covers only a missing key.
			return Int32.Parse(this.Keys[key]);
		}
		
		/// <summary>
		/// Looks up "&lt;language&gt;_&lt;key&gt;" first, then the plain key, e.g. language "de"
		/// and key "Text" tries "de_text" then "text". The language prefix is not lowercased, so it
		/// must already be lowercase to match.
		/// </summary>
		public string ReadKey(string key, string preferredLanguage, bool optional)
		{
			key = key.ToLower();
			if (preferredLanguage != null && this.Keys.Keys.Contains(string.Format("{0}_{1}", preferredLanguage, key)))
				return this.Keys[string.Format("{0}_{1}", preferredLanguage, key)];

			if (this.Keys.Keys.Contains(key))
				return this.Keys[key];

			// A missing mandatory entry throws; an optional one yields an empty string,
			// indistinguishable from an entry whose value is empty.
			if (!optional)
				throw new Exception("Section '" + this.Name + "' does not contain an entry for '" + key + "'.");

			return "";
		}
	}
}
