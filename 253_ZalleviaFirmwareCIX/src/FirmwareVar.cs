/*
 * Extends the base firmware variable with integer fields for segment size, flash selection and
 * update type, plus a list of text data lines, each added as a named child so it is stored and
 * copied with the rest. The default constructor creates these children. The copy constructor finds
 * them by name in the copied structure, so the name constants must match on both sides. Static
 * factories build FB13 presets that differ only in update type and flash value.
 */
using System;
using System.Collections.Generic;
using Zallevia.Firmware.CPX;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.Common.Parameter;
using Zallevia.Firmware.CPX.Downloaders;
using Zallevia.Common.Xml;

namespace Zallevia.Firmware.CIX
{
	public class FirmwareVar : Firmware.CPX.FirmwareVar
	{
		private const string FB13_PROTOCOLNAME = "Profibus DPV1";
		private const string FB13_DEVICETYPE = "CPX-FB13";
		public const int DEFAULT_STRUCT_VERSION = 4;
		public const string SEGMENTSIZE = "Segmentsize";
		public const string FLASH2UPDATE = "Flash2Update";
		public const string UPDATETYPE = "UpdateType";
		public const string DATA = "Data";
 
		private readonly IntVar segmentSizeVar;
		private readonly IntVar flash2UpdateVar;
		private readonly IntVar updateTypeVar;
		private readonly ArrayVar dataVar;
 
		/// <summary>
		/// Passes module code 202, sub code 0, an empty file name and segment size 250; only the
		/// update type and the Flash2Update value vary between the three templates.
		/// </summary>
		public static FirmwareVar CreateFB13ApplicationTemplate() {
			return new FirmwareVar(FB13_DEVICETYPE,202,0,string.Empty,250,0,UpdateTypes.FB13_Application,FB13_PROTOCOLNAME);
		}
 
		public static FirmwareVar CreateFB13ApplicationBootloaderModeTemplate() {
			return new FirmwareVar(FB13_DEVICETYPE,202,0,string.Empty,250,0,UpdateTypes.FB13_Bootloader_Seraux,FB13_PROTOCOLNAME);
		}

		/// <summary>
		/// Same update type as the bootloader-mode template, but with Flash2Update set to 1 instead
		/// of 0.
		/// </summary>
		public static FirmwareVar CreateFB13BootloaderTemplate() {
			return new FirmwareVar(FB13_DEVICETYPE,202,0,string.Empty,250,1,UpdateTypes.FB13_Bootloader_Seraux,FB13_PROTOCOLNAME);
		}
 
		public FirmwareVar()
			: base(DEFAULT_STRUCT_VERSION) {
			SetName("Firmware");
			Add(segmentSizeVar = new IntVar(SEGMENTSIZE));
			Add(flash2UpdateVar = new IntVar(FLASH2UPDATE));
			Add(updateTypeVar = new IntVar(UPDATETYPE));
			// Each label is tied to an enum value, so the stored integer can be shown as text.
			updateTypeVar.EnumEntries = new ParaEnum();
			updateTypeVar.AddToEnumEntries("FB13 (Application)",(int)UpdateTypes.FB13_Application);
			updateTypeVar.AddToEnumEntries("FB13 (Bootloader) / Seraux",(int)UpdateTypes.FB13_Bootloader_Seraux);
			updateTypeVar.AddToEnumEntries("CTEL Master CBUS",(int)UpdateTypes.CTEL_Master_CBUS);
			updateTypeVar.AddToEnumEntries("IDSTAT",(int)UpdateTypes.IDSTAD);
			// Elements are StringVar entries, which AddDataItem and Data cast to.
			Add(dataVar = new ArrayVar(DATA,new StringVar("Line")));
		}
 
		public FirmwareVar(string deviceType,uint moduleCode,uint subModuleCode,string filename,int segmentSize,int flash2Update,UpdateTypes updateType,string protocolName)
			: this() {
			AddModuleCode(moduleCode,subModuleCode);
			DeviceType = deviceType;
			Filename = filename;
			SegmentSize = segmentSize;
			Flash2Update = flash2Update;
			UpdateType = updateType;
			ProtocolName = protocolName;
		}
 
		/// <summary>
		/// Relies on the base copy having recreated the children under the same names; a child of a
		/// different type makes these casts throw.
		/// </summary>
		protected FirmwareVar(FirmwareVar source, bool beginInit, bool excludeExpressions)
			: base(source,beginInit,excludeExpressions) {
			segmentSizeVar = (IntVar)this[SEGMENTSIZE];
			flash2UpdateVar = (IntVar)this[FLASH2UPDATE];
			updateTypeVar = (IntVar)this[UPDATETYPE];
			dataVar = (ArrayVar)this[DATA];
		}
 
		public int SegmentSize {
			get { return segmentSizeVar.Value; }
			set { segmentSizeVar.Value = value; }
		}
 
		public int Flash2Update {
			get { return flash2UpdateVar.Value; }
			set { flash2UpdateVar.Value = value; }
		}
 
		public UpdateTypes UpdateType {
			get { return (UpdateTypes)updateTypeVar.Value; }
			set { updateTypeVar.Value = (int)value; }
		}
 
		public void AddDataItem(string value) {
			StringVar text = (StringVar)dataVar.AddNew();
			text.Value = value;	
		}
 
		/// <summary>
		/// Builds a new array on each read, so changing it does not alter the stored lines.
		/// </summary>
		public string[] Data {
			get {
				List<string> result = new List<string>(dataVar.Count);
				foreach(StringVar item in dataVar)
					result.Add(item.Value);
				return result.ToArray();
			}
		}
 
		public void ClearData() {
			dataVar.Clear();
		}
 
		/// <summary>
		/// Values count up from 0 and are stored as these integers in updateTypeVar.
		/// </summary>
		public enum UpdateTypes
		{
			FB13_Application = 0,
			FB13_Bootloader_Seraux,
			CTEL_Master_CBUS,
			IDSTAD
		}
	}
}
