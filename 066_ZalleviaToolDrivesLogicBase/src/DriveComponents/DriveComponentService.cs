/*
 * Loads a catalogue of drive components (servo drives, motors, axes, gears and mounting kits) from
 * JSON files beside the executable and answers lookups and compatibility queries over it. Current
 * hands out one shared instance. Its constructor builds a file store per component type, registers
 * each in Stores under that type, and preloads id lookups, a motor blacklist and image caches.
 * Queries go through Retrieve, reached directly, through GetAllAsync or through the FindMethods
 * table that FindById dispatches on. Mounting-kit compatibility maps motor and axis ids through
 * the preloaded lookups and walks a per-motor tree file in the Cache folder.
 */
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Resources.Localisation.View.Models.Resources.Strings;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.Modules.Model.DataAccess;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Drives.Configuration.Contract;
using Newtonsoft.Json;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using System.IO;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public class DriveComponentService : IDriveComponentService
    {
        /// <summary>
        /// Logics that receive the test-database flag; kept free of duplicates by
        /// AddRegisteredLogic.
        /// </summary>
        private List<ILogic> _registeredLogics;

        /// <summary>
        /// Takes the value from the first registered logic only, and is false while none are
        /// registered.
        /// </summary>
        public bool IsDeveloperModeEnabled
        {
            get => RegisteredLogics.FirstOrDefault()?.IsDeveloperModeEnabled ?? false;
        }

        /// <summary>
        /// This dictionary stores all the generic API methods triggered by T lookups and static lookup,
        /// for use internally within this class, to make code clearer and more concise
        /// </summary>
        public Dictionary<Type, Func<string, string, object>> FindMethods { get; set; }

        /// <summary>
        /// Folder "&lt;exe folder&gt;/&lt;PluginType&gt;-Model" that holds every catalogue, lookup
        /// and image file read by the constructor.
        /// </summary>
        protected string StorePath { get; set; }

        /// <summary>
        /// The Cache subfolder under StorePath, holding one Motor&lt;dataId&gt;.json tree file per
        /// motor data id.
        /// </summary>
        protected string ExtendedStorePath { get; set; }

        /// <summary>
        /// Motor ids for which GetCompatibleMountingKitIds answers null instead of a list.
        /// </summary>
        protected List<int> MotorBlackList { get; set; }

        /// <summary>
        /// Maps an axis Id to the element value of its node in a motor tree file.
        /// </summary>
        protected Dictionary<int, int> AxisLookup { get; set; }

        protected Dictionary<int, int> GearLookup { get; set; }

        protected Dictionary<int, int> MountingKitLookup { get; set; }

        /// <summary>
        /// Built from MountingKitLookup by grouping kit ids by their data id; indexing it with an
        /// unknown data id yields an empty sequence rather than throwing.
        /// </summary>
        protected ILookup<int, int> MountingKitReverseLookup { get; set; }

        /// <summary>
        /// Each image cache is an array of pairs whose Item1 is an image id and Item2 the image
        /// bytes; the Get*Image methods scan them linearly.
        /// </summary>
        protected JsonImages[] ServoDriveImageCache { get; set; }

        protected JsonImages[] MotorImageCache { get; set; }

        protected JsonImages[] GearImageCache { get; set; }

        protected JsonImages[] AxisImageCache { get; set; }

        protected JsonImages[] MountingKitImageCache { get; set; }

        /// <summary>
        /// Maps a motor Id to the data id that names its tree file in ExtendedStorePath.
        /// </summary>
        private Dictionary<int, int> MotorLookup { get; set; }

        /// <summary>
        /// Filled lazily by GetSuitableGearIdsAsync on its first call and reused afterwards;
        /// setting it to null forces a rebuild from the store.
        /// </summary>
        public Dictionary<int, List<int>> SuitableGears { get; set; }

        /// <summary>
        /// The first entry of DatabaseInfo.json, or null when that file yields none, in which case
        /// logics get a false test-database flag.
        /// </summary>
        public IDatabaseInfo DatabaseInfo { get; set; }

        public IEnumerable<ILogic> RegisteredLogics => _registeredLogics;

        /// <summary>
        /// Adding an already registered logic does nothing.
        /// </summary>
        public void AddRegisteredLogic(ILogic logic)
        {
            if (!_registeredLogics.Contains(logic))
            {
                _registeredLogics.Add(logic);

                // Every registered logic, not just the new one, is reset from the current
                // DatabaseInfo, so a changed DatabaseInfo reaches all logics on the next add.
                _registeredLogics.ForEach(x => {
                    x.IsDeveloperModeEnabledByTestDatabase = DatabaseInfo?.TestDatabase ?? false;
                });
            }
        }

        public void RemoveRegisteredLogic(ILogic logic)
        {
            if (_registeredLogics.Contains(logic))
            {
                _registeredLogics.Remove(logic);
            }
        }

        /// <summary>
        /// Must run before Current is first read, because the constructor builds StorePath from
        /// PluginType; calling it later does not change an instance that already exists.
        /// </summary>
        public static void Initialise(string plugInType)
        {
            PluginType = plugInType;
        }

        private static DriveComponentService _current = null;

        /// <summary>
        /// Creates the instance on first access and returns the same one afterwards.
        /// </summary>
        public static DriveComponentService Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new DriveComponentService(PluginType);
                }

                return _current;
            }
        }

        /// <summary>
        /// Keyed by the component type a store serves, e.g. typeof(IMotor); Retrieve&lt;T&gt;
        /// depends on these keys matching T exactly.
        /// </summary>
        public Dictionary<Type, object> Stores { get; } = new Dictionary<Type, object>();

        /// <summary>
        /// Every file is read here, once, so changes to the files on disk are not seen by an
        /// instance that already exists.
        /// </summary>
        protected DriveComponentService(string pluginType)
        {
            var parentFolderOfExe = AppDomain.CurrentDomain.BaseDirectory;
            _registeredLogics = new List<ILogic>();
            // With PluginType "X" and the exe in C:\App, this gives C:\App\X-Model and
            // C:\App\X-Model\Cache.
            StorePath = Path.Combine(parentFolderOfExe, $"{pluginType}-Model");
            ExtendedStorePath = Path.Combine(StorePath, "Cache");
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new CharacteristicConverter(), new MaximumCurrentCharacteristicConverter() }
            };

            // The characteristic converters let the controller JSON be read into the concrete
            // Controller type's characteristic members.
            var servoDriveStore = new FileStore<IController, Controller>("ServoDrivesCache.json", StorePath, settings);

            var databaseInfoSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
            };

            databaseInfoSettings.Converters.Add(new VersionConverter());

            // Read at once and only to pick out DatabaseInfo; this store is not placed in Stores.
            var databaseInfos = new FileStore<IDatabaseInfo, DatabaseInfo>("DatabaseInfo.json", StorePath, databaseInfoSettings)
                                .Retrieve().ToList();
            if (databaseInfos.Count > 0)
            {
                DatabaseInfo = databaseInfos.First();

                _registeredLogics.ForEach(x => {
                    x.IsDeveloperModeEnabledByTestDatabase = DatabaseInfo?.TestDatabase ?? false;                   
                });
            }

            var motorStore = new FileStore<IMotor, Zallevia.Drives.Configuration.Domain.Motor>("MotorsCache.json", StorePath);

            var axisStore = new FileStore<IAxis, Axis>("AxisCache.json", StorePath);

            var mountingKitSettings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new ClutchConverter() }
            };
            var mountingKitStore = new FileStore<IMountingKit, Zallevia.Drives.Configuration.Domain.MountingKit>("MountingKitsCache.json", StorePath, mountingKitSettings);

            var gearStore = new FileStore<IGear, Zallevia.Drives.Configuration.Domain.Gear>("GearsCache.json", StorePath);
            var motorGearsStore = new FileStore<KeyValuePair<int, List<int>>, KeyValuePair<int, List<int>>>("MotorsGearsCache.json", StorePath);

            // GenericTypeArguments.First() is the interface type (IController, IMotor and so on),
            // or KeyValuePair<int, List<int>> for the motor-gears store; Retrieve<T> looks stores
            // up by these keys.
            Stores[servoDriveStore.GetType().GenericTypeArguments.First()] = servoDriveStore;
            Stores[motorStore.GetType().GenericTypeArguments.First()] = motorStore;
            Stores[axisStore.GetType().GenericTypeArguments.First()] = axisStore;
            Stores[mountingKitStore.GetType().GenericTypeArguments.First()] = mountingKitStore;
            Stores[gearStore.GetType().GenericTypeArguments.First()] = gearStore;
            Stores[motorGearsStore.GetType().GenericTypeArguments.First()] = motorGearsStore;

            if (MotorBlackList == null)
            {
                var store = new FileStore<int, int>("MotorBlacklist.json", StorePath);
                var blackList = store.Retrieve().ToList();

                MotorBlackList = blackList;
            }

            // ReadJsonFromFileStore returns an empty string when a file can't be read;
            // deserialising that gives null, so the fallback leaves an empty dictionary.
            if (MotorLookup == null)
            {
                var json = ReadJsonFromFileStore("MotorLookup.json");
                MotorLookup = JsonConvert.DeserializeObject<Dictionary<int, int>>(json) ?? new Dictionary<int, int>();
            }

            if (AxisLookup == null)
            {
                var json = ReadJsonFromFileStore("AxisLookup.json");
                AxisLookup = JsonConvert.DeserializeObject<Dictionary<int, int>>(json) ?? new Dictionary<int, int>();
            }

            if (GearLookup == null)
            {
                var json = ReadJsonFromFileStore("GearLookup.json");
                GearLookup = JsonConvert.DeserializeObject<Dictionary<int, int>>(json);
            }

            if (ServoDriveImageCache == null)
            {
                var json = ReadJsonFromFileStore("ServoDrivesImageCache.json");
                ServoDriveImageCache = JsonImages.FromJson(json);
            }
            
            if (GearImageCache == null)
            {
                var json = ReadJsonFromFileStore("GearsImageCache.json");
                GearImageCache = JsonImages.FromJson(json);
            }

            if (MotorImageCache == null)
            {
                var json = ReadJsonFromFileStore("MotorsImageCache.json");
                MotorImageCache = JsonImages.FromJson(json);
            }

            if (AxisImageCache == null)
            {
                var json = ReadJsonFromFileStore("AxisImageCache.json");
                AxisImageCache = JsonImages.FromJson(json);
            }

            if (MountingKitImageCache == null)
            {
                var json = ReadJsonFromFileStore("MountingKitsImageCache.json");
                MountingKitImageCache = JsonImages.FromJson(json);
            }

            if (MountingKitLookup == null)
            {
                var json = ReadJsonFromFileStore("MountingKitLookup.json");
                MountingKitLookup = JsonConvert.DeserializeObject<Dictionary<int, int>>(json) ?? new Dictionary<int, int>();
                // The reverse lookup maps a data id back to every kit id that points to it. If the
                // lookup file is missing or empty, both properties start out empty.
                MountingKitReverseLookup = MountingKitLookup?.ToLookup(l => l.Value, l => l.Key);
            }

            // Must run after the stores are registered, since every FindMethods entry queries them
            // through GetAllAsync.
            InitializeGenericApi();
        }

        public string TestStorePath { get; set; }

        public static string PluginType { get; set; }

        /// <summary>
        /// This method initialises generic API, or lookup Dictionary
        /// separated as its own method just in case the logic gets too complicated later then it might be better to move out
        /// </summary>
        private void InitializeGenericApi()
        {
            // Holds five entries; FindById with any other type throws KeyNotFoundException from
            // the dictionary indexer.
            FindMethods = new Dictionary<Type, Func<string, string, object>>
            {
                { typeof(IController), FindServoDrive },
                { typeof(IMotor), FindMotor },
                { typeof(IAxis), FindAxis },
                { typeof(IMountingKit), FindMountingKit },
                { typeof(IGear), FindGear },
            };
        }

        public byte[] FindAxisImage(int id) => GetAxisImage(id);

        public byte[] FindMotorImage(int id) => GetMotorImage(id);

        public byte[] FindGearImage(int id) => GetGearImage(id);

        public byte[] FindMountingKitImage(int id) => GetMountingKitImage(id);

        public byte[] FindControllerImage(int id) => GetServoDriveImage(id);

        /// <summary>
        /// Returns null when no controller has this ident code or the controller has no image id.
        /// </summary>
        public byte[] FindControllerImage(string nocCode)
        {
            var controllerId = FindControllerImageIdByIdentCode(nocCode);
            if (controllerId.HasValue)
            {
                return FindControllerImage(controllerId.Value);
            }

            return null;
        }

        /// <summary>
        /// Each GetAll* call blocks on GetAllAsync and retrieves the full set from its store again.
        /// </summary>
        public IEnumerable<IController> GetAllControllers() => GetAllAsync<IController>().Result;

        public IEnumerable<IMotor> GetAllMotors() => GetAllAsync<IMotor>().Result;

        public IEnumerable<IAxis> GetAllAxes() => GetAllAsync<IAxis>().Result;

        public IEnumerable<IMountingKit> GetAllMountingKits() => GetAllAsync<IMountingKit>().Result;

        public IEnumerable<IGear> GetAllGears() => GetAllAsync<IGear>().Result;

        /// <summary>
        /// Takes the first controller whose ident code matches exactly and returns null when there
        /// is none.
        /// </summary>
        public string FindControllerPartNumber(string identCode) => GetAllAsync<IController>().Result.Where(c => c.IdentCode == identCode).FirstOrDefault()?.PartNumber;

        public int? FindControllerImageIdByIdentCode(string identCode) => GetAllAsync<IController>().Result.Where(c => c.IdentCode == identCode).FirstOrDefault()?.ControllerImageId;

        /// <summary>
        /// Unlike the controller overload, this one falls back to the image with id 1 when the
        /// ident code finds no motor or the motor has no image id.
        /// </summary>
        public byte[] FindMotorImage(string identCode)
        {
            var imageId = FindMotorImageIdByIdentCode(identCode);
            if (imageId.HasValue)
            {
                return FindMotorImage(imageId.Value);
            }

            return FindMotorImage(1);
        }

        /// <summary>
        /// Goes from part number to ident code to image id; a part number with no motor, or a motor
        /// without an ident code, also falls back to image 1.
        /// </summary>
        public byte[] FindMotorImageByPartNumber(string partNumber)
        {
            var identCode = FindMotorIdentCode(partNumber);
            if (!string.IsNullOrEmpty(identCode))
            {
                return FindMotorImage(identCode);
            }

            return FindMotorImage(1);
        }


        public string FindMotorPartNumber(string nocCode) => GetAllAsync<IMotor>().Result.Where(c => c.IdentCode == nocCode).FirstOrDefault()?.PartNumber;

        public int? FindMotorImageIdByIdentCode(string nocCode) => GetAllAsync<IMotor>().Result.Where(c => c.IdentCode == nocCode).FirstOrDefault()?.MotorImageId;

        /// <summary>
        /// A string matching a controller's ident code wins; only when none match is it parsed as a
        /// number and compared with IdentificationId. For "42", a controller with ident code "42"
        /// is preferred over one with identification id 42.
        /// </summary>
        private IController FindServoDrive(string identificationIdOrIdentCode, string partNumber)
        {
            var controllers = GetAllAsync<IController>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode);
            if (!controllers.Any())
            {
                if (int.TryParse(identificationIdOrIdentCode, out int identificationId))
                {
                    controllers = GetAllAsync<IController>().Result.Where(m => m.IdentificationId == identificationId);
                }
            }

            return controllers.FirstOrDefault();
        }

        private string FindMotorIdentCode(string partNumber) => GetAllAsync<IMotor>().Result.Where(c => c.PartNumber == partNumber).FirstOrDefault()?.IdentCode;

        /// <summary>
        /// Same two-step match as FindServoDrive: ident code first, then a numeric identification
        /// id.
        /// </summary>
        private IMotor FindMotor(string identificationIdOrIdentCode, string partNumber)
        {
            var motors = GetAllAsync<IMotor>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode);
            if (!motors.Any())
            {
                if (int.TryParse(identificationIdOrIdentCode, out int identificationId))
                {
                    motors = GetAllAsync<IMotor>().Result.Where(m => m.IdentificationId == identificationId);
                }
            }

            return motors.FirstOrDefault();
        }

        /// <summary>
        /// Numeric input matches IdentificationId, together with the part number when one is given.
        /// Non-numeric input with a part number matches ident code and part number, then falls back
        /// to wildcard ident codes. Without a part number, only the ident code is compared.
        /// </summary>
        private IAxis FindAxis(string identificationIdOrIdentCode, string partNumber)
        {
            IEnumerable<IAxis> enumerable = null;
            if (int.TryParse(identificationIdOrIdentCode, out int identificationId))
            {
                if (!string.IsNullOrEmpty(partNumber))
                {
                    var tempIdentificationId = identificationId;
                    var tempPartNumber = partNumber;
                    enumerable = GetAllAsync<IAxis>().Result.Where(m => m.IdentificationId == tempIdentificationId && m.PartNumber == tempPartNumber);
                }
                else
                {
                    enumerable = GetAllAsync<IAxis>().Result.Where(m => m.IdentificationId == identificationId);
                }
            }
            else if (!string.IsNullOrEmpty(partNumber))
            {
                // The part number is copied into a local that the lambdas below capture.
                var tempPartNumber = partNumber;
                enumerable = GetAllAsync<IAxis>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode && m.PartNumber == tempPartNumber);

                // Wildcard step: if no axis has this exact ident code and part number, the axes
                // sharing the part number are checked for ident codes containing "%%".
                if (!enumerable.Any())
                {
                    enumerable = GetAllAsync<IAxis>().Result.Where(m => m.PartNumber == tempPartNumber);

                    foreach (var axis in enumerable)
                    {
                        var identCode = axis.IdentCode;
                        var toCompare = identificationIdOrIdentCode;

                        // For ident code "AB%%CD", IndexOf('%') is 2, so the prefix is "AB" and
                        // the suffix is Substring(4), "CD"; input "AB123CD" matches and that axis
                        // is returned at once.
                        if (identCode.Contains("%%"))
                        {
                            var prefix = identCode.Substring(0, identCode.IndexOf('%'));
                            var suffix = identCode.Substring(identCode.IndexOf('%') + 2);

                            if (toCompare.StartsWith(prefix) && toCompare.EndsWith(suffix))
                            {
                                return axis;
                            }
                        }
                    }
                }
            }
            else
            {
                enumerable = GetAllAsync<IAxis>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode);
            }

            // When the wildcard loop finds no match, enumerable still holds every axis with the
            // given part number, so the first of those is returned even though its ident code did
            // not match.
            return enumerable.FirstOrDefault();
        }

        /// <summary>
        /// Numeric input is tried as IdentificationId and then as DataId; other input is compared
        /// with IdentCode. partNumber does not affect the result.
        /// </summary>
        private IGear FindGear(string identificationIdOrIdentCode, string partNumber)
        {
            IEnumerable<IGear> enumerable = null;
            if (int.TryParse(identificationIdOrIdentCode, out int identificationId))
            {
                enumerable = GetAllAsync<IGear>().Result.Where(m => m.IdentificationId == identificationId);

                // The DataId fallback lets the data ids in a motor tree file, or in SuitableGears,
                // be passed here as strings.
                if (!enumerable.Any())
                {
                    enumerable = GetAllAsync<IGear>().Result.Where(m => m.DataId == identificationId);
                }
            }
            else
            {
                enumerable = GetAllAsync<IGear>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode);
            }

            return enumerable.FirstOrDefault();
        }

        /// <summary>
        /// Numeric input matches IdentificationId, anything else matches IdentCode;
        /// GetSuitableMountingKitAsync relies on the numeric branch.
        /// </summary>
        private IMountingKit FindMountingKit(string identificationIdOrIdentCode, string partNumber)
        {
            IEnumerable<IMountingKit> enumerable = null;

            if (int.TryParse(identificationIdOrIdentCode, out int identificationId))
            {
                enumerable = GetAllAsync<IMountingKit>().Result.Where(m => m.IdentificationId == identificationId);
            }
            else
            {
                enumerable = GetAllAsync<IMountingKit>().Result.Where(m => m.IdentCode == identificationIdOrIdentCode);
            }

            return enumerable.FirstOrDefault();
        }

        /// <summary>
        /// This is a generic API method looking up the T type library using Func Dictionary, which is more efficient than doing lots of 'is' statements
        /// </summary>
        public T FindById<T>(string id, string partNumber = null) where T : IDevice
        {
            // The delegate returns null when nothing matches, and the cast then yields null for
            // these interface types.
            var result = FindMethods[typeof(T)].Invoke(id, partNumber);
            return (T)result;
        }

        /// <summary>
        /// Retrieval and filtering run on a thread-pool task; the synchronous members in this class
        /// block on .Result.
        /// </summary>
        public Task<IEnumerable<T>> GetAllAsync<T>(Func<T, bool> filter = null) where T : IDevice
        {
            if (filter == null)
            {
                return Task.Run(() => Retrieve<T>());
            }

            return Task.Run(() => Retrieve<T>().Where(filter));
        }

        /// <summary>
        /// An entry for motor.Id in the motor-gears store takes precedence. An integrated motor
        /// without an entry gets the single id 10, and any other motor gets an empty list.
        /// </summary>
        public Task<IEnumerable<int>> GetSuitableGearIdsAsync(IMotor motor)
        {
            IEnumerable<int> result = new List<int>();

            // ToDictionary throws if the motor-gears store holds two entries with the same motor
            // id.
            var gears = SuitableGears ?? (SuitableGears = Retrieve<KeyValuePair<int, List<int>>>().ToDictionary(c => c.Key, c => c.Value));
            if (gears.ContainsKey(motor.Id))
            {
                result = gears[motor.Id];
            }
            else if (motor.Integrated)
            {
                result = new List<int>() { 10 };
            }

            return Task.FromResult(result);
        }

        public Task<bool?> IsMountingKitCompatibleAsync(IMotor motor, IAxis axis, IGear gear1, IMountingKit mountingKit)
        {
            return Task.FromResult(IsMountingKitCompatible(motor, axis, gear1, mountingKit));
        }

        public Task<IEnumerable<int>> GetSuitableMountingKitIdsAsync(IMotor motor, IAxis axis, IGear gear1)
        {
            return Task.FromResult(GetCompatibleMountingKitIds(motor, axis, gear1));
        }

        /// <summary>
        /// A kit is returned only when exactly one compatible id exists; zero, several or a null
        /// answer all give null.
        /// </summary>
        public Task<IMountingKit> GetSuitableMountingKitAsync(IMotor motor, IAxis axis, IGear gear1)
        {
            var results = GetCompatibleMountingKitIds(motor, axis, gear1);
            IMountingKit mountingKit = null;
            // The kit id is turned back into a string so that FindMountingKit's numeric branch
            // matches it against IdentificationId.
            if (results != null && results.Count() == 1)
            {
                var firstResult = results.First();
                mountingKit = FindMountingKit(firstResult.ToString(), string.Empty);
            }

            return Task.FromResult(mountingKit);
        }

        /// <summary>
        /// Returns null when motor or axis is null or the motor is blacklisted, and an empty list
        /// whenever a lookup, the gear, its identification id, the tree file or a tree node is
        /// missing. Callers treat null and empty differently.
        /// </summary>
        public IEnumerable<int> GetCompatibleMountingKitIds(IMotor motor, IAxis axis, IGear gear)
        {
            if (motor == null || axis == null || MotorBlackList.Contains(motor.Id))
            {
                return null;
            }

            if (!MotorLookup.TryGetValue(motor.Id, out int motorDataId))
            {
                return new List<int>();
            }

            if (!AxisLookup.TryGetValue(axis.Id, out int axisId))
            {
                return new List<int>();
            }

            // A null gear, or a gear without an identification id, leaves the result empty.
            if (gear != null)
            {
                if (gear.IdentificationId.HasValue)
                {
                    int gearId;

                    // Identification ids 6 and 10 are looked up under the gear node with element
                    // 0; all other gears use their DataId.
                    if (gear.IdentificationId.Value == 6 ||
                        gear.IdentificationId.Value == 10)
                    {
                        gearId = 0;
                    }
                    else
                    {
                        gearId = gear.DataId;
                    }

                    // The tree file is read and parsed on every call; nothing here caches it.
                    var decompressedFile = Path.Combine(ExtendedStorePath, $"Motor{motorDataId}.json");

                    if (File.Exists(decompressedFile))
                    {
                        // The tree has three levels below the root: axis data ids, then gear ids
                        // beneath each axis, then mounting-kit data ids beneath each gear.
                        var tree = JsonConvert.DeserializeObject<Node<int>>(File.ReadAllText(decompressedFile));
                        var axisNode = tree.Children.FirstOrDefault(c => c.Element == axisId);
                        var gearNode = axisNode?.Children.FirstOrDefault(c => c.Element == gearId);

                        if (gearNode != null)
                        {
                            // Each kit data id expands to every kit id that maps to it, so a node
                            // 900 shared by kits 11 and 12 yields both; data ids absent from the
                            // reverse lookup add nothing.
                            return gearNode.Children.SelectMany(c => MountingKitReverseLookup[c.Element]).ToList();
                        }
                    }
                }
            }

            return new List<int>();
        }

        /// <summary>
        /// Null means the ids could not be computed (a missing motor or axis, or a blacklisted
        /// motor). Otherwise the kit must be non-null, because its Id is read.
        /// </summary>
        public bool? IsMountingKitCompatible(IMotor motor, IAxis axis, IGear gear, IMountingKit mountingKit)
        {
            var results = GetCompatibleMountingKitIds(motor, axis, gear);

            if (results == null)
            {
                return null;
            }

            // The kit's Id is compared with the ids taken from MountingKitLookup keys.
            return results.Any(id => id == mountingKit.Id);
        }

        /// <summary>
        /// Each image getter returns the bytes of the first pair with a matching id, or null when
        /// the cache is null or holds no such id.
        /// </summary>
        public byte[] GetServoDriveImage(int id) => ServoDriveImageCache?.Where(x => x.Item1 == id)?.FirstOrDefault()?.Item2;
        
        public byte[] GetMotorImage(int id) => MotorImageCache?.Where(x => x.Item1 == id)?.FirstOrDefault()?.Item2;

        public byte[] GetGearImage(int id) => GearImageCache?.Where(x => x.Item1 == id)?.FirstOrDefault()?.Item2;
        
        public byte[] GetAxisImage(int id) => AxisImageCache?.Where(x => x.Item1 == id)?.FirstOrDefault()?.Item2;

        public byte[] GetMountingKitImage(int id) => MountingKitImageCache?.Where(x => x.Item1 == id)?.FirstOrDefault()?.Item2;

        /// <summary>
        /// Shared by GetAllAsync and GetSuitableGearIdsAsync to read one registered store.
        /// </summary>
        public IEnumerable<T> Retrieve<T>()
        {
            // The dictionary indexer throws KeyNotFoundException when no store was registered for
            // T.
            var searchKey = Stores[typeof(T)];

            // If the registered object isn't an ILocalStore<T>, the cast yields null and so does
            // the method.
            var store = searchKey as ILocalStore<T>;

            return store?.Retrieve();
        }

        /// <summary>
        /// Any failure to read the file is written to the console and turned into an empty string,
        /// so a missing file never stops construction.
        /// </summary>
        private string ReadJsonFromFileStore(string store)
        {
            try
            {
                var filePath = Path.Combine(StorePath, store);
                return File.ReadAllText(filePath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return string.Empty;
            }
        }
    }
}
