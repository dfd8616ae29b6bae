/*
 * Converts the symbol configuration of the primary project's PLC devices into HMI tag dictionaries
 * and protocol nodes, and also finds, launches and configures the newest Designer Studio found in
 * the registry. The version helpers read subkey names under HKEY_CLASSES_ROOT, parse them into
 * DSVersion values and pick the highest, which LaunchDS and SetHMIAddressInRegistry then use.
 * CreateHMIFiles walks each PLC's selected signatures and passes every variable to GetDSDataType.
 * GetDSDataType classifies the type and recurses through the basic, array and struct builders into
 * a DSDataType tree. Struct and function block lookups resolve library signatures through the
 * static _libInfos cache, which outlives single calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Zallevia.DeviceEditorHMI.DeviceEditor.Serialization;
using Zallevia.DeviceEditorHMI.DeviceEditor.Settings;
using Zallevia.DeviceEditorHMI.Messages;
using Microsoft.Win32;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using static _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.SymbolConfigObject;
using _3S.CoDeSys.DeviceObject;
using Zallevia.DeviceEditorHMI.DeviceEditor.Helper;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public static partial class Tools
    {
        /// <summary>
        /// Matches STRING followed by optional whitespace and a parenthesised positive length
        /// without a leading zero, e.g. "STRING(20)" or "STRING (80)" but not "STRING(0)" or
        /// "WSTRING(20)"; the const it formats in is a compile-time value, so field order does not
        /// matter.
        /// </summary>
        private static readonly Regex CodesysStringTypeRegex = new Regex(string.Format(@"^{0}\s*\(([1-9]|[1-9][0-9]*)\)$", CodesysStringType), RegexOptions.Compiled);

        /// <summary>
        /// Subkey names under HKEY_CLASSES_ROOT that contain this text are treated as Designer
        /// Studio installations; the suffix after "Designer Studio.Project." is parsed as the
        /// version.
        /// </summary>
        private const string DesignerStudioRegEntryFolderBaseName = "Designer Studio.Project";

        /// <summary>
        /// Joined with the version's string form and an underscore to name the per-version settings
        /// subkey written by SetHMIAddressInRegistry.
        /// </summary>
        private const string DesignerStudioExecutableName = "HMIStudio";

        /// <summary>
        /// Parent key under HKEY_CURRENT_USER that holds the per-version settings subkeys.
        /// </summary>
        private const string DesignerStudioRegistrySubkey = @"Software\Zallevia";

        /// <summary>
        /// Also acts as a key of the type mapping, so a bare STRING maps to string-81, the same
        /// result GetBasicDSTypeFromCodesysType gives for STRING(80).
        /// </summary>
        private const string CodesysStringType = "STRING";

        /// <summary>
        /// Compared case-insensitively after subtype reduction to decide when a basic tag gets the
        /// UCS-2LE encoding.
        /// </summary>
        private const string CodesysWStringType = "WSTRING";

        // mapping from Codesys to native DesignerStudio types.
        // attention: there is also a mapping in the CDS3 tags importer (TagsImporterCSV.GetPrimitiveType()),
        // that has to stay in sync with this one; otherwise the exported type isn't known to the importer
        // -> any change made here, must be checked for its impact on the tags importer part
        private static readonly Dictionary<string, string> _typeMappingDictionary = new Dictionary<string, string>()
        {
            { "BIT", "boolean" },
            { "BOOL", "boolean" },
            { "BYTE", "unsignedByte" },
            { "WORD", "unsignedShort" },
            { "DWORD", "unsignedInt" },
            { "LWORD", "uint64" },
            { "SINT", "byte" },
            { "INT", "short" },
            { "DINT", "int" },
            { "LINT", "int64" },
            { "ULINT", "uint64" },
            { "USINT", "unsignedByte" },
            { "UINT", "unsignedShort" },
            { "UDINT", "unsignedInt" },
            { "REAL", "float" },
            { "LREAL", "double" },
            { "STRING", "string-81" },
            { "WSTRING", "string-160" },
            { "TIME", "unsignedInt" },
            { "DATE", "unsignedInt" },
            { "DATE_AND_TIME", "unsignedInt" },
            { "TIME_OF_DAY", "unsignedInt" }
        };

        /// <summary>
        /// Static cache from a namespace, and each dotted prefix of it, to the library precompile
        /// context that resolved it. GetSignature fills it and nothing here clears it, so entries
        /// persist for the life of the process.
        /// </summary>
        private static readonly IDictionary<string, LibInfo> _libInfos = new Dictionary<string, LibInfo>();

        public static bool IsValidFileName(this string expression)
        {
            // Builds a character class of every invalid file-name character, escaped, so the
            // method returns true only when none occurs; an empty string therefore counts as
            // valid.
            var regex = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
            return !regex.IsMatch(expression);
        }

        public static void LaunchDS()
        {
            // Null means no registry entry parsed as a four-part version.
            var version = GetMostRecentDesignerStudioVersion();

            if (version == null)
            {
                MessageBox.Show("No program associated with file extension .jpr" + "\n\nPlease install Designer Studio.",
                               "Designer Studio Not Found", MessageBoxButton.OK,
                               MessageBoxImage.Hand);
                return;
            }

            // Enforces a 1.92 minimum: 1.91 is rejected, while 1.92 and 2.0 pass.
            if (version.Major <= 1 && version.Minor < 92)
            {
                MessageBox.Show(string.Format("Designer Studio {0}.{1} or higher is required.", 1, 92) + "\n\nPlease update Designer Studio.",
                               "Designer Studio Outdated", MessageBoxButton.OK,
                               MessageBoxImage.Hand);
                return;
            }

            // RegistryKey's string form is its full name, so this yields
            // HKEY_CLASSES_ROOT\Designer Studio.Project.<version>\shell\open\command; it only
            // finds the key if the version's string form matches the subkey suffix it was parsed
            // from.
            var registryKey = string.Format(@"{0}\{1}.{2}\shell\open\command", Registry.ClassesRoot, DesignerStudioRegEntryFolderBaseName, version);
            try
            {
                string exePathRaw;
                try
                {
                    // Registry.GetValue returns null when the key is missing, so ToString throws;
                    // that case and an empty default value both end in the same reinstall message.
                    exePathRaw = Registry.GetValue(registryKey, string.Empty, string.Empty).ToString();
                    if (String.IsNullOrWhiteSpace(exePathRaw))
                    {
                        throw new Exception();
                    }
                }
                catch (Exception invalidKey)
                {
                    throw new Exception("unknown fault: please re-install Designer Studio", invalidKey);
                }

                // The open command holds the executable followed by a quoted "%1" placeholder;
                // removing the placeholder leaves the path, which GetFullPath then normalises.
                string exePath = Path.GetFullPath(exePathRaw.Replace("\"%1\"", ""));

                Process proc = new Process
                {
                    StartInfo =
                    {
                        FileName = exePath,
                        UseShellExecute = true
                    }
                };
                // Hands the VISU output directory to Designer Studio, quoted so that paths with
                // spaces stay one argument.
                proc.StartInfo.Arguments += "/path \"" + SerializationTools.GetVISUDir() + "\"";
                proc.Start();
            }
            catch (Exception e)
            {
                // Every failure in this block, including the wrapped registry fault, ends here;
                // the full exception text with its inner exception goes into the box.
                MessageBox.Show("Failed to start Designer Studio." + "\n\nDetailed error message:\n" + e, "Failed To Start Designer Studio",
                               MessageBoxButton.OK,
                               MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Maps each parsed version to the registry name it came from. "Designer
        /// Studio.Project.1.92.3.4" gives 1, 92, 3, 4; a name with fewer than four parts or a
        /// non-numeric part throws inside the try. Any exception from parsing or adding is
        /// swallowed, so that entry is simply skipped.
        /// </summary>
        private static IDictionary<DSVersion, string> ParseDesignerStudioVersions(IEnumerable<string> designerStudioRegistryEntries)
        {
            var versions = new Dictionary<DSVersion, string>();
            foreach (var entry in designerStudioRegistryEntries)
            {
                var versionStr = entry.Replace("Designer Studio.Project.", "").Split(".".ToCharArray());
                try
                {
                    var version = new DSVersion { Major = int.Parse(versionStr[0]), Minor = int.Parse(versionStr[1]), Revision = int.Parse(versionStr[2]), Build = int.Parse(versionStr[3]) };
                    versions.Add(version, entry);
                }
                catch (Exception)
                {
                }
            }
            return versions;
        }

        private static IEnumerable<string> GetDesignerStudioRegistryEntries()
        {
            // Uses a substring test, so the parser alone decides which names carry a usable
            // version.
            return Registry.ClassesRoot.GetSubKeyNames().Where(x => x.Contains(DesignerStudioRegEntryFolderBaseName));
        }

        private static DSVersion GetMostRecentDesignerStudioVersion(ICollection<DSVersion> dsVersions)
        {
            if (dsVersions == null || !dsVersions.Any())
            {
                return null;
            }
            //get highest major, minor and build number of found DesignerStudio versions
            return dsVersions
                .OrderByDescending(vMaj => vMaj.Major)
                .ThenByDescending(vMin => vMin.Minor)
                .ThenByDescending(vRev => vRev.Revision)
                .ThenByDescending(vBuild => vBuild.Build)
                .First();
        }

        internal static Tuple<DSVersion, string> GetMostRecentDesignerStudioVersionAndRegEntry()
        {
            var registryEntries = GetDesignerStudioRegistryEntries();
            IDictionary<DSVersion, string> versions = ParseDesignerStudioVersions(registryEntries);

            var mostRecentVersion = GetMostRecentDesignerStudioVersion(versions.Keys);

            if (mostRecentVersion != null)
            {
                // The key is the same instance taken from Keys, so the lookup finds the entry that
                // produced this version.
                return new Tuple<DSVersion, string>(mostRecentVersion, versions[mostRecentVersion]);
            }
            return null;
        }

        internal static DSVersion GetMostRecentDesignerStudioVersion()
        {
            //get all installed DesignerStudio versions from registry.
            Tuple<DSVersion, string> result = GetMostRecentDesignerStudioVersionAndRegEntry();
            // Null here means no installation was found, which LaunchDS turns into its not-found
            // message.
            if (result != null)
            {
                return result.Item1;
            }
            return null;
        }

        public static void SetHMIAddressInRegistry(string ipAddress)
        {
            // Uses the same newest-version selection as LaunchDS, so the address goes to the
            // settings of the version that would be launched.
            Tuple<DSVersion, string> dsVersionRegistryEntry = GetMostRecentDesignerStudioVersionAndRegEntry();

            if (dsVersionRegistryEntry == null)
            {
                // When nothing is installed, nothing is written and the user is told why.
                MessageBox.Show(string.Format(@"Failed to set {0}. Designer Studio needs to be installed first.", "panelIP"), @"Designer Studio Not Found", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return;
            }

            var registryName = string.Format("{0}_{1}", DesignerStudioExecutableName, dsVersionRegistryEntry.Item1);

            // Registry.SetValue creates the key path if it is missing; the value is stored as
            // panelIP under HKEY_CURRENT_USER\Software\Zallevia\HMIStudio_<version>\Settings.
            Registry.SetValue(string.Format(@"{0}\{1}\{2}\Settings", Registry.CurrentUser, DesignerStudioRegistrySubkey, registryName), "panelIP", ipAddress);
        }

        public static void AddSymbolConfig(Guid plcGUID)
        {
            // The object is always added to the primary project, whichever project the PLC GUID
            // comes from.
            ComponentManager mgr = ComponentManager.Singleton;
            int projectHandle = Engine.Projects.PrimaryProject.Handle;
            //create new symbol configuration object
            IObjectFactory iObjectFactory = (IObjectFactory)mgr.CreateInstance(new Guid("{BCD53C37-9588-42a6-9D92-7D9189AC9595}"));

            if (iObjectFactory != null)
            {
                IObject factory = iObjectFactory.Create();

                // Guid.Empty means the PLC has no application child, so no symbol configuration
                // object is created.
                Guid applicationObjectGuid = AP_Tools.FindChildObject(plcGUID, "_3S.CoDeSys.ApplicationObject.ApplicationObject", projectHandle);
                if (applicationObjectGuid != Guid.Empty)
                {
                    Guid newObjectGuid = ObjectMgr.AddObject(projectHandle, applicationObjectGuid, Guid.NewGuid(), factory, "SymbolConfigObject", -1);
                    // Notifies the factory only after AddObject has returned the GUID of the new
                    // object, and only when an object was actually added.
                    iObjectFactory.ObjectCreated(projectHandle, newObjectGuid);
                }
            }
        }

        private static bool IsCodesysStringType(string codesysType)
        {
            // True only for the STRING(n) form; a bare STRING is handled by the mapping lookup
            // instead.
            return CodesysStringTypeRegex.Match(codesysType).Success;
        }

        private static IPreCompileContext9 GetPreCompileContext(int projectHandle)
        {
            // The primary project is resolved through its active application's precompile context.
            if (projectHandle == Engine.Projects.PrimaryProject.Handle)
            {
                return (IPreCompileContext9)Engine.LanguageModelMgr.GetPrecompileContext(Engine.Projects.PrimaryProject.ActiveApplication);
            }
            // Any other handle is matched to a library context whose LibraryPath equals that
            // project's Id; null comes back when either lookup fails.
            var libProject = Engine.Projects.Projects.FirstOrDefault(p => p.Handle == projectHandle);
            if (libProject != null)
            {
                return (IPreCompileContext9)Engine.LanguageModelMgr.LibraryContexts.FirstOrDefault(x => x.LibraryPath == libProject.Id);
            }
            return null;
        }

        private static ISignature GetSignature(string type, IPreCompileContext9 precom)
        {
            // A global lookup is tried first; the namespace walk below runs only when it finds
            // nothing.
            ISignature signature = precom.CreatePrecompileScope(Guid.Empty).FindSignatureGlobal(type);
            if (signature == null)
            {
                string ns = GetNamespaceOfType(type);
                LibInfo k = null;

                // When the namespace is already cached, k is filled here and the walk is skipped.
                // Otherwise each dotted prefix is resolved in turn: for "A.B.T" the namespace is
                // "A.B", then "A" is resolved from precom and "A.B" from the context found for
                // "A".
                if (!string.IsNullOrWhiteSpace(ns) && !_libInfos.TryGetValue(ns, out k))
                {
                    string[] subPackages = ns.Split('.');
                    string currNamespace = "";
                    IPreCompileContext9 libContext = precom;

                    foreach (string subPackage in subPackages)
                    {
                        if (!string.IsNullOrWhiteSpace(currNamespace))
                        {
                            currNamespace += ".";
                        }
                        currNamespace += subPackage;
                        LibInfo libInfo;

                        // A cached prefix reuses its context; an uncached one is looked up by its
                        // last segment within the previous segment's context.
                        libContext = _libInfos.TryGetValue(currNamespace, out libInfo)
                                     ? libInfo.LibraryContext
                                     : libContext.LibraryTable.GetLibraryContextByNamespace(subPackage, libContext);

                        // One unresolved segment ends the walk with a null context, which leads to
                        // the warning below.
                        if (libContext == null)
                        {
                            break;
                        }
                        // Caches every newly resolved prefix, so later types in the same library
                        // skip those lookups.
                        if (libInfo == null)
                        {
                            libInfo = new LibInfo
                            {
                                LibraryContext = libContext,
                                Namespace = currNamespace
                            };
                            _libInfos.Add(currNamespace, libInfo);
                        }
                    }

                    // The warning is posted here, and the caller goes on to the next project or
                    // gives up on the type.
                    if (libContext == null)
                    {
                        string message = string.Format("Failed to determine type of [{0}] -> will be skipped", type);
                        HMIMessage.PostMessage(Severity.Warning, message);
                        return null;
                    }

                    // The last loop step normally cached ns already, since the prefixes rejoin to
                    // it; this keeps the following TryGetValue from leaving k null.
                    if (!_libInfos.ContainsKey(ns))
                    {
                        var fullNamespace = new LibInfo
                        {
                            LibraryContext = libContext,
                            Namespace = ns
                        };
                        _libInfos.Add(ns, fullNamespace);
                    }
                    _libInfos.TryGetValue(ns, out k);
                }
                if (k != null)
                {
                    // Strips the namespace and the remaining dot, e.g. "A.B.T" minus "A.B" gives
                    // ".T", then "T", which is looked up in the library's own scope.
                    string typeWithoutNs = type.Remove(0, ns.Length).Replace(".", "");
                    signature = k.LibraryContext.CreatePrecompileScope(Guid.Empty).FindSignatureGlobal(typeWithoutNs);
                }

            }
            return signature;
        }

        private static IEnumerable<int> GetAllProjectHandles()
        {
            // The primary project comes first, so its signatures win over a library defining the
            // same name.
            var handles = new List<int>
            {
                Engine.Projects.PrimaryProject.Handle
            };
            // after refactoring libraries are only added in Engine.Projects.Projects as IProject instead others lib projects are available to Engine.Projects.LibraryProjects but from 'root'
            handles.AddRange(Engine.Projects.Projects.Select(p => p.Handle));
            // Distinct drops the primary handle if it also appears among the loaded projects.
            return handles.Distinct();
        }

        private static ISignature TryGetSignatureForCodesysType(string codesysType)
        {
            // Returns the first non-null signature in handle order; projects without a precompile
            // context are skipped.
            foreach (var projectHandle in GetAllProjectHandles())
            {
                var preCompileContext = GetPreCompileContext(projectHandle);
                if (preCompileContext != null)
                {
                    var s = GetSignature(codesysType, preCompileContext);
                    if (s != null)
                    {
                        return s;
                    }
                }
            }
            return null;
        }

        private static DSDataTypeType GetDSDataTypeTypeFromCodesysType(string codesysType, out ISignature s)
        {
            s = null;
            // The order matters: mapped names, STRING(n) and subtypes such as "INT (0..100)" are
            // settled without any signature lookup, and only the struct and function block cases
            // fill s.
            if (_typeMappingDictionary.ContainsKey(codesysType) || IsCodesysStringType(codesysType) || IsSubType(codesysType))
            {
                return DSDataTypeType.basic;
            }
            // A case-sensitive substring test, so any type text that contains ARRAY is sent to the
            // array builder.
            if (codesysType.Contains("ARRAY"))
            {
                return DSDataTypeType.array;
            }
            s = TryGetSignatureForCodesysType(codesysType);
            if (IsStructType(s))
            {
                return DSDataTypeType.@struct;
            }
            if (s != null && s.POUType == Operator.FunctionBlock)
            {
                return DSDataTypeType.functionBlock;
            }
            // Types that match no rule, such as unresolved names or enums without a struct flag,
            // raise this exception, and GetDSDataType turns it into a skip warning.
            throw new Exception(String.Format("Type [{0}] is not supported", codesysType));
        }

        private static bool IsSubType(string codesysType)
        {
            // A new regex is built for each mapping key on every call; a type counts as a subtype
            // when it starts with a mapped name followed by optional whitespace and "(".
            foreach (string baseType in _typeMappingDictionary.Keys)
            {
                // The anchor stops "INT" from matching "LINT(…)" or "UINT(…)", while "INT(0..10)"
                // matches.
                var baseTypeRegex = new Regex(string.Format(@"^{0}\s*\(", baseType));
                if (baseTypeRegex.Match(codesysType).Success)
                {
                    return true;
                }
            }
            return false;
        }

        private static string GetBasicDSTypeFromCodesysType(string codesysType)
        {
            // Exact names are checked first, then STRING(n), then subtypes; anything else throws.
            if (_typeMappingDictionary.ContainsKey(codesysType))
            {
                return _typeMappingDictionary[codesysType];
            }
            if (IsCodesysStringType(codesysType))
            {
                char[] charsToTrim = { '(', ')' };
                string[] strings = codesysType.Split(charsToTrim, StringSplitOptions.RemoveEmptyEntries);
                // "STRING(20)" splits into "STRING" and "20", so the result is "string-21", one
                // more than the declared length; a length beyond the int range makes Convert
                // throw.
                if (strings.Length == 2)
                {
                    int stringLength = Convert.ToInt32(strings[1]) + 1;
                    return String.Format("{0}-{1}", "string", stringLength);
                }
            }
            if (IsSubType(codesysType))
            {
                // Reduces e.g. "DINT (0..10)" to "DINT" and maps that to "int"; "WSTRING(50)"
                // takes this path too and yields "string-160".
                return GetBasicDSTypeFromCodesysSubType(codesysType);
            }
            throw new Exception(String.Format("[{0}] is no basic type", codesysType));
        }

        private static string GetBasicDSTypeFromCodesysSubType(string codesysSubType)
        {
            // The reduced name is always a mapping key, because IsSubType anchored it directly
            // before the "(", so the recursion ends after one step.
            return GetBasicDSTypeFromCodesysType(GetBasicCodesysTypeFromCodesysSubType(codesysSubType));
        }

        private static string GetBasicCodesysTypeFromCodesysSubType(string codesysSubType)
        {
            char[] charsToTrim = { '(', ')' };
            // Takes the text before the first parenthesis and trims the whitespace that the
            // subtype regex allows.
            return codesysSubType.Split(charsToTrim, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
        }

        private static string GetTagName(string tagNameBase, ISymbolConfigVariable symbolConfigVariable)
        {
            // Tag paths grow by one slash-separated segment per nesting level.
            return string.Format("{0}/{1}", tagNameBase, symbolConfigVariable.Name);
        }

        private static string GetTagUri(string tagName, string iComType)
        {
            // This string is stored as TagUri on every basic and array node.
            return String.Format("unknownID?{0}?{1}", tagName, iComType);
        }

        private static DSDataType GetArrayDSDataType(string tagNameBase, ISymbolConfigObject symbolConfigObject, ISymbolConfigVariable2 symbolConfigVariable)
        {
            string[] charsToSplitArrayType = { "[", "..", "]", " OF " };
            // "ARRAY [1..3] OF INT" splits into "ARRAY ", "1", "3" and "INT". Two dimensions
            // ("[1..2, 1..3]") or a nested ARRAY give more tokens and are rejected by the check
            // below.
            string[] arrayParameter = symbolConfigVariable.Type.Split(charsToSplitArrayType, StringSplitOptions.RemoveEmptyEntries);

            if (!symbolConfigVariable.Type.Contains("ARRAY") || arrayParameter.Length != 4)
            {
                throw new Exception(string.Format("[{0}] is no supported array type. Currently supported format equals:\n\n" +
                "ARRAY [<lower>..<upper>] OF <TYPE>\n\n where <TYPE> cannot be another ARRAY or a subtype/alias definition", symbolConfigVariable.Type));
            }

            // The fourth token is the element type, e.g. "INT" or a struct name.
            string arrayType = arrayParameter[3];
            DSDataTypeType dsDataType = DSDataTypeType.basic;
            try
            {
                ISignature dummy;
                // Any classification failure for the element type is rethrown as the same
                // unsupported-format message.
                dsDataType = GetDSDataTypeTypeFromCodesysType(arrayType, out dummy);
            }
            catch (Exception)
            {
                throw new Exception(string.Format("[{0}] is no supported array type. Currently supported format equals:\n\n" +
                "ARRAY [<lower>..<upper>] OF <TYPE>\n\n where <TYPE> cannot be another ARRAY or a subtype/alias definition", symbolConfigVariable.Type));
            }

            DSDataType arrayDataType = new DSDataType
            {
                Type = DSDataTypeType.array,
                Name = symbolConfigVariable.Name,
                TypeName = arrayType,
                Children = new List<DSDataType>()
            };

            // Bounds must be numeric literals; a named constant makes Convert throw, and
            // GetDSDataType then skips the variable with a warning.
            int rangeFrom = Convert.ToInt32(arrayParameter[1]);
            int rangeTo = Convert.ToInt32(arrayParameter[2]);

            // [1..3] gives 3 and [0..9] gives 10. With reversed bounds such as [3..1] the size is
            // still 3, but the loops below add no children.
            int arrayReadSize = Math.Abs(rangeTo - rangeFrom) + 1;
            arrayDataType.ArraySize = arrayReadSize.ToString();

            // if the array contains basic elements we expand them in the same list as other basic types.
            // this means that for example for an INT Array with 3 elements we create 3 different dstags.
            // this is because handling them otherwise get's really hard, especially regarding read vs write.
            if (dsDataType == DSDataTypeType.basic)
            {
                var basicDSDataTypeOfArrayType = GetBasicDSTypeFromCodesysType(arrayType);
                // For ARRAY [1..3] OF INT the parent gets IComType "short-3" and tag
                // "<base>/<name>", and each child gets "short" with tag "<base>/<name>[1]" through
                // "<base>/<name>[3]".
                arrayDataType.IComType = string.Format("{0}-{1}", basicDSDataTypeOfArrayType, arrayDataType.ArraySize);
                arrayDataType.TagName = GetTagName(tagNameBase, symbolConfigVariable);
                arrayDataType.TagUri = GetTagUri(arrayDataType.TagName, arrayDataType.IComType);

                for (int i = rangeFrom; i <= rangeTo; i++)
                {
                    var arrayElement = new DSDataType
                    {
                        Type = DSDataTypeType.basic,
                        Name = string.Format("[{0}]", i),
                        TypeName = arrayDataType.TypeName,
                        IComType = basicDSDataTypeOfArrayType
                    };

                    // arrays of basic types are normalized to scalars. this means that DSDataType.TagName/TagUri
                    // contain the exact location for the element. The ".ArraySize" is ignored for elements that are not
                    // containers, hence the size is only relevant in the top element.
                    arrayElement.TagName = string.Format("{0}{1}", arrayDataType.TagName, arrayElement.Name);
                    arrayElement.TagUri = GetTagUri(string.Format("{0}{1}", arrayDataType.TagName, arrayElement.Name), arrayElement.IComType);

                    arrayDataType.Children.Add(arrayElement);
                }
            }
            else
            {
                ISignature s;
                // Classifies again, this time to obtain the signature that the first call
                // discarded.
                dsDataType = GetDSDataTypeTypeFromCodesysType(arrayType, out s);

                // Without a matching symbol configuration signature, or with one that has no
                // variables, the array node keeps only its size and no children.
                var signature = GetSymbolConfigSignature(symbolConfigObject, s, arrayType);
                    
                if (signature != null && signature.Variables.Any())
                {
                    for (int i = rangeFrom; i <= rangeTo; i++)
                    {
                        var arrayElement = new DSDataType
                        {
                            Type = dsDataType,
                            Name = string.Format("[{0}]", i),
                            TypeName = arrayDataType.TypeName,
                            Children = new List<DSDataType>()
                        };

                        foreach (ISymbolConfigVariable2 variable in signature.Variables.Cast<ISymbolConfigVariable2>())
                        {
                            // Member tags are rooted at "<base>/<name>[i]", so a member named x of
                            // element 2 becomes "<base>/<name>[2]/x"; members that fail are left
                            // out, not the whole element.
                            var dsDataTypeArrayElement = GetDSDataType(string.Format("{0}{1}", GetTagName(tagNameBase, symbolConfigVariable), arrayElement.Name), symbolConfigObject, variable);
                            if (dsDataTypeArrayElement != null)
                            {
                                arrayElement.Children.Add(dsDataTypeArrayElement);
                            }
                        }
                        arrayDataType.Children.Add(arrayElement);
                    }
                }
            }
            return arrayDataType;
        }

        private static string GetNamespaceOfType(string type)
        {
            // "Lib.Sub.T" gives "Lib.Sub"; a type with no dot, or whose only dot is at index 0,
            // has no namespace and yields null.
            int pos = type.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
            if (pos >= 1)
            {
                return type.Substring(0, pos);
            }
            return null;
        }

        private static bool IsStructType(ISignature s)
        {
            // A null signature counts as not a struct, so unresolved types fall through to the
            // later checks.
            return s != null && s.GetFlag(SignatureFlag.Struct);
        }

        // always adds the struct itself as dsdatatype so the list shows it with +
        private static DSDataType GetStructDSDataType(string tagNameBase, ISymbolConfigObject symbolConfigObject, ISymbolConfigVariable2 symbolConfigVariable, ISignature sig)
        {
            // Function blocks come here too, so their members are exported in the same way as
            // struct members.
            var structDataType = new DSDataType
                {
                    Type = DSDataTypeType.@struct,
                    Name = symbolConfigVariable.Name,
                    TypeName = symbolConfigVariable.Type
                };

            var subTreeVariables = new List<ISymbolConfigVariable>();
            // dive into the datatype and add all non iecobjects that are covered by the  typename
            // that are selected.
            var symbolConfigSignature = symbolConfigObject.SelectedTypes.FirstOrDefault(noniectype => noniectype.Name.Equals(structDataType.TypeName, StringComparison.OrdinalIgnoreCase));
            // Types the user selected explicitly take precedence over the general signature
            // lookup.
            if (symbolConfigSignature != null)
            {
                subTreeVariables.AddRange(symbolConfigSignature.Variables);
            }
            else
            {
                var signature = GetSymbolConfigSignature(symbolConfigObject, sig, symbolConfigVariable.Type);
                if (signature != null)
                {
                    subTreeVariables.AddRange(signature.Variables);
                }
            }

            // With no members, Children stays null rather than being set to an empty list.
            if (subTreeVariables.Any())
            {
                structDataType.Children = new List<DSDataType>();
                foreach (ISymbolConfigVariable2 variable in subTreeVariables.Cast<ISymbolConfigVariable2>())
                {
                    // Each member's tag base is "<base>/<name>", so nested members form paths such
                    // as "<base>/<name>/<member>"; members whose conversion fails are skipped on
                    // their own.
                    var dsDataTypeStructElement = GetDSDataType(GetTagName(tagNameBase, symbolConfigVariable), symbolConfigObject, variable);
                    if (dsDataTypeStructElement != null)
                    {
                        structDataType.Children.Add(dsDataTypeStructElement);
                    }
                }
            }
            return structDataType;
        }

        private static DSDataType GetBasicDSDataType(string tagNameBase, ISymbolConfigVariable symbolConfigVariable)
        {
            // IComType is derived from the raw type text, so "INT (0..100)" still yields "short".
            var basicDataType = new DSDataType
            {
                Type = DSDataTypeType.basic,
                Name = symbolConfigVariable.Name,
                TypeName = symbolConfigVariable.Type,
                IComType = GetBasicDSTypeFromCodesysType(symbolConfigVariable.Type),
                TagName = GetTagName(tagNameBase, symbolConfigVariable)
            };

            // The URI is built before TypeName is reduced, but it uses only TagName and IComType,
            // so the reduction does not change it.
            basicDataType.TagUri = GetTagUri(basicDataType.TagName, basicDataType.IComType);

            // Subtypes keep only their base name as TypeName, e.g. "INT (0..100)" becomes "INT".
            if (IsSubType(basicDataType.TypeName))
            {
                basicDataType.TypeName = GetBasicCodesysTypeFromCodesysSubType(basicDataType.TypeName);
            }
            // WSTRING and its subtypes, once reduced, get UCS-2LE; STRING gets no encoding.
            if (string.Equals(basicDataType.TypeName, CodesysWStringType, StringComparison.OrdinalIgnoreCase))
            {
                basicDataType.Encoding = "UCS-2LE";
            }
            return basicDataType;
        }

        private static ISymbolConfigSignature GetSymbolConfigSignature(ISymbolConfigObject symbolConfigObject, ISignature sig, string fallbackType)
        {
            // The first matching signature wins in both branches below.
            ISymbolConfigSignature[] signatures = symbolConfigObject.GetAvailableDatatypeSignatures(false);
            ISymbolConfigSignature symbolConfigSignature = null;
            if (sig != null)
            {
                symbolConfigSignature = signatures.FirstOrDefault(x =>
                {
                    // An empty library path on the signature matches any library id; otherwise the
                    // ids must be equal, so same-named types from different libraries are kept
                    // apart.
                    bool libraryPathEquals = String.IsNullOrWhiteSpace(sig.LibraryPath) || (sig.LibraryPath == x.LibraryId);
                    return x.Name == sig.OrgName && libraryPathEquals;
                });
            }
            else
            {
                // Without a resolved signature, the match falls back to a case-insensitive name
                // comparison.
                symbolConfigSignature = signatures.FirstOrDefault(s => s.Name.Equals(fallbackType, StringComparison.OrdinalIgnoreCase));
            }

            return symbolConfigSignature;
        }

        public static DSDataType GetDSDataType(string tagNameBase, ISymbolConfigObject symbolConfigObject, ISymbolConfigVariable2 symbolConfigVariable)
        {
            try
            {
                // The fully qualified base type is used only for classification; the builders read
                // Type again, so what the array parser sees is Type.
                string type = !String.IsNullOrWhiteSpace(symbolConfigVariable.FullQualifiedBaseType) ? symbolConfigVariable.FullQualifiedBaseType : symbolConfigVariable.Type;
                ISignature s =  null;
                DSDataTypeType dsDataType = GetDSDataTypeTypeFromCodesysType(type, out s);
                switch (dsDataType)
                {
                    case DSDataTypeType.basic:
                        return GetBasicDSDataType(tagNameBase, symbolConfigVariable);
                    case DSDataTypeType.array:
                        return GetArrayDSDataType(tagNameBase, symbolConfigObject, symbolConfigVariable);
                    case DSDataTypeType.@struct:
                    case DSDataTypeType.functionBlock:
                        return GetStructDSDataType(tagNameBase, symbolConfigObject, symbolConfigVariable, s);
                }
                // Reached only if classification returned a value that none of the cases handle.
                throw new Exception(String.Format("Type [{0}] is not supported", dsDataType));
            }
            catch (Exception e)
            {
                // Every failure during conversion becomes a warning and a null result, so one bad
                // variable never stops the export; callers drop the null.
                HMIMessage.PostMessage(Severity.Warning, e.Message + "\n\n -> skipping object");
            }
            return null;
        }

        private static ISymbolConfigObject GetSymbolConfigObject(int projectHandle, Guid symbolConfigObjectGuid)
        {
            // Opens the object for reading and casts it, so the GUID must refer to a symbol
            // configuration object.
            return (ISymbolConfigObject)ObjectMgr.GetObjectToRead(projectHandle, symbolConfigObjectGuid).Object;
        }

        public static void CreateHMIFiles(Configuration config)
        {
            // Earlier messages are cleared so the message list reflects only this export run.
            HMIMessage.Clear();
            var dsTagDictionaryList = new List<DSTagDictionary>();

            var protocols = new DSProtocols();
            // initialize our (only) protocol
            protocols.protocols[0].id = "prot1";
            // The name is also copied into each dictionary's Protocol and the data model's
            // ProtocolName.
            protocols.protocols[0].name = "CDS3"; // this has to correspond to the content of the InterfaceDef XML


            List<PLCEntry> devices = config.CodesysPLCs;
            int primaryProject = Engine.Projects.PrimaryProject.Handle;

            uint nodeIndexer = 0;
            // main loop for parsing variables from the device
            // outer loop is for handling multiple PLCs in the project.
            // inner loop is for building the nodelist regarding multiple DS Plcs
            // -> currently we don't support multi-select for these but roll out the full list of available
            // aliases (uin32,0-(n-1)) at the instance of our symbolconfig datatype, and let the user decide.
            try
            {
                foreach (PLCEntry device in devices)
                {
                    // PLCs without a symbol configuration object are skipped and get neither a
                    // dictionary nor nodes.
                    Guid symbolConfigObjectGuid = AP_Tools.FindChildObject(device.DeviceGuid, "_3S.CoDeSys.SymbolConfigObject.SymbolConfigObject", primaryProject);
                    if (symbolConfigObjectGuid == Guid.Empty)
                    {
                        continue;
                    }

                    // Name replaces each invalid file-name character with an underscore, e.g.
                    // "PLC:1" becomes "PLC_1". It is also the export file name and each node's
                    // dictionaryName.
                    var dsTagDictionary = new DSTagDictionary
                    {
                        TagLocator = "tagName",
                        Protocol = protocols.protocols[0].name,
                        Name = String.Join("_", device.DeviceName.Split(Path.GetInvalidFileNameChars())),
                        TagImporterVersion = "ImportCDS3 v1.0",
                        ImportFile = String.Empty
                    };

                    // Used as the name of the root container and as the first segment of every tag
                    // path.
                    var applicationName = GetParentAppName(primaryProject, symbolConfigObjectGuid);
                    var dataModel = new DSDataModel
                    {
                        Name = "root",
                        Type = DSDataTypeType.container,
                        ConfigFileName = dsTagDictionary.ImportFile,
                        DataType = new DSDataType
                        {
                            Name = applicationName,
                            Type = DSDataTypeType.container
                        },
                        NodeIDField = "0",
                        ProtocolName = dsTagDictionary.Protocol
                    };
                    // Variables whose conversion returned null are simply left out of this list.
                    dataModel.DataType.Children = new List<DSDataType>();
                    dsTagDictionary.DataModel = dataModel;

                    ISymbolConfigObject symbolConfigObject = GetSymbolConfigObject(primaryProject, symbolConfigObjectGuid);

                    foreach (ISymbolConfigSignature signature in symbolConfigObject.SelectedSignatures)
                    {
                        // Tags therefore take the form "<application>/<signature>/<variable>",
                        // with further segments for nested members.
                        string tagNameBase = applicationName + "/" + signature.Name;
                        foreach (ISymbolConfigVariable2 variable in signature.Variables.Cast<ISymbolConfigVariable2>())
                        {
                            var dsDataType = GetDSDataType(tagNameBase, symbolConfigObject, variable);
                            if (dsDataType != null)
                            {
                                dataModel.DataType.Children.Add(dsDataType);
                            }
                        }
                    }
                    dsTagDictionaryList.Add(dsTagDictionary);

                    //filepath for backend import
                    string exportPath = SerializationTools.GetVISUDir() + dsTagDictionary.Name + ".xml";

                    // nodeIndexer is solution for using aliases and closing the gap to when PLCs
                    // are beeing used. The nodeIndexer will be like the iteration Index when
                    // no nodeIndex had to be taken into account: when there are no PLCs selected. 
                    foreach (AliasEntry alias in device.AliasList)
                    {
                        // nodeIndexer is post-incremented and never reset, so IDs run on across
                        // PLCs: two aliases on the first PLC and one on the second give Node0,
                        // Node1 and Node2.
                        var n = new node
                        {
                            id = "Node" + nodeIndexer++,
                            prefix = alias.Name,
                            ipAddress = alias.IpAddress,

                            // set the tagsDictionary this alias belongs to, same for prot-file.
                            dictionaryName = dsTagDictionary.Name,
                            // set the export path to tell hmi-meister where to look for
                            // the needed files.
                            dictionaryPath = exportPath
                        };
                        protocols.protocols[0].nodes.nodeList.Add(n);
                    }
                }

                // Files are written once, after every PLC has been processed, so an exception in
                // the loop means this call writes nothing.
                SerializationTools.WriteVisuFiles(dsTagDictionaryList, protocols);
            }
            catch (Exception e)
            {
                ShowFileCreationFailed(e);
            }
        }

        /// <summary>
        /// The WPF message box in a method of its own, so that CreateHMIFiles is also compiled where WPF is missing (Mono).
        /// </summary>
        private static void ShowFileCreationFailed(Exception e)
        {
            // The details contain the full exception text, including any inner exceptions.
            MessageBox.Show("Failed to create needed files."
                            + "\n\n Details:\n" + e, "File Creation Failed", MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }
    }
}
