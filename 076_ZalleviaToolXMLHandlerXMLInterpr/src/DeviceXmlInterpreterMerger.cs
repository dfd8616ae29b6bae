using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter
{
    /// <summary>
    /// Merges the default, optional and firmware device xml files.
    /// </summary>
    public class DeviceXmlInterpreterMerger : IDeviceXmlInterpreterMerger, IDisposable
    {
        #region fields

        private ISchemaValidatorFactory _schemaValidatorFactory;

        private KeyValuePair<string, byte[]> _firmwareDeviceXmlFile;
        private IDeviceXmlInterpreter _firmwareDeviceXmlInterpreter;
        private bool _firmwareDeviceXmlNotParsable;

        private KeyValuePair<string, byte[]> _optionalDeviceXmlFile;
        private IDeviceXmlInterpreter _optionalDeviceXmlInterpreter;
        private bool _optionalDeviceXmlNotParsable;

        private KeyValuePair<string, byte[]> _defaultDeviceXmlFile;
        private IDeviceXmlInterpreter _defaultDeviceXmlInterpreter;
        private bool _defaultDeviceXmlNotParsable;

        private List<IParameterInfo> _mergedParameterInfosList;
        private List<IDiagnosisDefinition> _mergedDiagnosisDefinitionsList;
        private List<IMethodDefinition> _methodDefinitionsList;

        private List<DataTypeDefinition> _mergedSimpleTypesList;
        private List<EnumDefinition> _mergedEnumslist;
        private List<DataTypeDefinition> _mergedTypeslist;
        private List<KeyValueFileInfoWrapper<uint, string>> _mergedRoleslist;
        private List<PhysicalQuantity> _mergedPhysicalQuantitieslist;
        private List<Association> _mergedAssociationslist;
        private List<KeyValueFileInfoWrapper<uint, string>> _mergedDataStorageslist;
        private List<KeyValueFileInfoWrapper<uint, string>> _mergedReInitGroupslist;
        private List<KeyValueFileInfoWrapper<uint, string>> _mergedToolGroupslist;

        public event EventHandler FirmwareDeviceXmlInterpreterChanged;
        public event EventHandler OptionalDeviceXmlInterpreterChanged;
        public event EventHandler DefaultDeviceXmlInterpreterChanged;

        private readonly object _setDeviceXmlLock = new object();

        #endregion

        #region constructors

        public DeviceXmlInterpreterMerger(ISchemaValidatorFactory schemaValidatorFactory,
            KeyValuePair<string, byte[]> defaultXmlFile)
        {
            _schemaValidatorFactory = schemaValidatorFactory;
            DefaultDeviceXmlFile = defaultXmlFile;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the UTF8 encoded text of the default xml file
        /// </summary>
        public string DefaultDeviceXmlFileText
        {
            // Decodes the stored bytes as UTF-8. Returns null when no content is set; empty
            // content gives an empty string.
            get
            {
                if (DefaultDeviceXmlFile.Value == null)
                {
                    return null;
                }

                return System.Text.Encoding.UTF8.GetString(DefaultDeviceXmlFile.Value, 0, DefaultDeviceXmlFile.Value.Length);
            } 
        }
        /// <summary>
        /// Gets or sets the item containing the default XML file name and binary content.
        /// </summary>
        /// <value>
        /// The item containing the default XML file name and binary content.
        /// </value>
        public KeyValuePair<string, byte[]> DefaultDeviceXmlFile
        {
            get => _defaultDeviceXmlFile;
            // Setting a file is serialized by one lock shared by all three files, so parsing and
            // cache resets never interleave. Content is compared byte by byte, and the setter
            // returns early only when the old and new contents are both non-null, equal, and have
            // the same name. A null content is therefore always reparsed and always raises the
            // event.
            set
            {
                lock (_setDeviceXmlLock)
                {
                    if (_defaultDeviceXmlFile.Value != null && 
                        value.Value != null &&
                        _defaultDeviceXmlFile.Value.SequenceEqual(value.Value) && 
                        Equals(_defaultDeviceXmlFile.Key, value.Key))
                    {
                        return;
                    }

                    // The new file is stored before parsing, so it is kept even when parsing fails
                    // or throws.
                    _defaultDeviceXmlFile = value;
                    try
                    {
                        // Only DeviceXmlParseException is handled here. Any other exception
                        // propagates, but the finally block still raises the event.
                        DefaultDeviceXml = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(_defaultDeviceXmlFile, FileSourceEnum.DefaultDevice, _schemaValidatorFactory);
                        DefaultDeviceXmlNotParsable = false;
                    }
                    catch (DeviceXmlParseException)
                    {
                        // Setting the interpreter to null still clears the merged caches, so stale
                        // merges of the previous file do not survive.
                        DefaultDeviceXml = null;

                        DefaultDeviceXmlNotParsable = true;
                    }
                    finally
                    {
                        // Raised on every accepted change, success or failure. The sender is the
                        // new interpreter, or null when parsing failed.
                        DefaultDeviceXmlInterpreterChanged?.Invoke(DefaultDeviceXml, EventArgs.Empty);
                    }
                }
            }
        }

        public bool DefaultDeviceXmlNotParsable
        {
            get => _defaultDeviceXmlNotParsable;
            private set
            {
                if (_defaultDeviceXmlNotParsable == value)
                {
                    return;
                }
                _defaultDeviceXmlNotParsable = value;
            }
        }

        public IDeviceXmlInterpreter DefaultDeviceXml
        {
            // The interpreter setter always clears every merged cache before storing the new
            // value, including when the value is null.
            get => _defaultDeviceXmlInterpreter;
            private set
            {
                ClearData();
                _defaultDeviceXmlInterpreter = value;
            }
        }

        /// <summary>
        /// Gets the UTF8 encoded file text of the firmware device xml.
        /// </summary>
        public string FirmwareDeviceXmlFileText
        {
            get
            {
                if (FirmwareDeviceXmlFile.Value == null)
                {
                    return null;
                }

                return System.Text.Encoding.UTF8.GetString(FirmwareDeviceXmlFile.Value, 0,
                    FirmwareDeviceXmlFile.Value.Length);
            }
            
        }
        /// <summary>
        /// Gets or sets the firmware device XML file.
        /// </summary>
        /// <value>
        /// The firmware device XML file.
        /// </value>
        public KeyValuePair<string, byte[]> FirmwareDeviceXmlFile
        {
            get => _firmwareDeviceXmlFile;
            set
            {
                lock (_setDeviceXmlLock)
                {
                    if (_firmwareDeviceXmlFile.Value != null &&
                        value.Value != null &&
                        _firmwareDeviceXmlFile.Value.SequenceEqual(value.Value) &&
                        Equals(_firmwareDeviceXmlFile.Key, value.Key))
                    {
                        return;
                    }

                    _firmwareDeviceXmlFile = value;
                    try
                    {
                        // A null firmware interpreter makes the getters skip the firmware pass.
                        FirmwareDeviceXml = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(_firmwareDeviceXmlFile, FileSourceEnum.FirmwareDevice, _schemaValidatorFactory);
                        FirmwareDeviceXmlNotParsable = false;
                    }
                    catch (DeviceXmlParseException)
                    {
                        FirmwareDeviceXml = null;

                        FirmwareDeviceXmlNotParsable = true;
                    }
                    finally
                    {
                        FirmwareDeviceXmlInterpreterChanged?.Invoke(FirmwareDeviceXml, EventArgs.Empty);
                    }
                }
            }
        }

        public bool FirmwareDeviceXmlNotParsable
        {
            get => _firmwareDeviceXmlNotParsable;
            private set
            {
                if (_firmwareDeviceXmlNotParsable == value)
                {
                    return;
                }
                _firmwareDeviceXmlNotParsable = value;
            }
        }

        public IDeviceXmlInterpreter FirmwareDeviceXml
        {
            get => _firmwareDeviceXmlInterpreter;
            private set
            {
                ClearData();
                _firmwareDeviceXmlInterpreter = value;
            }
        }

        /// <summary>
        /// Gets the UTF8 encoded file text of the optional device xml.
        /// </summary>
        public string OptionalDeviceXmlFileText
        {
            get
            {
                if (OptionalDeviceXmlFile.Value == null)
                {
                    return null;
                }

                return System.Text.Encoding.UTF8.GetString(OptionalDeviceXmlFile.Value, 0,
                                    OptionalDeviceXmlFile.Value.Length);
            }
        }
        /// <summary>
        /// Gets or sets the optional device XML file.
        /// </summary>
        /// <value>
        /// The optional device XML file.
        /// </value>
        public KeyValuePair<string, byte[]> OptionalDeviceXmlFile
        {
            get => _optionalDeviceXmlFile;
            set
            {
                lock (_setDeviceXmlLock)
                {
                    if (_optionalDeviceXmlFile.Value != null &&
                        value.Value != null &&
                        _optionalDeviceXmlFile.Value.SequenceEqual(value.Value) &&
                        Equals(_optionalDeviceXmlFile.Key, value.Key))
                    {
                        return;
                    }

                    _optionalDeviceXmlFile = value;
                    try
                    {
                        // An unparsable optional file leaves the interpreter null, and the getters
                        // then skip the optional pass.
                        OptionalDeviceXml = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(_optionalDeviceXmlFile, FileSourceEnum.OptionalDeviceXml, _schemaValidatorFactory);
                        OptionalDeviceXmlNotParsable = false;
                    }
                    catch (DeviceXmlParseException)
                    {
                        OptionalDeviceXml = null;

                        OptionalDeviceXmlNotParsable = true;
                    }
                    finally
                    {
                        OptionalDeviceXmlInterpreterChanged?.Invoke(OptionalDeviceXml, EventArgs.Empty);
                    }
                }
            }
        }

        public bool OptionalDeviceXmlNotParsable
        {
            get => _optionalDeviceXmlNotParsable;
            private set
            {
                if (_optionalDeviceXmlNotParsable == value)
                {
                    return;
                }
                _optionalDeviceXmlNotParsable = value;
            }
        }

        public IDeviceXmlInterpreter OptionalDeviceXml
        {
            get => _optionalDeviceXmlInterpreter;
            private set
            {
                ClearData();
                _optionalDeviceXmlInterpreter = value;
            }
        }

        #endregion

        #region methods

        #region data accessor methods

        /// <summary>
        /// Gets the tool groups merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedToolGroups()
        {
            // Lazy cache. ClearData sets it back to null whenever any of the three interpreters is
            // replaced, so the merge runs again on the next call. A default interpreter must be
            // set by then, since its list is read without a null check.
            if (_mergedToolGroupslist == null)
            {
                //1. setup the default parameters.
                _mergedToolGroupslist = DefaultDeviceXml.ToolGroups.ToList();
                CleanupFileInfoWrapper(_mergedToolGroupslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.ToolGroups.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    // The target source is always the default file, even for the firmware pass,
                    // because the merged list is treated as the default-based view.
                    GenericListMerge(_mergedToolGroupslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                // Firmware is merged after optional, so on a shared key the firmware entry is the
                // one kept.
                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.ToolGroups.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedToolGroupslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            // Returns a copy so callers cannot add or remove entries in the cache; the entries
            // themselves are shared.
            return _mergedToolGroupslist.ToList();
        }


        /// <summary>
        /// Gets the re-init groups merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedReInitGroups()
        {
            if (_mergedReInitGroupslist == null)
            {
                //1. setup the default parameters.
                _mergedReInitGroupslist = DefaultDeviceXml.ReInitGroups.ToList();
                CleanupFileInfoWrapper(_mergedReInitGroupslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.ReInitGroups.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedReInitGroupslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.ReInitGroups.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedReInitGroupslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedReInitGroupslist.ToList();
        }


        /// <summary>
        /// Gets the data storages merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedDataStorages()
        {
            if (_mergedDataStorageslist == null)
            {
                //1. setup the default parameters.
                _mergedDataStorageslist = DefaultDeviceXml.DataStorages.ToList();
                CleanupFileInfoWrapper(_mergedDataStorageslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.DataStorages.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedDataStorageslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.DataStorages.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedDataStorageslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedDataStorageslist.ToList();
        }

        /// <summary>
        /// Gets the associations merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<Association> GetMergedAssociations()
        {
            if (_mergedAssociationslist == null)
            {
                //1. setup the default parameters.
                _mergedAssociationslist = DefaultDeviceXml.Associations.ToList();
                CleanupFileInfoWrapper(_mergedAssociationslist, FileSourceEnum.DefaultDevice);
                // Reset runs again before the optional and firmware passes, because each merge
                // mutates the objects in the target list.
                ResetAssociations(_mergedAssociationslist);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.Associations.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    ResetAssociations(_mergedAssociationslist);
                    GenericListMerge(_mergedAssociationslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.Associations.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    ResetAssociations(_mergedAssociationslist);
                    GenericListMerge(_mergedAssociationslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedAssociationslist.ToList();
        }

        /// <summary>
        /// Called before each merge pass so that state left on the association objects by a
        /// previous merge does not carry into this one.
        /// </summary>
        private void ResetAssociations(List<Association> list)
        {
            foreach (var association in list)
            {
                association.Reset();
            }
        }

        /// <summary>
        /// Gets the physical quantities merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<IPhysicalQuantity> GetMergedPhysicalQuantities()
        {
            if (_mergedPhysicalQuantitieslist == null)
            {
                //1. setup the default parameters.
                _mergedPhysicalQuantitieslist = DefaultDeviceXml.PhysicalQuantities.ToList();
                CleanupFileInfoWrapper(_mergedPhysicalQuantitieslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.PhysicalQuantities.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);
                    
                    GenericListMerge(_mergedPhysicalQuantitieslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.PhysicalQuantities.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedPhysicalQuantitieslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedPhysicalQuantitieslist.ToList();
        }

        /// <summary>
        /// Gets the roles merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedRoles()
        {
            if (_mergedRoleslist == null)
            {
                //1. setup the default parameters.
                _mergedRoleslist = DefaultDeviceXml.Roles.ToList();
                CleanupFileInfoWrapper(_mergedRoleslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.Roles.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);
                    
                    GenericListMerge(_mergedRoleslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.Roles.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedRoleslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedRoleslist.ToList();
        }



        /// <summary>
        /// Gets the types merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<DataTypeDefinition> GetMergedTypes()
        {
            if (_mergedTypeslist == null)
            {
                //1. setup the default parameters.
                _mergedTypeslist = DefaultDeviceXml.TypesDictionary.ToList();
                CleanupFileInfoWrapper(_mergedTypeslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.TypesDictionary.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedTypeslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.TypesDictionary.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedTypeslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedTypeslist.ToList();
                
        }


        /// <summary>
        /// Gets the enum definitions merged from the specified data sources.
        /// </summary>
        /// <returns>An enumerable of merged enum definitions</returns>
        public IEnumerable<EnumDefinition> GetMergedEnums()
        {
            if (_mergedEnumslist == null)
            {
                //1. setup the default parameters.
                _mergedEnumslist = DefaultDeviceXml.EnumsList.ToList();
                CleanupFileInfoWrapper(_mergedEnumslist, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.EnumsList.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedEnumslist, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.EnumsList.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedEnumslist, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            // Returns the cached list itself, not a copy.
            return _mergedEnumslist;
        }

        /// <summary>
        /// Gets the simple types.
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<DataTypeDefinition> GetMergedSimpleTypes()
        {
            if (_mergedSimpleTypesList == null)
            {
                //1. setup the default parameters.
                _mergedSimpleTypesList = DefaultDeviceXml.SimpleTypesList.ToList();
                CleanupFileInfoWrapper(_mergedSimpleTypesList, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.SimpleTypesList.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedSimpleTypesList, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.SimpleTypesList.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedSimpleTypesList, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedSimpleTypesList;
        }

        /// <summary>
        /// Gets the parameters merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IParameterInfo> GetMergedParameterInfos()
        {
            if (_mergedParameterInfosList == null)
            {
                //1. setup the default parameters.
                var tmpDefault = DefaultDeviceXml.ParameterInfos?.ToList();
                // ParameterInfos may be null. The null-conditional copies then give a null list,
                // which the merge overloads skip. With a null default list the merged result stays
                // null.
                CleanupFileInfoWrapper(tmpDefault, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.ParameterInfos?.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(tmpDefault, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.ParameterInfos?.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(tmpDefault, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }

                // The cache is assigned only after both merges, so a failure midway leaves it null
                // and the next call retries.
                _mergedParameterInfosList = tmpDefault;
            }

            return _mergedParameterInfosList;
        }

        /// <summary>
        /// Gets the diagnosis definitions merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IDiagnosisDefinition> GetMergedDiagnosisDefinitions()
        {
            if (_mergedDiagnosisDefinitionsList == null)
            {
                //1. setup the default diagnosis definition
                _mergedDiagnosisDefinitionsList = DefaultDeviceXml.DiagnosisDefinitions.ToList();
                CleanupFileInfoWrapper(_mergedDiagnosisDefinitionsList, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.DiagnosisDefinitions.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_mergedDiagnosisDefinitionsList, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.DiagnosisDefinitions.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_mergedDiagnosisDefinitionsList, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _mergedDiagnosisDefinitionsList;
        }

        /// <summary>
        /// Gets the method definitions merged from the specified data sources.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IMethodDefinition> GetMergedMethodDefinitions()
        {
            if (_methodDefinitionsList == null)
            {
                //1. setup the default method definition
                _methodDefinitionsList = DefaultDeviceXml.MethodDefinitions.ToList();
                CleanupFileInfoWrapper(_methodDefinitionsList, FileSourceEnum.DefaultDevice);

                if (OptionalDeviceXml != null)
                {
                    //2. merge in optional values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpOptionalList = OptionalDeviceXml.MethodDefinitions.ToList();
                    CleanupFileInfoWrapper(tmpOptionalList, FileSourceEnum.OptionalDeviceXml);

                    GenericListMerge(_methodDefinitionsList, DefaultDeviceXml.SourceEnum, tmpOptionalList, OptionalDeviceXml.SourceEnum);
                }

                if (FirmwareDeviceXml != null)
                {
                    //3. merge in firmware values. Parameters that are in both lists will only be added once, but the entry is added to "in both" Zones
                    var tmpFirmwareList = FirmwareDeviceXml.MethodDefinitions.ToList();
                    CleanupFileInfoWrapper(tmpFirmwareList, FileSourceEnum.FirmwareDevice);

                    GenericListMerge(_methodDefinitionsList, DefaultDeviceXml.SourceEnum, tmpFirmwareList, FirmwareDeviceXml.SourceEnum);
                }
            }

            return _methodDefinitionsList;
        }

        /// <summary>
        /// Overwrites all info that the specified file has been merged. Prepares the file info wrapper for merging.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="fileSourceEnum">The file source enum.</param>
        private static void CleanupFileInfoWrapper(IEnumerable list, FileSourceEnum fileSourceEnum)
        {
            if (list == null)
            {
                return;
            }

            foreach (var item in list)
            {
                var i = item as FileInfoWrapper;
                if (i != null)
                {
                    i.HasHardConflict = false;
                    if (fileSourceEnum == FileSourceEnum.DefaultDevice)
                    {
                        i.IsInOptional = null;
                        i.IsInFirmware = null;
                    }
                    else if (fileSourceEnum == FileSourceEnum.FirmwareDevice)
                    {
                        i.IsInOptional = null;
                        i.IsInDefault = null;
                    }
                    else if (fileSourceEnum == FileSourceEnum.OptionalDeviceXml)
                    {
                        i.IsInFirmware = null;
                        i.IsInDefault = null;
                    }
                }
            }
        }

        /// <summary>
        /// Merges keyValueFileInfoWrappers
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge<T>(List<KeyValueFileInfoWrapper<uint, T>> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<KeyValueFileInfoWrapper<uint, T>> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    // This runs before the loop, so target entries that the source later matches
                    // are set back to true through the replacing item.
                    x.SetIsInLabel(sourceFileSourceEnum, false);
                }
                foreach (var item in sourceList)
                {
                    // Linear search per item, so merging n by m entries costs n*m comparisons.
                    // When keys repeat in the target, only the first match is replaced.
                    var other = targetList.FirstOrDefault(x => x.Key == item.Key);

                    if (other == null)
                    {
                        item.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce
                        targetList.Remove(other);
                        // Copies the file flags that were built up so far from the replaced entry
                        // onto the incoming one. Without this, flags from earlier merges (for
                        // example the optional pass) would be lost.
                        item.UpdateFileInfoWrapperInformation(other, targetFileSourceEnum, sourceFileSourceEnum);

                        //Write in new data
                        item.SetIsInLabel(targetFileSourceEnum, true);
                        targetList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the associations.
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List<Association> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<Association> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    x.SetIsInLabel(sourceFileSourceEnum, false);
                }
                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => x.Id == item.Id);

                    if (other == null)
                    {
                        item.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data source
                        targetList.Remove(other);
                        if (item != null)
                        {
                            item.UpdateFileInfoWrapperInformation(other, targetFileSourceEnum, sourceFileSourceEnum);
                            if (item.Name != other.Name)
                            {
                                item.HasHardConflict = true;
                            }

                            // Only the first matching name applies. Associations with other names
                            // are replaced without content merging.
                            if (item.Name == RecordSetTransitionsDescriptionInterpreterBase.AssociationName)
                            {
                                var mergeRes =
                                    RecordSetTransitionsDescriptionInterpreterBase.MergeAssociations(item,
                                        targetFileSourceEnum, other, sourceFileSourceEnum);
                                if (mergeRes)
                                {
                                    item.HasHardConflict = true;
                                }
                            }
                            else if (item.Name == RecordSetsDescriptionInterpreterBase.AssociationName)
                            {
                                var mergeRes =
                                    RecordSetsDescriptionInterpreterBase.MergeAssociations(item,
                                        targetFileSourceEnum, other, sourceFileSourceEnum);
                                if (mergeRes)
                                {
                                    item.HasHardConflict = true;
                                }
                            }
                            else if (item.Name == RecordSetGroupsDescriptionInterpreterBase.AssociationName)
                            {
                                var mergeRes =
                                    RecordSetGroupsDescriptionInterpreterBase.MergeAssociations(item,
                                        targetFileSourceEnum, other, sourceFileSourceEnum);
                                if (mergeRes)
                                {
                                    item.HasHardConflict = true;
                                }
                            }
                            else if (item.Name == TraceSignalCommonListDescriptionInterpreterBase.AssociationName)
                            {
                                var mergeRes =
                                    TraceSignalCommonListDescriptionInterpreterBase.MergeAssociations(item,
                                        targetFileSourceEnum, other, sourceFileSourceEnum);
                                if (mergeRes)
                                {
                                    item.HasHardConflict = true;
                                }
                            }
                            

                            //Write in new data
                            item.SetIsInLabel(targetFileSourceEnum, true);
                            targetList.Add(item);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Merges the DataTypeDefinitions
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List<DataTypeDefinition> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<DataTypeDefinition> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    x.SetIsInLabel(sourceFileSourceEnum, false);
                }
                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => x.Id == item.Id);

                    if (other == null)
                    {
                        item.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce
                        targetList.Remove(other);
                        item.UpdateFileInfoWrapperInformation(other, targetFileSourceEnum, sourceFileSourceEnum);

                        //Write in new data
                        item.SetIsInLabel(targetFileSourceEnum, true);
                        targetList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the parameterInfos
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List<IParameterInfo> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<IParameterInfo> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (targetList != null && sourceList != null)
            {
                // Entries that are not FileInfoWrapper are merged but carry no file flags or
                // conflict marks.
                foreach (var x in targetList)
                {
                    (x as FileInfoWrapper)?.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => Equals(x.ParameterIdentifier, item.ParameterIdentifier));

                    if (other == null)
                    {
                        (item as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce, by leting the source merge into the target list.
                        targetList.Remove(other);

                        //Overwrite the baggage
                        var fiw = item as FileInfoWrapper;
                        if (fiw != null)
                        {
                            fiw.UpdateFileInfoWrapperInformation(other as FileInfoWrapper, targetFileSourceEnum, sourceFileSourceEnum);

                            if (item.ValueType != other.ValueType)
                            {
                                fiw.HasHardConflict = true;
                            }

                            if (item.IsSafetyParameter != other.IsSafetyParameter)
                            {
                                fiw.HasHardConflict = true;
                            }

                            if (item.IsSafetyCrc != other.IsSafetyCrc)
                            {
                                fiw.HasHardConflict = true;
                            }

                            //Write in new data
                            fiw.SetIsInLabel(targetFileSourceEnum, true);
                        }

                        // Added even when the item is not a FileInfoWrapper, so replacement never
                        // depends on flag support.
                        targetList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the diagnosisList
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List
            <IDiagnosisDefinition> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<IDiagnosisDefinition> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    (x as FileInfoWrapper)?.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => Equals(x.DiagnosisIdentifier, item.DiagnosisIdentifier));

                    if (other == null)
                    {
                        (item as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce, by leting the source merge into the target list.
                        targetList.Remove(other);

                        //Overwrite the baggage
                        var fiw = item as FileInfoWrapper;
                        if (fiw != null)
                        {
                            fiw.UpdateFileInfoWrapperInformation(other as FileInfoWrapper, targetFileSourceEnum, sourceFileSourceEnum);

                            // Only the log settings and error reaction ids count as a hard
                            // conflict; other differences are taken from the source silently.
                            if (item.DiagLogSettingsId != other.DiagLogSettingsId 
                                || item.ErrorReactionId != other.ErrorReactionId)
                            {
                                fiw.HasHardConflict = true;
                            }

                            //Restore the baggage
                            fiw.SetIsInLabel(targetFileSourceEnum, true);
                        }

                        targetList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the methodDefinitionList
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List
            <IMethodDefinition> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<IMethodDefinition> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    (x as FileInfoWrapper)?.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => Equals(x.MethodIdentifier, item.MethodIdentifier));

                    if (other == null)
                    {
                        (item as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce, by leting the source merge into the target list.
                        targetList.Remove(other);

                        //Overwrite the baggage
                        var fiw = item as FileInfoWrapper;
                        if (fiw != null)
                        {
                            fiw.UpdateFileInfoWrapperInformation(other as FileInfoWrapper, targetFileSourceEnum, sourceFileSourceEnum);

                            // Differing input or output parameter counts are a conflict on their
                            // own. The per-position checks below then run only when the input
                            // counts match, to avoid indexing past the shorter list. Output
                            // parameters are compared by count only.
                            if (item.InputParameters.Count() != other.InputParameters.Count() ||
                                item.OutputParameters.Count() != other.OutputParameters.Count() )
                            {
                                fiw.HasHardConflict = true;
                            }

                            List<IMethodVarDefinition> inItemInputParameters = item.InputParameters.ToList();
                            List<IMethodVarDefinition> inOtherInputParameters = other.InputParameters.ToList();
                            if (item.InputParameters.Count() == other.InputParameters.Count())
                            {
                                // Comparison is by position, so reordering the same input
                                // parameters in one file counts as a conflict.
                                for (int i = 0; i < inItemInputParameters.Count; i++)
                                {
                                    if (inItemInputParameters[i].ValueType != inOtherInputParameters[i].ValueType
                                        || inItemInputParameters[i].ArraySize != inOtherInputParameters[i].ArraySize
                                        || inItemInputParameters[i].ArrayBindingDataName != inOtherInputParameters[i].ArrayBindingDataName
                                        || inItemInputParameters[i].IsArrayBinding != inOtherInputParameters[i].IsArrayBinding
                                        || inItemInputParameters[i].IsArray != inOtherInputParameters[i].IsArray)
                                    {
                                        fiw.HasHardConflict = true;
                                    }
                                }
                            }

                            //Restore the baggage
                            fiw.SetIsInLabel(targetFileSourceEnum, true);
                        }

                        targetList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the EnumDefinitionList
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List
            <EnumDefinition> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<EnumDefinition> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    (x as FileInfoWrapper)?.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => x.Id == item.Id);

                    if (other == null)
                    {
                        (item as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce, by leting the source merge into the target list.
                        targetList.Remove(other);

                        //Overwrite the baggage
                        var fiw = item as FileInfoWrapper;
                        if (fiw != null)
                        {
                            fiw.UpdateFileInfoWrapperInformation(other as FileInfoWrapper, targetFileSourceEnum, sourceFileSourceEnum);


                            // Enum values are unioned rather than replaced. For example, source
                            // entries {A, B} merged with target entries {B, C} give {A, B, C},
                            // with duplicates removed by the EnumEntry equality. The result is a
                            // clone of the source definition, so the source interpreter's own
                            // object is not changed.
                            List<EnumEntry> enumAll = item.EnumPossibilities.ToList() ;
                            enumAll.AddRange(other.EnumPossibilities);
                            enumAll = enumAll.Distinct().ToList();

                            // The matching entry was already removed above; this second removal
                            // finds nothing else unless a duplicate Id remains.
                            targetList.Remove(other);
                            EnumDefinition elementToAdd = item.Clone();
                            elementToAdd.EnumPossibilities = enumAll;
                            // The clone is added, not the source item. Only the clone is marked as
                            // present in the target file, after it has been added.
                            targetList.Add(elementToAdd);
                            //Restore the baggage
                            (elementToAdd as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the phyUnitList
        /// </summary>
        /// <param name="targetList">The target list.</param>
        /// <param name="targetFileSourceEnum">The target file source enum.</param>
        /// <param name="sourceList">The source list.</param>
        /// <param name="sourceFileSourceEnum">The source file source enum.</param>
        private static void GenericListMerge(List
            <PhysicalQuantity> targetList,
            FileSourceEnum targetFileSourceEnum,
            List<PhysicalQuantity> sourceList,
            FileSourceEnum sourceFileSourceEnum)
        {
            if (sourceList != null)
            {
                foreach (var x in targetList)
                {
                    (x as FileInfoWrapper)?.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var item in sourceList)
                {
                    var other = targetList.FirstOrDefault(x => x.Id == item.Id);

                    if (other == null)
                    {
                        (item as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, false);
                        targetList.Add(item);
                    }
                    else
                    {
                        //Clean up "baggage" of the source data souce, by leting the source merge into the target list.
                        targetList.Remove(other);

                        //Overwrite the baggage
                        var fiw = item as FileInfoWrapper;
                        if (fiw != null)
                        {
                            fiw.UpdateFileInfoWrapperInformation(other as FileInfoWrapper, targetFileSourceEnum, sourceFileSourceEnum);

                            // Units are unioned like enum values. For example, units {m, cm}
                            // merged with {cm, mm} give {m, cm, mm}, and the clone of the source
                            // quantity carries the union.
                            List<PhysicalUnitDefinition> unitAll = item.UnitDefinitions.ToList();
                            unitAll.AddRange(other.UnitDefinitions);
                            unitAll = unitAll.Distinct().ToList();

                            targetList.Remove(other);
                            PhysicalQuantity elementToAdd = item.Clone();
                            elementToAdd.UnitDefinitions = unitAll;
                            targetList.Add(elementToAdd);
                            //Restore the baggage
                            (elementToAdd as FileInfoWrapper)?.SetIsInLabel(targetFileSourceEnum, true);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Setting the firmware and optional files through their properties reparses the empty
        /// values and raises their changed events before the interpreter fields are nulled.
        /// </summary>
        public void Dispose()
        {
            _schemaValidatorFactory = null;

            _mergedParameterInfosList = null;
            _mergedParameterInfosList = null;
            _mergedDiagnosisDefinitionsList = null;
            _methodDefinitionsList = null;

            _mergedSimpleTypesList = null;
            _mergedEnumslist = null;
            _mergedTypeslist = null;
            _mergedRoleslist = null;
            _mergedPhysicalQuantitieslist = null;
            _mergedAssociationslist = null;
            _mergedDataStorageslist = null;
            _mergedReInitGroupslist = null;
            _mergedToolGroupslist = null;

            _defaultDeviceXmlInterpreter = null;

            FirmwareDeviceXmlFile = new KeyValuePair<string, byte[]>();
            _firmwareDeviceXmlInterpreter = null;
            FirmwareDeviceXmlNotParsable = false;

            OptionalDeviceXmlFile = new KeyValuePair<string, byte[]>();
            _optionalDeviceXmlInterpreter = null;
            OptionalDeviceXmlNotParsable = false;
        }

        /// <summary>
        /// Drops every merged cache. The next getter call rebuilds it from whichever interpreters
        /// are currently set.
        /// </summary>
        private void ClearData()
        {
            _mergedParameterInfosList = null;
            _mergedDiagnosisDefinitionsList = null;
            _methodDefinitionsList = null;

            _mergedSimpleTypesList = null;
            _mergedEnumslist = null;
            _mergedTypeslist = null;
            _mergedRoleslist = null;
            _mergedPhysicalQuantitieslist = null;
            _mergedAssociationslist = null;
            _mergedDataStorageslist = null;
            _mergedReInitGroupslist = null;
            _mergedToolGroupslist = null;

        }

        /// <summary>
        /// Replaces both files in one call. The default file is parsed first and stored only when
        /// parsing succeeds; on a DeviceXmlParseException the previous default interpreter, file
        /// and flag stay as they were. A null default content leaves the default untouched. The
        /// firmware file then goes through its property setter, so its event and cache reset happen
        /// as usual.
        /// </summary>
        public void SetDefaultAndFirmwareDeviceXmlFile(
            KeyValuePair<string, byte[]> defaultFile,
            KeyValuePair<string, byte[]> firmwareFile)
        {
            lock (_setDeviceXmlLock)
            {
                if (defaultFile.Value != null)
                {
                    try
                    {
                        // Assigning the interpreter clears all merged caches before the new one is
                        // stored, so later getters merge against this default.
                        DefaultDeviceXml = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(defaultFile, FileSourceEnum.DefaultDevice, _schemaValidatorFactory);
                        DefaultDeviceXmlNotParsable = false;
                        // The file is stored only after a successful parse, so the file and the
                        // interpreter always describe the same content.
                        _defaultDeviceXmlFile = defaultFile;
                    }
                    catch (DeviceXmlParseException)
                    {
                        //The previous default device xml is kept.
                    }
                }

                // Always applied, even when the default file was null or failed to parse.
                FirmwareDeviceXmlFile = firmwareFile;
            }
        }
    }
}
