/*
 * Reads and writes firmware lists. A binary file holds the items' ArrayList as the root object
 * written by BinaryFormatter, and CreateFirmwareList wraps that list on load. XML configurations
 * are parsed by XmlFwReader into a temporary FirmwareList, whose items are then wrapped again the
 * same way. Subclasses can override the type getters and CreateFirmwareList to supply their own
 * item, flash block and list types. The constructor adds an assembly folder to the AppDomain's
 * private probing path, and Dispose clears the private path again.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Zallevia.Data;
using Zallevia.Firmware.Base.Serialization;
using Zallevia.Firmware.Base.Serialization.Xml;
using Zallevia.FirmwareInterfaces;
using Zallevia.Firmware.Base.Serialization.Binary;

namespace Zallevia.Firmware.Base
{
	/// <summary>
	/// The loader class is responsible for loading and saving informations from and to firmware files.
	/// The use of XML especially of base64coded binary data increases the amount of data stored by 33%.
	/// </summary>
	public class FirmwareLoader : IFirmwareLoader, IDisposable
	{
		#region ctor
		/// <summary>
		/// ctor
		/// </summary>
		public FirmwareLoader()
		{
			FileInfo info = new FileInfo(Assembly.GetAssembly(GetType()).Location);
			// Adds the folder of the assembly that defines the runtime type, which is the
			// subclass's assembly when a derived loader is created.
			AppDomain.CurrentDomain.AppendPrivatePath(info.DirectoryName);
		}
		#endregion

		#region public methods
		/// <summary>
		/// headerOnly is ignored here; the whole binary file is always read.
		/// </summary>
		public virtual IFirmwareList Load(DataReader fwData, bool headerOnly)
		{
			// Existing firmware files are stored in binary format.
			return LoadBinary(fwData);
		}

		public virtual IFirmwareList LoadXMLConfig(string fwAssembly, DataReader fwConfigFile)
		{
			// Assembly.LoadFrom loads the firmware assembly from its path and hands it to the
			// reader; MD5 checking is switched off for configuration files.
			return LoadXML(Assembly.LoadFrom(fwAssembly), fwConfigFile, false, false);
		}

		public virtual IFirmwareList LoadXMLConfig(string fwAssembly, Stream fwConfigStream) 
		{
			return LoadXML(Assembly.LoadFrom(fwAssembly), fwConfigStream, false, false);
		}

		public virtual Type GetFirmwareItemType ()
		{
			return typeof(FirmwareItem);            
		}

		public virtual Type GetFlashBlockType ()
		{
			return typeof(FlashBlock);            
		}

		public virtual Type GetFlashBlockCopyArgumentType ()
		{
			return typeof(FlashBlockCopyArgument);            
		}

		protected virtual IFirmwareList CreateFirmwareList(ArrayList firmwareList)
		{
			return new FirmwareList(firmwareList);
		}

		protected IFirmwareList LoadBinary(DataReader fwFile)
		{
			if (fwFile != null)
			{
				using (var fs = fwFile.CreateStream())
				{
					// The root object must be an ArrayList, which matches what SaveBinary writes;
					// type resolution during deserialization goes through
					// VersionDeserializationBinder.
					BinaryFormatter fw = new BinaryFormatter {AssemblyFormat = FormatterAssemblyStyle.Simple, Binder = new VersionDeserializationBinder() };
					return CreateFirmwareList((ArrayList)fw.Deserialize(fs));
				}
			}
			else
			{
				// A null reader yields an empty list, because FirmwareList replaces a null
				// ArrayList with an empty one.
				return CreateFirmwareList(null);
			}
		}

		protected IFirmwareList LoadXML(DataReader fwFile, bool headerOnly)
		{
			// GetCallingAssembly gives the assembly of the code that called this method, and the
			// MD5 check is switched on.
			return LoadXML(Assembly.GetCallingAssembly(), fwFile, headerOnly, true);       
		}

		protected IFirmwareList LoadXML(Stream fwStream, bool headerOnly) 
		{
			return LoadXML(Assembly.GetCallingAssembly(), fwStream, headerOnly, true);
		}

		private IFirmwareList LoadXML(Assembly fwAssembly, DataReader fwFile, bool headerOnly, bool md5check)
		{
			int status = 0;
			FirmwareList list = new FirmwareList();

			if (fwFile != null)
			{
				XmlFwReader reader = new XmlFwReader();

				using (Stream fwStream = fwFile.CreateStream())
				{
					status = reader.Read(fwStream, list, fwAssembly, GetFirmwareItemType(), GetFlashBlockType(), GetFlashBlockCopyArgumentType(), headerOnly, md5check);
				}

				// A non-zero status is written to the console and leads to a null result; a null
				// reader leaves the status at 0 and returns an empty list.
				if (status != 0)
					Console.WriteLine(reader.LastError);
			}

			// The items are wrapped again by CreateFirmwareList, so a subclass's list type is
			// returned instead of the temporary FirmwareList.
			return (status == 0) ? CreateFirmwareList(list.GetFirmwareItems()) : null;
		}

		private IFirmwareList LoadXML(Assembly fwAssembly, Stream stream, bool headerOnly, bool md5check)
		{
			FirmwareList list = new FirmwareList();
			XmlFwReader reader = new XmlFwReader();

			int status = reader.Read(stream, list, fwAssembly, GetFirmwareItemType(), GetFlashBlockType(), GetFlashBlockCopyArgumentType(), headerOnly, md5check);

			if (status != 0)
				Console.WriteLine(reader.LastError);

			return (status == 0) ? CreateFirmwareList(list.GetFirmwareItems()) : null;
		}

		public virtual void Save(IFirmwareList firmwareList, string path)
		{
			// Existing firmware files are stored in binary format.
			SaveBinary(firmwareList, path);
		}

		public virtual void Save(IFirmwareList firmwareList, Stream stream)
		{
			// Existing firmware files are stored in binary format.
			SaveBinary(firmwareList, stream);
		}

		protected void SaveBinary(IFirmwareList firmwareList, string path)
		{
			FirmwareList fwList = firmwareList as FirmwareList;

			// A list that is not a FirmwareList is skipped without writing anything, and
			// File.Create overwrites an existing file.
			if (fwList != null)
			{
				ArrayList firmwareItems = fwList.GetFirmwareItems();
				if (firmwareItems == null)
					throw new FirmwareListException("FirmwareItems must not be null.");

				using (System.IO.FileStream fs = System.IO.File.Create(path))
				{
					this.SaveBinary(firmwareItems, fs);
				}
			}
		}

		protected void SaveBinary(IFirmwareList firmwareList, Stream stream)
		{
			FirmwareList fwList = firmwareList as FirmwareList;

			if (fwList != null)
			{
				ArrayList firmwareItems = fwList.GetFirmwareItems();

				if (firmwareItems == null)
					throw new FirmwareListException("FirmwareItems must not be null.");

				SaveBinary(firmwareItems, stream);
			}
		}

        private void SaveBinary(ArrayList firmwareItems, Stream stream)
		{
			BinaryFormatter fw = new BinaryFormatter {AssemblyFormat = FormatterAssemblyStyle.Simple};
			// Only the items' ArrayList is written, not the FirmwareList wrapper, which is what
			// LoadBinary expects to read back.
			fw.Serialize(stream, firmwareItems);
		}

		protected void SaveXML(IFirmwareList firmwareList, string path)
		{
			XmlDocument xmlDocument = new XmlDocument();

			XmlFwWriter writer = new XmlFwWriter();
			writer.Write(firmwareList, xmlDocument);

			// The file is written as UTF-8 without a byte order mark, and append is false, so an
			// existing file is replaced.
			using (TextWriter textWriter = new StreamWriter(path, false, new System.Text.UTF8Encoding(false)))
			{
				xmlDocument.Save(textWriter);
			}
		}

		protected void SaveXML(IFirmwareList firmwareList, Stream stream)
		{
			XmlDocument xmlDocument = new XmlDocument();

			XmlFwWriter writer = new XmlFwWriter();
			writer.Write(firmwareList, xmlDocument);

			TextWriter textWriter = new StreamWriter(stream, new System.Text.UTF8Encoding(false));
			xmlDocument.Save(textWriter);
			// The writer is flushed but not disposed, so the buffered XML reaches the stream while
			// the caller's stream stays open.
			textWriter.Flush();
		}
		#endregion

		#region IDisposebale interface
		public void Dispose()
		{
			// ClearPrivatePath removes every private path entry, not only the one the constructor
			// added.
			AppDomain.CurrentDomain.ClearPrivatePath();
		}
		#endregion    
	}
}
