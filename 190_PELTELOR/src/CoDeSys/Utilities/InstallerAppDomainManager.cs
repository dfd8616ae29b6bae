/*
 * Loads a plug-in assembly into an app domain confined to the plug-in's folder, inspects it by
 * reflection, and writes an XML report of its identity attributes, marked types, related files and
 * dependencies. InitializeNewDomain sets the domain's probing path from the first command-line
 * subject before anything else runs. DumpPlugInInfo then hooks the resolve and load events, loads
 * the plug-in and passes it to the static dumper. The dumper walks references in two passes:
 * unsigned interface components first, then strong-named assemblies probed on disk. Problems go
 * into shared lists that are written at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace _3S.CoDeSys.Utilities
{

	public class InstallerAppDomainManager : AppDomainManager
	{

		#region Methods

		/// <summary>
		/// Runs when the domain is created, so probing is fixed before any plug-in code loads. With
		/// no command-line subject the process ends with exit code 1. Otherwise the base path and
		/// the private bin path both become the folder of the first subject. Setting any non-null
		/// PrivateBinPathProbe value excludes the application base from probing.
		/// </summary>
		public override void InitializeNewDomain(AppDomainSetup appDomainInfo)
		{
			CommandLine cl = new CommandLine();
			if (cl.Subjects == null || cl.Subjects.Length < 1)
			{
				Environment.Exit(1);
				return;
			}

			appDomainInfo.ApplicationBase = Path.GetDirectoryName(cl.Subjects[0]);
			appDomainInfo.DisallowApplicationBaseProbing = true;
			appDomainInfo.DisallowBindingRedirects = true;
			appDomainInfo.PrivateBinPath = Path.GetDirectoryName(cl.Subjects[0]);
			appDomainInfo.PrivateBinPathProbe = "excludeAppBase";
		}

		/// <summary>
		/// Returns true when the report was written. On failure it writes exception text to
		/// stExceptionFile and returns false, and the output file may be left partly written. The
		/// handlers are removed in finally so repeated calls do not stack them. Removal with a new
		/// delegate works because delegates compare equal by target and method.
		/// </summary>
		public bool DumpPlugInInfo(string stPlugInPath, string stCommonFolder, string stOutputFile, string stExceptionFile, String[] gacSearchPath, bool bDisableReferenceChecks = false)
		{
			AssemblyReferenceResolver arr = new AssemblyReferenceResolver(gacSearchPath, _loadedAssemblies);
			try
			{
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(arr.OnAssemblyResolve);
				AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(OnAssemblyLoad);
				// BaseAssembly is still null during this load, so the resolver can only use the
				// loaded-assembly cache and the private bin path here.
				Assembly pluginAss = Assembly.LoadFrom(stPlugInPath);
				arr.BaseAssembly = pluginAss;

				// A null encoding makes XmlTextWriter emit UTF-8. Disposing the writer closes the
				// file even when the dumper throws.
				using (XmlTextWriter w = new XmlTextWriter(stOutputFile, null))
				{
					w.Formatting = Formatting.Indented;
					DumpPlugInInfo(pluginAss, w, gacSearchPath, bDisableReferenceChecks);
				}
				return true;
			}
			catch (ReflectionTypeLoadException rtlExc)
			{
				using (StreamWriter exceptionWriter = new StreamWriter(stExceptionFile))
				{
					if (rtlExc.LoaderExceptions != null)
					{
						foreach (Exception exc in rtlExc.LoaderExceptions)
						{
							exceptionWriter.WriteLine(exc.Message);
						}
					}
				}
				return false;
			}
			catch (Exception exc)
			{
				using (StreamWriter exceptionWriter = new StreamWriter(stExceptionFile))
				{
					exceptionWriter.WriteLine(exc.Message);
				}
				return false;
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(arr.OnAssemblyResolve);
				AppDomain.CurrentDomain.AssemblyLoad -= new AssemblyLoadEventHandler(OnAssemblyLoad);
			}
		}

		/// <summary>
		/// Records every assembly the domain loads, keyed by full name. A later load with the same
		/// name overwrites the entry. The resolver reads this same dictionary, so a request for an
		/// already loaded name is answered without touching the disk.
		/// </summary>
		private void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			_loadedAssemblies[args.LoadedAssembly.FullName] = args.LoadedAssembly;
		}

		/// <summary>
		/// Resolution runs in three stages, and each stage is tried only if the one before it
		/// failed. First the cache is checked by exact full name. Next comes a file in the private
		/// bin path named after the simple name. Last, the probing paths around BaseAssembly are
		/// searched, and a file there is accepted only when its full name matches exactly.
		/// </summary>
		private class AssemblyReferenceResolver
		{
			internal AssemblyReferenceResolver(string[] gacSearchPathes, Dictionary<string, Assembly> loadedAssemblies)
			{
				_gacSearchPathes = gacSearchPathes;
				_loadedAssemblies = loadedAssemblies;
			}
			internal Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
			{
				Assembly loadedAssembly;
				// TryGetValue leaves loadedAssembly null on a miss, so the null check covers both
				// a missing key and a stored null.
				_loadedAssemblies.TryGetValue(args.Name, out loadedAssembly);
				if (loadedAssembly != null)
				{
					return loadedAssembly;
				}

				try
				{
					string stPrivateBinPath = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath;
					string stFileName = args.Name.Split(',')[0] + ".dll";
					string stFileToLoad = Path.Combine(stPrivateBinPath, stFileName);
					if (File.Exists(stFileToLoad))
					{
						return Assembly.LoadFile(stFileToLoad);
					}
				}
				catch
				{
					/* ignored */
				}

				if (BaseAssembly != null)
				{
					// The probed file must match the requested full name exactly, so a different
					// version in the same folder is skipped. Load errors are swallowed so the next
					// path is tried.
					foreach (string filename in CreateProbingPathes(BaseAssembly, new AssemblyName(args.Name), _gacSearchPathes))
					{
						try
						{
							if (File.Exists(filename))
							{
								Assembly gacAss = Assembly.LoadFile(filename);
								if (gacAss.FullName == args.Name)
								{
									return gacAss;
								}
							}
						}
						catch
						{
							/* ignored */
						}
					}
				}

				// Returning null makes the runtime report the original load failure.
				return null;
			}

			/// <summary>
			/// Set by DumpPlugInInfo after the plug-in loads. Until then the probing stage is
			/// skipped.
			/// </summary>
			internal Assembly BaseAssembly;

			private readonly String[] _gacSearchPathes;
			private readonly Dictionary<string, Assembly> _loadedAssemblies;
		}

		/// <summary>
		/// Shared by reference with the resolver, so entries added by OnAssemblyLoad are visible to
		/// it at once.
		/// </summary>
		internal readonly Dictionary<string, Assembly> _loadedAssemblies = new Dictionary<string, Assembly>();

		/// <summary>
		/// Writes one PlugInInformation element. Each child section is opened and closed in a fixed
		/// order, and the order of the writes defines the report layout. log, failedDependencies
		/// and gacDependencies collect results from every pass and are written only at the end. As
		/// a result, problems found while printing related files or type info still reach the
		/// report.
		/// </summary>
		private static void DumpPlugInInfo(Assembly assembly, XmlWriter writer, string[] gacSearchPath, bool bDisableReferenceChecks)
		{
			LogEntryList log = new LogEntryList(bDisableReferenceChecks);
			LDictionary<string, string> failedDependencies = new LDictionary<string, string>();
			LHashSet<string> gacDependencies = new LHashSet<string>();

			System.Diagnostics.Debug.Assert(assembly != null);
			System.Diagnostics.Debug.Assert(writer != null);

			writer.WriteStartElement("PlugInInformation");

			writer.WriteElementString("AssemblyName", assembly.FullName);
			writer.WriteElementString("CodeBase", assembly.Location);

			object[] customAttributes = assembly.GetCustomAttributes(false);
			if (customAttributes != null)
			{
				foreach (object attribute in customAttributes)
				{
					if (attribute is AssemblyCompanyAttribute)
					{
						writer.WriteElementString("Company", ((AssemblyCompanyAttribute)attribute).Company);
					}
					else if (attribute is AssemblyCopyrightAttribute)
					{
						writer.WriteElementString("Copyright", ((AssemblyCopyrightAttribute)attribute).Copyright);
					}
					else if (attribute is AssemblyDescriptionAttribute)
					{
						writer.WriteElementString("Description", ((AssemblyDescriptionAttribute)attribute).Description);
					}
					else if (attribute is AssemblyProductAttribute)
					{
						writer.WriteElementString("Product", ((AssemblyProductAttribute)attribute).Product);
					}
					else if (attribute is AssemblyTitleAttribute)
					{
						writer.WriteElementString("Title", ((AssemblyTitleAttribute)attribute).Title);
					}
					else if (attribute is AssemblyTrademarkAttribute)
					{
						writer.WriteElementString("Trademark", ((AssemblyTrademarkAttribute)attribute).Trademark);
					}
					else
					{
						// Plug-in attributes are matched by type full name and read through
						// reflection, so no compile-time reference to their assembly is needed. A
						// missing getter skips the element silently.
						switch (attribute.GetType().FullName)
						{
							case "_3S.CoDeSys.Core.Components.PlugInGuidAttribute":
								{
									PropertyInfo propGuid = attribute.GetType().GetProperty("Guid");
									MethodInfo mGG = propGuid != null ? propGuid.GetGetMethod() : null;
									if (mGG != null)
									{
										writer.WriteStartElement("Name");
										writer.WriteElementString("Guid", ((Guid)mGG.Invoke(attribute, null)).ToString());
										// The version comes from the assembly name, not from the
										// attribute.
										writer.WriteElementString("Version", assembly.GetName(false).Version.ToString());
										writer.WriteEndElement();
									}
									break;
								}

							case "_3S.CoDeSys.Core.Components.PlugInKeyAttribute":
								{
									PropertyInfo propKey = attribute.GetType().GetProperty("Key");
									PropertyInfo propFlags = attribute.GetType().GetProperty("Flags");
									MethodInfo mGK = propKey != null ? propKey.GetGetMethod() : null;
									MethodInfo mGF = propFlags != null ? propFlags.GetGetMethod() : null;
									if (mGK != null && mGF != null)
									{
										writer.WriteElementString("PlugInKey", (string)mGK.Invoke(attribute, null));
										string[] flags = (string[])mGF.Invoke(attribute, null);
										if (flags != null)
										{
											// Flags are joined with ";". For example, { "A", "B" }
											// becomes "A;B". A null array writes no element.
											writer.WriteElementString("PlugInKeyFlag", String.Join(";", flags));
										}
									}
								}
								break;

							case "_3S.CoDeSys.Core.Licensing.LicenseProtectionAttribute":
								{
									PropertyInfo propPid = attribute.GetType().GetProperty("Data");
									MethodInfo mGD = propPid != null ? propPid.GetGetMethod() : null;
									if (mGD != null)
									{
										writer.WriteStartElement("LicenseProtectionData");
										string[] data = (string[])mGD.Invoke(attribute, null);
										if (data != null)
										{
											foreach (string d in data)
											{
												writer.WriteElementString("Data", d);
											}
										}
										writer.WriteEndElement();
									}
								}
								break;

							case "_3S.CoDeSys.Core.Components.LicenseAgreementResourceNameAttribute":
								{
									PropertyInfo propPid = attribute.GetType().GetProperty("ResourceName");
									MethodInfo mGRN = propPid != null ? propPid.GetGetMethod() : null;
									if (mGRN != null)
									{
										writer.WriteElementString("LicenseAgreementResourceName", (string)mGRN.Invoke(attribute, null));
									}
								}
								break;
						}
					}
				}
			}

			writer.WriteStartElement("TypeInfos");
			// Only types carrying a TypeGuid are written here, because bInterfaceComponent is
			// false.
			foreach (Type type in assembly.GetTypes())
			{
				DumpTypeInfo(type, false, writer);
			}
			writer.WriteEndElement();

			PrintRelatedFiles(writer, assembly, log);

			#region Process dependencies

			// Breadth-first walk: the list is used as a queue, taking from the front and appending
			// at the back. A name can be queued more than once, and the ContainsKey check skips it
			// once its assembly is known.
			List<AssemblyName> unprocessed = new List<AssemblyName>(assembly.GetReferencedAssemblies());
			Dictionary<AssemblyName, Assembly> knownInterfaceComponents = new Dictionary<AssemblyName, Assembly>(new AssemblyNameEqualityComparer());
			List<AssemblyName> unprocessedGacAssemblies = new List<AssemblyName>();
			while (unprocessed.Count > 0)
			{
				AssemblyName candidate = unprocessed[0];
				unprocessed.RemoveAt(0);

				if (!knownInterfaceComponents.ContainsKey(candidate))
				{
					try
					{
						byte[] pkt = candidate.GetPublicKeyToken();
						// References without a public key token are loaded and treated as
						// interface components. Strong-named ones whose token matches none of the
						// three stored tokens go to the later disk-probing pass. The rest are
						// ignored.
						if (pkt == null || pkt.Length == 0)
						{
							Assembly interfaceComponent = Assembly.Load(candidate);
							// The name is replaced by the loaded one so the dictionary key holds
							// the real identity. The comparer decides which names count as equal.
							candidate = interfaceComponent.GetName();

							if (interfaceComponent.FullName == assembly.FullName)
							{
								// we've found ourselves
								continue;
							}
							object[] attributes = interfaceComponent.GetCustomAttributes(false);
							if (attributes != null)
							{
								foreach (object attribute in attributes)
								{
									// An interface component carrying the plug-in GUID attribute
									// is itself a plug-in, which the reference rules forbid.
									if (attribute.GetType().FullName == "_3S.CoDeSys.Core.Components.PlugInGuidAttribute")
									{
										log.AddReferenceCheckProblem(string.Format("Plug-in component '{0}' is directly referenced. This is not allowed!", interfaceComponent.FullName));
									}
								}
							}

							// The location is stored in CodeBase so the key carries the file path
							// as well.
							candidate.CodeBase = interfaceComponent.Location;
							knownInterfaceComponents[candidate] = interfaceComponent;

							foreach (AssemblyName an in interfaceComponent.GetReferencedAssemblies())
							{
								byte[] subpkt = an.GetPublicKeyToken();
								if (subpkt != null && subpkt.Length > 0 && IsNoFrameworkKeyToken(subpkt))
								{
									log.AddReferenceCheckProblem(string.Format("Interface component '{0}' references strong named assembly '{1}'. This is not allowed!", candidate.FullName, an.FullName));
								}
								// Every reference is queued, including strong-named ones. When
								// dequeued, those are routed to the second pass by the token test
								// above.
								unprocessed.Add(an);
							}
						}
						else if (IsNoFrameworkKeyToken(pkt))
						{
							unprocessedGacAssemblies.Add(candidate);
						}
					}
					catch (FormatException)
					{
						/* ignored */
					}
					catch (Exception exc)
					{
						log.AddError(String.Format("Exception while loading assembly '{0}': '{1}'", candidate.FullName, exc.Message));
						// A name that fails keeps its last message only, because later failures
						// overwrite it.
						failedDependencies[candidate.FullName] = exc.Message;
					}
				}
			}

			#region print the interface dependnecies
			writer.WriteStartElement("InterfaceComponents");
			foreach (KeyValuePair<AssemblyName, Assembly> kvpIC in knownInterfaceComponents)
			{
				writer.WriteStartElement("InterfaceComponent");
				writer.WriteElementString("Name", kvpIC.Key.FullName);
				writer.WriteElementString("Codebase", kvpIC.Value.Location);
				writer.WriteElementString("RuntimeVersion", kvpIC.Value.ImageRuntimeVersion);

				#region print type info of interface component
				writer.WriteStartElement("TypeInfos");
				// The inner catch lets one bad type be logged while the rest are still dumped. The
				// outer catch covers GetTypes itself failing. In both cases the TypeInfos element
				// is still closed.
				try
				{
					foreach (Type type in kvpIC.Value.GetTypes())
					{
						try
						{
							DumpTypeInfo(type, true, writer);
						}
						catch (Exception exc)
						{
							log.AddError(string.Format("Exception while dumping type info of type '{0}': '{1}'", type.AssemblyQualifiedName, exc.Message));
							failedDependencies[kvpIC.Key.FullName] = exc.Message;
						}
					}
				}
				catch (Exception exc)
				{
					log.AddError(string.Format("Exception while dumping type info of assembly '{0}': '{1}'", kvpIC.Key.FullName, exc.Message));
					failedDependencies[kvpIC.Key.FullName] = exc.Message;
				}
				writer.WriteEndElement();
				#endregion

				PrintRelatedFiles(writer, kvpIC.Value, log);

				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			#endregion

			#region process unprocessed gac dependencies
			// Second pass: the list is used as a stack, taking from the end, so discovered
			// references are probed depth-first.
			Dictionary<AssemblyName, Assembly> knownGacAssemblies = new Dictionary<AssemblyName, Assembly>(new AssemblyNameEqualityComparer());
			while (unprocessedGacAssemblies.Count > 0)
			{
				AssemblyName candidate = unprocessedGacAssemblies[unprocessedGacAssemblies.Count - 1];
				unprocessedGacAssemblies.RemoveAt(unprocessedGacAssemblies.Count - 1);
				if (!knownGacAssemblies.ContainsKey(candidate))
				{
					IList<string> pathes = InstallerAppDomainManager.CreateProbingPathes(assembly, candidate, gacSearchPath);
					Assembly gacAssembly = null;
					foreach (string stPath in pathes)
					{
						if (File.Exists(stPath))
						{
							try
							{
								// Reflection-only loading reads metadata without running code.
								// Each probe must match the requested full name and also come from
								// the probed path. A location mismatch means an identical identity
								// was already loaded from elsewhere, so that path is skipped with
								// a warning.
								Assembly probingResult = Assembly.ReflectionOnlyLoadFrom(stPath);
								if (probingResult.FullName == candidate.FullName)
								{
									if (stPath != probingResult.Location)
									{
										log.AddWarning(string.Format("Location mismatch {0} vs. {1} while probing for GAC assembly {2}", stPath, probingResult.Location, candidate.FullName));
										continue;
									}
									gacAssembly = probingResult;
									foreach (AssemblyName subAn in probingResult.GetReferencedAssemblies())
									{
										// Only strong-named references outside the three stored
										// tokens are followed further.
										if (!knownGacAssemblies.ContainsKey(subAn))
										{
											byte[] pkt = subAn.GetPublicKeyToken();
											if (pkt != null && pkt.Length > 0 && IsNoFrameworkKeyToken(pkt))
											{
												unprocessedGacAssemblies.Add(subAn);
											}
										}
									}
									break;
								}
								else
								{
									log.AddWarning(String.Format("Skipped mismatching assembly {0} at location {1} while probing for GAC assembly {2}", probingResult.FullName, stPath, candidate.FullName));
								}
							}
							catch (Exception exc)
							{
								log.AddWarning(string.Format("Exception while probing assembly at {0} for GAC assembly {1}: {2}", stPath, candidate.FullName, exc.Message));
								gacAssembly = null;
							}
						}
					}

					// If no probed file matched, loading by full name is tried as a fallback.
					// Success counts as found in the global cache: it is logged as a warning and
					// flagged in FoundInGac. Failure becomes a reference-check problem. Either way
					// the name is listed as a failed dependency, and it is not added to
					// knownGacAssemblies.
					if (gacAssembly == null)
					{
						string st = string.Format("Did not find any matching assembly in the search path while searching for {0}.", candidate.FullName);
						try
						{
							gacAssembly = Assembly.Load(candidate.FullName);
							st += String.Format(" However, the Assembly was found in the Global Assembly Cache.");
							gacDependencies.Add(candidate.FullName);
							log.AddWarning(st);
						}
						catch
						{
							log.AddReferenceCheckProblem(st);
						}
						failedDependencies[candidate.FullName] = st;
					}
					else
					{
						knownGacAssemblies[candidate] = gacAssembly;
					}
				}
			}
			#endregion

			#region print gac dependencies
			writer.WriteStartElement("GacComponents");
			foreach (KeyValuePair<AssemblyName, Assembly> kvpIC in knownGacAssemblies)
			{
				writer.WriteStartElement("GacComponent");
				writer.WriteElementString("Name", kvpIC.Key.FullName);
				writer.WriteElementString("Codebase", kvpIC.Value.Location);
				PrintRelatedFiles(writer, kvpIC.Value, log);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			#endregion

			writer.WriteStartElement("LogEntries");
			foreach (LogEntry le in log)
			{
				writer.WriteStartElement("LogEntry");
				// The entry kind goes in an attribute and the message text in the element body.
				writer.WriteAttributeString("type", le.Type.ToString());
				writer.WriteString(le.Text);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("FailedDependencies");
			foreach (KeyValuePair<string, string> kvp in failedDependencies)
			{
				writer.WriteStartElement("FailedDependency");
				writer.WriteElementString("Name", kvp.Key);
				writer.WriteElementString("Cause", kvp.Value);
				// FoundInGac is "True" only for names the fallback load resolved. Names that
				// failed in the first pass print "False".
				writer.WriteElementString("FoundInGac", gacDependencies.Contains(kvp.Key).ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			#endregion

			writer.WriteEndElement();
		}

		/// <summary>
		/// Lists files shipped with an assembly. These are extra module files, resources linked
		/// rather than embedded, and satellite assemblies in culture subfolders. Paths are written
		/// relative to the assembly's folder.
		/// </summary>
		private static void PrintRelatedFiles(XmlWriter writer, Assembly assembly, LogEntryList logentries)
		{
			string baseDir = Path.GetDirectoryName(assembly.Location);

			writer.WriteStartElement("RelatedFiles");

			foreach (Module m in assembly.GetModules(true))
			{
				// The manifest module is the assembly file itself, so it is left out.
				if (m.FullyQualifiedName != assembly.Location)
				{
					string stRelPath = GetRelativePath(baseDir, m.FullyQualifiedName);
					writer.WriteElementString("ModuleFile", stRelPath);
				}
			}

			foreach (string name in assembly.GetManifestResourceNames())
			{
				ManifestResourceInfo info = assembly.GetManifestResourceInfo(name);
				if (!(info.ResourceLocation).HasFlag(ResourceLocation.Embedded))
				{
					string stFile = info.FileName;
					writer.WriteElementString("LinkedResource", stFile);
				}
			}

			// Every known culture name is tried as a subfolder. For example, Foo.dll with culture
			// "de" checks baseDir\de\Foo.resources.dll. The invariant culture has an empty name
			// and would point at baseDir itself, so it is skipped.
			CultureTypes ct = CultureTypes.AllCultures;
			CultureInfo[] ci = CultureInfo.GetCultures(ct);
			string stSatAssFileName = Path.GetFileName(assembly.Location);
			string stSatAssFileName2 = Path.ChangeExtension(stSatAssFileName, ".resources.dll");

			foreach (CultureInfo cult in ci)
			{
				if (string.IsNullOrEmpty(cult.Name))
				{
					continue;
				}
				string stPath = Path.Combine(baseDir, cult.Name, stSatAssFileName2);
				if (File.Exists(stPath))
				{
					try
					{
						// A satellite that exists but fails to load is logged as a warning and
						// left out of the list.
						Assembly ass = Assembly.ReflectionOnlyLoadFrom(stPath);
						string stRelPath = GetRelativePath(baseDir, ass.Location);
						writer.WriteElementString("SatelliteAssembly", stRelPath);
					}
					catch (Exception exc)
					{
						logentries.AddWarning(string.Format("Exception {0} while trying to load satellite assembly {1}", exc.Message, stPath));
					}
				}

			}

			writer.WriteEndElement();
		}

		private static IList<string> CreateProbingPathes(Assembly baseAssembly, AssemblyName candidate, String[] gacSearchPath)
		{
			List<string> files = new List<string>(3 + 2 * (gacSearchPath == null ? 0 : gacSearchPath.Length));

			string basedir = Path.GetDirectoryName(baseAssembly.Location);
			string stNoPathFileName = candidate.Name + ".dll";
			string stNoPathVersionFileName = Path.Combine(candidate.Name, candidate.Version.ToString(), stNoPathFileName);

			// GetFullPath collapses the ".." parts, so callers can compare the result with an
			// assembly's Location.
			files.Add(Path.GetFullPath(Path.Combine(basedir, stNoPathFileName)));
			files.Add(Path.GetFullPath(Path.Combine(basedir, stNoPathVersionFileName)));
			files.Add(Path.GetFullPath(Path.Combine(basedir, @"..\..\..\..\GAC Binaries\", stNoPathVersionFileName)));
			if (gacSearchPath != null)
			{
				foreach (string stGacPath in gacSearchPath)
				{
					files.Add(Path.GetFullPath(Path.Combine(basedir, stGacPath, stNoPathFileName)));
					files.Add(Path.GetFullPath(Path.Combine(basedir, stGacPath, stNoPathVersionFileName)));
				}
			}

			return files;
		}

		/// <summary>
		/// Drops the root and one separator character. For example, root C:\P and full path
		/// C:\P\de\Foo.resources.dll give "de\Foo.resources.dll". A path outside the root throws,
		/// and in PrintRelatedFiles that throw ends the report.
		/// </summary>
		private static string GetRelativePath(string stRootPath, string stFullPath)
		{
			if (!stFullPath.StartsWith(stRootPath))
			{
				throw new InvalidOperationException(string.Format("Relative path calculation: {0} is no subpath of {1}", stFullPath, stRootPath));
			}

			return stFullPath.Substring(stRootPath.Length + 1);
		}

		/// <summary>
		/// True when the token equals none of the three stored tokens, compared with
		/// ArrayHelper.Equals.
		/// </summary>
		private static bool IsNoFrameworkKeyToken(byte[] pkt)
		{
			return !ArrayHelper.Equals(pkt, PUBLIC_KEY_TOKEN_1) && !ArrayHelper.Equals(pkt, PUBLIC_KEY_TOKEN_2) && !ArrayHelper.Equals(pkt, PUBLIC_KEY_TOKEN_3);
		}

		private static readonly byte[] PUBLIC_KEY_TOKEN_1 = { 0xb7, 0x7a, 0x5c, 0x56, 0x19, 0x34, 0xe0, 0x89 };
		private static readonly byte[] PUBLIC_KEY_TOKEN_2 = { 0xb0, 0x3f, 0x5f, 0x7f, 0x11, 0xd5, 0x0a, 0x3a };
		private static readonly byte[] PUBLIC_KEY_TOKEN_3 = { 0x31, 0xbf, 0x38, 0x56, 0xad, 0x36, 0x4e, 0x35 };

		/// <summary>
		/// Writes one TypeInformation element for a type. Plug-in types without a TypeGuid are
		/// skipped. Interface-component types are always written, with Guid.Empty when no GUID is
		/// found. Types in interface components also get a checksum or a list of released enum
		/// members, chosen by kind. The ItfTypes list follows.
		/// </summary>
		private static void DumpTypeInfo(Type type, bool bInterfaceComponent, XmlWriter writer)
		{
			System.Diagnostics.Debug.Assert(type != null);
			System.Diagnostics.Debug.Assert(writer != null);

			Guid guid = Guid.Empty;
			string stSystemItf = null;

			object[] attrs = type.GetCustomAttributes(false);
			if (attrs != null)
			{
				foreach (object attr in attrs)
				{
					// Both attributes are recognised by full name and read through their getters.
					// Any other attribute is ignored.
					switch (attr.GetType().FullName)
					{
						case "_3S.CoDeSys.Core.Components.TypeGuidAttribute":
							{
								PropertyInfo propGuid = attr.GetType().GetProperty("Guid");
								MethodInfo mG = propGuid != null ? propGuid.GetGetMethod() : null;
								if (mG != null)
								{
									guid = (Guid)mG.Invoke(attr, null);
								}
							}
							break;

						case "_3S.CoDeSys.Core.Components.SystemInterfaceAttribute":
							{
								PropertyInfo propGuid = attr.GetType().GetProperty("SystemItf");
								MethodInfo mG = propGuid != null ? propGuid.GetGetMethod() : null;
								if (mG != null)
								{
									stSystemItf = (string)mG.Invoke(attr, null);
								}
							}
							break;
					}
				}
			}

			if (guid == Guid.Empty && !bInterfaceComponent)
			{
				// unimportant type found (no TypeGuid)
				return;
			}

			writer.WriteStartElement("TypeInformation");
			writer.WriteElementString("TypeGuid", guid.ToString());
			writer.WriteElementString("TypeName", type.FullName);
			if (stSystemItf != null)
			{
				writer.WriteElementString("SystemItf", stSystemItf);
			}

			if (bInterfaceComponent)
			{
				if (type.IsInterface)
				{
					try
					{
						int? checksum = CalculateItfChecksum(type);
						if (checksum != null)
						{
							writer.WriteStartElement("Checksum");
							writer.WriteAttributeString("kind", "Interface");
							writer.WriteString(((int)checksum).ToString(CultureInfo.InvariantCulture));
							writer.WriteEndElement();
						}
					}
					catch
					{
						// Closes TypeInformation before rethrowing, so the caller's catch can log
						// the error and go on to the next type with the element nesting balanced.
						writer.WriteEndElement();
						throw;
					}
				}
				else if (typeof(Delegate).IsAssignableFrom(type))
				{
					try
					{
						int? checksum = CalculateDelegateChecksum(type);
						if (checksum != null)
						{
							writer.WriteStartElement("Checksum");
							writer.WriteAttributeString("kind", "Delegate");
							writer.WriteString(((int)checksum).ToString(CultureInfo.InvariantCulture));
							writer.WriteEndElement();
						}
					}
					catch
					{
						writer.WriteEndElement();
						throw;
					}
				}
				else if (type.IsClass || IsStruct(type))
				{
					try
					{
						string[] checksum = CalculateClassChecksum(type);
						if (checksum != null)
						{
							writer.WriteStartElement("Checksum");
							writer.WriteAttributeString("kind", "Class");
							writer.WriteString(String.Join(";", checksum));
							writer.WriteEndElement();
						}
					}
					catch
					{
						writer.WriteEndElement();
						throw;
					}
				}
				else if (type.IsEnum)
				{
					writer.WriteStartElement("ReleasedEnumMembers");
					foreach (string stMemberName in type.GetEnumNames())
					{
						FieldInfo fInfo = type.GetField(stMemberName);
						if (IsEnumMemberReleased(fInfo))
						{
							// The raw constant is the underlying number, so Value holds digits
							// rather than the member name.
							object o = fInfo.GetRawConstantValue();
							writer.WriteStartElement("EnumMember");
							writer.WriteAttributeString("Name", stMemberName);
							writer.WriteAttributeString("Value", o.ToString());
							writer.WriteEndElement();
						}

					}
					writer.WriteEndElement();
				}
			}

			writer.WriteStartElement("ItfTypes");
			// The dictionary is used as a set of interface names. Base classes and interfaces are
			// walked by stack, and names reached more than once are written only once.
			Dictionary<string, object> itfList = new Dictionary<string, object>();
			Stack<Type> typesStack = new Stack<Type>();
			typesStack.Push(type);
			while (typesStack.Count > 0)
			{
				Type t = typesStack.Pop();
				if (t.BaseType != null)
				{
					typesStack.Push(t.BaseType);
				}
				Type[] ifaces = t.GetInterfaces();
				foreach (Type iface in ifaces)
				{
					String stFullName = iface.FullName;
					if (stFullName == null)
					{
						// Generic parameters and some open generic types have no FullName, so the
						// name is built as namespace plus name.
						stFullName = string.Format("{0}.{1}", iface.Namespace, iface.Name);
					}
					itfList[stFullName] = null;
					typesStack.Push(iface);
				}
			}

			foreach (string stItfType in itfList.Keys)
			{
				writer.WriteElementString("ItfType", stItfType);
			}
			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		/// <summary>
		/// Returns null for non-interfaces and for interfaces without the released attribute.
		/// Otherwise it builds one line per base interface and one per member. The lines are sorted
		/// so that reflection order does not change the result, joined with line breaks, and hashed
		/// with string.GetHashCode.
		/// </summary>
		private static int? CalculateItfChecksum(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			if (!type.IsInterface)
			{
				return null;
			}

			if (!IsItfReleased(type))
			{
				return null;
			}

			List<string> strings = new List<string>();

			Type[] interfaces = type.GetInterfaces();
			MemberInfo[] members = type.GetMembers();

			if (interfaces != null)
			{
				foreach (Type iface in interfaces)
				{
					strings.Add(String.Format("interface: {0}", iface.ToString()));
				}
			}

			if (members != null)
			{
				foreach (MemberInfo m in members)
				{
					strings.Add(String.Format("member: {0}", GetMemberString(m)));
				}
			}

			strings.Sort();

			StringBuilder sb = new StringBuilder();
			foreach (string s in strings)
			{
				sb.AppendLine(s);
			}

			return sb.ToString().GetHashCode();
		}

		/// <summary>
		/// The checksum covers only the Invoke signature text, including parameter names and their
		/// optional and default markers.
		/// </summary>
		private static int? CalculateDelegateChecksum(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			if (!typeof(Delegate).IsAssignableFrom(type))
			{
				return null;
			}

			if (!IsDelegateReleased(type))
			{
				return null;
			}

			MethodInfo miInvoke = type.GetMethod("Invoke");
			string stSig = GetMemberString(miInvoke);
			return stSig.GetHashCode();
		}

		/// <summary>
		/// Collects member strings of the type and every base type up to object. The set removes
		/// duplicates, such as members that GetMembers reports again on a base type. The array
		/// follows the set's enumeration order, and the caller joins it with ";".
		/// </summary>
		private static string[] CalculateClassChecksum(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			if (!type.IsClass && !IsStruct(type))
			{
				return null;
			}

			if (!IsClassReleased(type))
			{
				return null;
			}

			LHashSet<String> strings = new LHashSet<string>();
			for (Type t = type; t != null; t = t.BaseType)
			{
				MemberInfo[] members = t.GetMembers();

				if (members != null)
				{
					foreach (MemberInfo m in members)
					{
						strings.Add(String.Format("member: {0}", GetMemberString(m)));
					}
				}
			}
			string[] tmp = new String[strings.Count];
			strings.CopyTo(tmp);
			return tmp;
		}

		/// <summary>
		/// A user-defined value type. For example, Int32 is primitive and gives false, while
		/// DateTime and Decimal give true.
		/// </summary>
		private static bool IsStruct(Type type)
		{
			return type.IsValueType && !type.IsEnum && !type.IsPrimitive;
		}

		/// <summary>
		/// Returns the member's own ToString text, then ", name" for each parameter. A parameter
		/// carrying the attributes adds " [Optional]" and " [DefaultParameterValue=v]". For
		/// example, a parameter count with both attributes and value 5 adds ", count [Optional]
		/// [DefaultParameterValue=5]". Fields and events have no parameter list, so only their
		/// ToString text is used.
		/// </summary>
		private static string GetMemberString(MemberInfo member)
		{
			ParameterInfo[] parameters;
			if (member is ConstructorInfo)
			{
				parameters = ((ConstructorInfo)member).GetParameters();
			}
			else if (member is MethodInfo)
			{
				parameters = ((MethodInfo)member).GetParameters();
			}
			else if (member is PropertyInfo)
			{
				// For a property, only index parameters count. A plain property adds nothing.
				parameters = ((PropertyInfo)member).GetIndexParameters();
			}
			else
			{
				parameters = null;
			}

			StringBuilder sb = new StringBuilder(member.ToString());
			if (parameters != null && parameters.Length > 0)
			{
				foreach (ParameterInfo pi in parameters)
				{
					sb.Append(", ");
					sb.Append(pi.Name);
					object[] custom = pi.GetCustomAttributes(typeof(OptionalAttribute), false);
					bool bOptional = custom != null && custom.Length > 0;
					if (bOptional)
					{
						sb.Append(" [Optional]");
					}
					custom = pi.GetCustomAttributes(typeof(DefaultParameterValueAttribute), false);
					DefaultParameterValueAttribute dva = custom != null && custom.Length > 0 ? custom[0] as DefaultParameterValueAttribute : null;
					if (dva != null)
					{
						sb.Append(" [DefaultParameterValue=");
						sb.Append(dva.Value != null ? dva.Value.ToString() : "null");
						sb.Append("]");
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Matches the attribute by full name on the type itself only, because inherit is false.
		/// </summary>
		private static bool IsItfReleased(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			object[] attrs = type.GetCustomAttributes(false);
			if (attrs != null)
			{
				foreach (object attr in attrs)
				{
					if (attr.GetType().FullName == "_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute")
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same lookup as IsItfReleased, with the released delegate attribute name.
		/// </summary>
		private static bool IsDelegateReleased(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			object[] attrs = type.GetCustomAttributes(false);
			if (attrs != null)
			{
				foreach (object attr in attrs)
				{
					if (attr.GetType().FullName == "_3S.CoDeSys.Core.Components.ReleasedDelegateAttribute")
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same lookup for classes and structs. A released base class does not make a derived class
		/// released.
		/// </summary>
		private static bool IsClassReleased(Type type)
		{
			System.Diagnostics.Debug.Assert(type != null);
			object[] attrs = type.GetCustomAttributes(false);
			if (attrs != null)
			{
				foreach (object attr in attrs)
				{
					if (attr.GetType().FullName == "_3S.CoDeSys.Core.Components.ReleasedClassAttribute")
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Checks a single enum field, so each member has to be marked on its own.
		/// </summary>
		private static bool IsEnumMemberReleased(FieldInfo fieldInfo)
		{
			System.Diagnostics.Debug.Assert(fieldInfo != null);
			object[] attrs = fieldInfo.GetCustomAttributes(false);
			if (attrs != null)
			{
				foreach (object attr in attrs)
				{
					if (attr.GetType().FullName == "_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute")
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}
