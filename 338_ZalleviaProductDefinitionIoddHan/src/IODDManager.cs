using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling
{
    /// <summary>
    /// Class to access IODD information
    /// </summary>
    public class IODDManager
    {
        private IODD_generic.IODevice _ioDevice;
        private I_IODDLoader _loader;

        public const ushort GENERIC_VENDOR = 0xFFFF;
        public const uint GENERIC_DEVICE = 5000;

        #region IODDManager

        /// <summary>
        /// Generated IODevice object
        /// </summary>
        public IODD_generic.IODevice IODevice
        {
            get
            {
                if (_ioDevice == null)
                {
                    _ioDevice = _loader?.GetIODevice();
                    if(_ioDevice !=null)
                    {
                        DeviceFunctionT deviceFunction = _ioDevice.ProfileBody.DeviceFunction;
                        deviceFunction.DatatypeCollection.Datatype = deviceFunction.DatatypeCollection.Datatype.OrderBy(dt => dt.Id).ToList();
                        deviceFunction.VariableCollection.Variable = deviceFunction.VariableCollection.Variable.OrderBy(v => v.Id).ToList();
                    }
                }

                return _ioDevice;
            }
        }

        /// <summary>
        /// Generated UnitDefinitionObject
        /// </summary>
        public IODD_generic.IODDStandardUnitDefinitionsT Units
            => _loader?.GetUnits();

        /// <summary>
        /// Indicates, wether the loaded IODD is the generic IODD for unknwon. devices
        /// </summary>
        public bool IsGenericDevice =>
            IODevice.ProfileBody.DeviceIdentity.DeviceId == GENERIC_DEVICE &&
            IODevice.ProfileBody.DeviceIdentity.VendorId == GENERIC_VENDOR;

        /// <summary>
        /// Gets, wether the IODD file is valid or not
        /// </summary>
        public IoddState State { get; private set; }

        /// <summary>
        /// Loads an IODD file
        /// </summary>
        public void LoadIODD(Stream streamIODD)
        {
            //Work with a qualified stream
            Stream stream = ToSeekableStream(streamIODD);

            _ioDevice = null;
            State = IoddState.Unloaded;
            try
            {
                _loader = CreateLoader(stream);
                if (_loader == null)
                {
                    State = IoddState.Invalid;
                    return;
                }

                _loader.LoadIODD(stream);

                State = CheckIoddFile(stream, IODevice);
            }
            finally
            {
                //if we have created a copy of the stream dispose it, otherwise _fileStream.Dispose() will dispose the original StreamIODD as well
                if (stream != streamIODD)
                    stream.Dispose();
            }
        }
        
        private static IoddState CheckIoddFile(Stream stream, IODD_generic.IODevice device)
        {
            if (device == null)
                return IoddState.Unloaded;

            stream.Position = 0;
            BinaryReader reader = new BinaryReader(stream);
            uint checkSum = CRC32.CalculateChecksum(reader.ReadBytes((int)reader.BaseStream.Length));

            if (device.Stamp.Crc != 1337 && device.Stamp.Crc != checkSum)
                return IoddState.CrcError;

            if (device.ProfileHeader.ProfileIdentification != 0)
                return IoddState.InvalidProfile;

            return IoddState.Valid;
        }

        private static Stream ToSeekableStream(Stream sourceStream)
        {
            if (sourceStream.CanSeek)
                return sourceStream;

            MemoryStream target = new MemoryStream();
            sourceStream.CopyTo(target);
            target.Position = 0;
            return target;
        }

        /// <summary>
        /// Loads an IODD file
        /// </summary>
        public void LoadIODD(string path)
        {
            using (FileStream fileStream = File.OpenRead(path))
            {
                LoadIODD(fileStream);
            }
        }
        
        /// <summary>
        /// Unloads an IODD file
        /// </summary>
        public void UnloadIODD()
        {
            _loader = null;
            _ioDevice = null;
        }

        /// <summary>
        /// Checks, if the IODD is loadable by underlying IODD packages
        /// </summary>
        public static bool IsIODD(Stream streamIODD)
        {
            Stream stream = ToSeekableStream(streamIODD);
            try
            {
                return CreateLoader(stream) != null;
            }
            catch
            {
                //if not loadable, return false
                return false;
            }
            finally
            {
                //if we have created a copy of the stream dispose it, otherwise _fileStream.Dispose() will dispose the original StreamIODD as well
                if (stream != streamIODD)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// Checks, if the IODD is loadable by underlying IODD packages
        /// </summary>
        public static bool IsIODD(string path)
        {
            if (!File.Exists(path))
                return false;

            using (FileStream fileStream = File.OpenRead(path))
            {
                return IsIODD(fileStream);
            }
        }

        private static I_IODDLoader CreateLoader(Stream stream)
        {
            long startPosition = stream.Position;
            try
            {
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    //Read to descendant element, like "<IODD ..."
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            //Read until the containing NameSpaceURI contains "IODD1.0.1.xsd".
                            //As the schema location attribute is required to properly load the file
                            //and no other parts of the schema have this pattern, we do not need to check
                            //for the attribute name itself.
                            reader.MoveToFirstAttribute();
                            do
                            {
                                if (reader.Name.EndsWith("schemaLocation"))
                                {
                                    string trimmedValue = reader.Value.TrimEnd();
                                    if (trimmedValue.EndsWith("IODD1.0.1.xsd"))
                                        return new IODD_101.IODDLoader();
                                    if (trimmedValue.EndsWith("IODD1.1.xsd"))
                                        return new IODD_11.IODDLoader();
                                    return null;
                                }

                            } while (reader.MoveToNextAttribute());

                            //The schema location is always in the first attribute of the iodd element.
                            //Thus we can exit after reading the first element.
                            break;
                        }
                    }
                }

                //no matching IODD loader has been searched - IODD is not laodable
                return null;
            }
            finally
            {
                stream.Position = startPosition;
            }
        }

        /// <summary>
        /// Loads an additional language to an existing IODD file.
        /// The TextDefinitions and PrimaryLanguage-node must be there to be loaded.
        /// This is only for languages, that are available but not loaded at the moment.
        /// </summary>
        public void AddAdditionalLanguageFile(Stream langStream)
        {
            _loader.LoadAdditionalLanguage(langStream);
            _ioDevice = null;
        }

        /// <summary>
        /// Loads an additional language to an existing IODD file.
        /// The TextDefinitions and PrimaryLanguage-node must be there to be loaded.
        /// This is only for languages, that are available but not loaded at the moment.
        /// </summary>
        public void AddAdditionalLanguageFile(string path)
        {
            using (FileStream fileStream = File.OpenRead(path))
            {
                AddAdditionalLanguageFile(fileStream);
            }
        }

        #endregion

        #region IODD Helpers

        /// <summary>
        /// Merges an event text with the name and description
        /// </summary>
        public string GetEventTextCurrentLang(ushort code, string langCode)
        {
            EventDescT eventDescT = IODevice.ProfileBody.DeviceFunction.EventCollection.Event.Find(e => e.Code == code);
            if (eventDescT != null)
            {
                string eventText =GetText(eventDescT.Name.TextId, langCode);
                if (eventDescT.Description != null)
                    eventText += $" ({GetText(eventDescT.Description.TextId, langCode)})";

                return eventText;
            }
            return code.ToString();
        }

        /// <summary>
        /// Gets the process data with the according condition
        /// </summary>
        public ProcessDataT GetProcessData(byte conditionValue)
        {
            foreach (var item in IODevice.ProfileBody.DeviceFunction.ProcessDataCollection.ProcessData)
            {
                if (item.Condition == null)
                    return null;

                if (item.Condition.Value == conditionValue)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Gets the user interface process data reference
        /// </summary>
        public ProcessDataRefT GetProcessDataRef(string processDataId)
          => IODevice.ProfileBody.DeviceFunction.UserInterface.ProcessDataRefCollection
               .Find(t => t.ProcessDataId == processDataId);
        
        /// <summary>
        /// Returns the physical unit
        /// </summary>
        public string GetUnitAbbr(string unitCode)
        {
            if (unitCode == null)
                return string.Empty;

            UnitCollectionTUnit unit = Units.UnitCollection.Unit.Find(u => u.Code == unitCode);
            if (unit == null)
                return string.Empty;
            return unit.Abbr;
        }

        /// <summary>
        /// Returns the physical unit as string
        /// </summary>
        public string GetUnitText(string unitCode, string culture)
        {
            if (unitCode == null)
                return string.Empty;

            string retValue = string.Empty;
            try
            {
                string id = Units.UnitCollection.Unit.Find(u => u.Code == unitCode).TextId;
                retValue = Units.ExternalTextCollection.PrimaryLanguage.Text.Find(s => s.Id == id).Value;
                retValue = Units.ExternalTextCollection.Language.Find(l => l.Lang == culture).Text.Find(s => s.Id == id).Value;
            }
            catch { /* do nothing, just return string.Empty */ }

            return retValue;
        }

        /// <summary>
        /// Returns a Variable object from the IODD, found by a variableId
        /// </summary>
        /// <param name="variableId">Id of the variable</param>
        /// <returns>
        /// The found VariableT object
        /// </returns>
        public VariableT DereferenceVariable(string variableId)
          => IODevice.ProfileBody.DeviceFunction.VariableCollection.Variable
               .Find(v => v.Id == variableId);

        /// <summary>
        /// Returns a Datatype object from the IODD, found by a reference to a datatypeId
        /// </summary>
        /// <returns>
        /// The found DatatypeT object
        /// </returns>
        public DatatypeT DereferenceDatatype(DatatypeRefT datatypeRefT)
          => IODevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype
               .Find(d => d.Id == datatypeRefT.DatatypeId);

        /// <summary>
        /// Returns a Menu object from the IODD, found by a reference to a simple menu
        /// </summary>
        /// <param name="menuRef">Reference object of type UIMenuRefSimpleT</param>
        /// <returns>
        /// The found MenuT object
        /// </returns>
        public MenuT DereferenceMenu(UIMenuRefSimpleT menuRef)
          => IODevice.ProfileBody.DeviceFunction.UserInterface.MenuCollection.Menu
               .Find(m => m.Id == menuRef.MenuId);

        /// <summary>
        /// Returns a all Language codes available in the IODD
        /// </summary>
        public IEnumerable<string> GetLanguageCodes()
        {
            try
            {
                return IODevice.ExternalTextCollection.Language.Select(l => l.Lang);
            }
            catch
            {
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Returns the default (PrimaryLanguage) for the given key or null
        /// </summary>
        public string GetDefaultText(string key)
        {
            try
            {
                return IODevice.ExternalTextCollection.PrimaryLanguage.Text.Find(s => s.Id == key)?.Value;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Returns the value for the given key and language or null (if key or language is not found)
        /// </summary>
        public string GetText(string key, string langCode)
        {
            try
            {
                return IODevice.ExternalTextCollection.Language.Find(l => l.Lang == langCode)?.Text.Find(s => s.Id == key)
                  ?.Value;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Merges two arrays
        /// </summary>
        private static T[] MergeArray<T>(T[] first, T[] last)
        {
            int firstOldLength = first.Length;
            int lastOldLength = last.Length;
            T[] result = new T[firstOldLength + lastOldLength];
            Array.Copy(first, 0, result, 0, firstOldLength);
            Array.Copy(last, 0, result, firstOldLength, lastOldLength);
            return result;
        }

        #endregion
    }
}
