// Stand-in for a CMXR controller: its state (identity, clock, run state, file system under a root folder, variables,
// catalog and drive parameters, message buffer, users and sessions, admin parameters).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Evvario.Communication.Sdr;

namespace CmxrControllerStandIn
{
    public sealed class ControllerState
    {
        /// <summary>Reference date of the controller clock and of file dates.</summary>
        public static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        private TimeSpan clockOffset = TimeSpan.Zero;
        private readonly Dictionary<KeyValuePair<ushort, ushort>, byte[]> parameters = new Dictionary<KeyValuePair<ushort, ushort>, byte[]>();
        private int nextLoginId = 1;

        public ControllerState(string fileRoot)
        {
            Device = "CMXR-C2";
            Name = "CMXR";
            Mac = "00-0e-f0-00-00-01";
            SerialNumber = 4711;
            HardwareRevision = 3;
            OperatingHours = 1234;
            Properties = new Dictionary<string, string>
            {
                { "FirmwareVersion", "1.4.0" },
                { "CpuType", "CMXR-C2 CPU" },
                { "SystemName", Name },
                { "HardwareSerialNumber", SerialNumber.ToString() },
                { "SoftwareVersion", "2.3.1" },
            };
            SystemState = TSysSmSystemState.eSysSm_SystemStateStop;
            Files = new FileSystem(fileRoot);
            Variables = new VariableSpace();
            Catalog = new CatalogNodes();
            Messages = new MessageBuffer();
            Users = new Dictionary<string, string> { { "admin", "admin" }, { "operator", "robot" } };
            Sessions = new List<Session>();
            parameters[new KeyValuePair<ushort, ushort>(0x1000, 0)] = BitConverter.GetBytes(0x00010001);
        }

        public string Device { get; set; }
        public string Name { get; set; }
        public string Mac { get; set; }
        public uint SerialNumber { get; set; }
        public int HardwareRevision { get; set; }
        public uint OperatingHours { get; set; }
        public Dictionary<string, string> Properties { get; private set; }
        public TSysSmSystemState SystemState { get; set; }
        public int LastError { get; set; }
        public FileSystem Files { get; private set; }
        public VariableSpace Variables { get; private set; }
        public CatalogNodes Catalog { get; private set; }
        public MessageBuffer Messages { get; private set; }
        public Dictionary<string, string> Users { get; private set; }
        public List<Session> Sessions { get; private set; }
        /// <summary>Number of restarts (restart commands and IP changes).</summary>
        public int Restarts { get; set; }

        /// <summary>The controller's clock.</summary>
        public DateTime Now { get { return DateTime.Now + clockOffset; } }

        public void SetClock(DateTime time)
        {
            clockOffset = time - DateTime.Now;
        }

        public bool CheckUser(string user, string password)
        {
            string known;
            return user != null && Users.TryGetValue(user, out known) && known == password;
        }

        /// <summary>Runs a system command: stop, activate (run), break and continue, restart and shut down.</summary>
        public bool SystemCommand(TSysSmSystemCmd command)
        {
            switch (command)
            {
                case TSysSmSystemCmd.eSysSm_SystemCmdStop:
                    SystemState = TSysSmSystemState.eSysSm_SystemStateStop;
                    return true;
                case TSysSmSystemCmd.eSysSm_SystemCmdActivate:
                    if (SystemState != TSysSmSystemState.eSysSm_SystemStateStop)
                        return false;
                    SystemState = TSysSmSystemState.eSysSm_SystemStateRun;
                    return true;
                case TSysSmSystemCmd.eSysSm_SystemCmdBreak:
                    if (SystemState != TSysSmSystemState.eSysSm_SystemStateRun)
                        return false;
                    SystemState = TSysSmSystemState.eSysSm_SystemStateHold;
                    return true;
                case TSysSmSystemCmd.eSysSm_SystemCmdContinue:
                    if (SystemState != TSysSmSystemState.eSysSm_SystemStateHold)
                        return false;
                    SystemState = TSysSmSystemState.eSysSm_SystemStateRun;
                    return true;
                case TSysSmSystemCmd.eSysSm_SystemCmdReStart:
                case TSysSmSystemCmd.eSysSm_SystemCmdSoftReStart:
                case TSysSmSystemCmd.eSysSm_SystemCmdShutDown:
                case TSysSmSystemCmd.eSysSm_SystemCmdSoftShutDown:
                    Restarts++;
                    SystemState = TSysSmSystemState.eSysSm_SystemStateInit;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>An IEC runtime command for an application (0 is the only one this controller has).</summary>
        public TIecRtServiceState Runtime(uint application, TSysSmSystemCmd command)
        {
            if (application != 0)
                return TIecRtServiceState.eIecRtIllegalHandle;
            return SystemCommand(command) ? TIecRtServiceState.eIecRtOk : TIecRtServiceState.eIecRtSystemNotBreaked;
        }

        public SDRUserResult Login(string name, byte[] password, bool writeAccess, int address, out int loginId)
        {
            loginId = 0;
            string known;
            if (name == null || !Users.TryGetValue(name, out known))
                return SDRUserResult.USER_INVALID_NAME;
            if (password == null || Encoding.Default.GetString(password) != known)
                return SDRUserResult.USER_INVALID_PASSWORD;
            loginId = nextLoginId++;
            Sessions.Add(new Session { Name = name, Address = address, WriteAccess = writeAccess, LoginId = loginId });
            return SDRUserResult.USER_OK;
        }

        public TParAdminParSvcErr GetParam(ushort index, ushort subindex, uint size, out byte[] value)
        {
            value = new byte[0];
            byte[] stored;
            if (!parameters.TryGetValue(new KeyValuePair<ushort, ushort>(index, subindex), out stored))
                return TParAdminParSvcErr.eParAdminParSvcUnKnownParam;
            if (size < stored.Length)
                return TParAdminParSvcErr.eParAdminParSvcInvalidSize;
            value = stored;
            return TParAdminParSvcErr.eParAdminParSvcOk;
        }

        public TParAdminParSvcErr SetParam(ushort index, ushort subindex, byte[] value)
        {
            KeyValuePair<ushort, ushort> key = new KeyValuePair<ushort, ushort>(index, subindex);
            byte[] stored;
            if (!parameters.TryGetValue(key, out stored))
                return TParAdminParSvcErr.eParAdminParSvcUnKnownParam;
            if (value == null || value.Length != stored.Length)
                return TParAdminParSvcErr.eParAdminParSvcInvalidSize;
            parameters[key] = value;
            return TParAdminParSvcErr.eParAdminParSvcOk;
        }
    }

    public sealed class Session
    {
        public string Name;
        public int Address;
        public bool WriteAccess;
        public int LoginId;
    }

    /// <summary>The controller's disks: paths below a root folder; handles of open files.</summary>
    public sealed class FileSystem
    {
        private readonly string root;
        private readonly Dictionary<uint, FileStream> open = new Dictionary<uint, FileStream>();
        private uint nextHandle = 1;

        public FileSystem(string root)
        {
            this.root = root;
            Directory.CreateDirectory(root);
        }

        public string Root { get { return root; } }

        /// <summary>The local path of a controller path ("/" or "" is the root).</summary>
        public string Local(string path)
        {
            string relative = (path ?? string.Empty).Replace('\\', '/').Trim('/');
            if (relative.Split('/').Contains(".."))
                throw new ArgumentException("Path leaves the disk: " + path);
            return relative.Length == 0 ? root : Path.Combine(root, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Opens a file. Create makes a missing file; Truncate empties the file (making it when missing) when it is
        /// opened for writing; MustNotExist refuses an existing file; Append writes at the end.
        /// </summary>
        public TStdSvcResultSet Open(string path, TStdSvcFileMode mode, out uint handle, out uint size)
        {
            handle = 0;
            size = 0;
            string local = Local(path);
            if (Directory.Exists(local))
                return TStdSvcResultSet.eStdSvc_IS_DIRECTORY;
            bool exists = File.Exists(local);
            bool write = (mode & (TStdSvcFileMode.eStdSvc_Open_Write | TStdSvcFileMode.eStdSvc_Open_Append)) != 0;
            if (exists && (mode & TStdSvcFileMode.eStdSvc_Open_MustNotExist) != 0)
                return TStdSvcResultSet.eStdSvc_FILE_EXISTS;
            bool truncate = write && (mode & TStdSvcFileMode.eStdSvc_Open_Truncate) != 0;
            bool create = (mode & TStdSvcFileMode.eStdSvc_Open_Create) != 0 || truncate || (mode & TStdSvcFileMode.eStdSvc_Open_Append) != 0;
            if (!exists && !create)
                return TStdSvcResultSet.eStdSvc_FILE_NOT_FOUND;
            if (!Directory.Exists(Path.GetDirectoryName(local)))
                return TStdSvcResultSet.eStdSvc_DIR_NOT_FOUND;
            if (open.Values.Any(s => s.Name == Path.GetFullPath(local)))
                return TStdSvcResultSet.eStdSvc_FILE_ALLREADY_OPENED;
            FileStream stream = new FileStream(local, truncate ? FileMode.Create : FileMode.OpenOrCreate, write ? FileAccess.ReadWrite : FileAccess.Read);
            if ((mode & TStdSvcFileMode.eStdSvc_Open_Append) != 0)
                stream.Seek(0, SeekOrigin.End);
            handle = nextHandle++;
            open[handle] = stream;
            size = (uint)stream.Length;
            return TStdSvcResultSet.eStdSvc_OK;
        }

        public TStdSvcResultSet Close(uint handle)
        {
            FileStream stream;
            if (!open.TryGetValue(handle, out stream))
                return TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED;
            stream.Dispose();
            open.Remove(handle);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        /// <summary>Reads up to count bytes; EOF once the end is reached.</summary>
        public TStdSvcResultSet Read(uint handle, int count, out byte[] data)
        {
            data = new byte[0];
            FileStream stream;
            if (!open.TryGetValue(handle, out stream))
                return TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED;
            byte[] buffer = new byte[count];
            int read = stream.Read(buffer, 0, count);
            data = buffer.Take(read).ToArray();
            return stream.Position >= stream.Length ? TStdSvcResultSet.eStdSvc_EOF : TStdSvcResultSet.eStdSvc_OK;
        }

        public TStdSvcResultSet Write(uint handle, byte[] data)
        {
            FileStream stream;
            if (!open.TryGetValue(handle, out stream))
                return TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED;
            if (!stream.CanWrite)
                return TStdSvcResultSet.eStdSvc_FILE_READ_ONLY;
            stream.Write(data, 0, data.Length);
            stream.Flush();
            return TStdSvcResultSet.eStdSvc_OK;
        }

        public TStdSvcResultSet Seek(uint handle, int offset, TStdSvcOrigin origin, out uint position)
        {
            position = 0;
            FileStream stream;
            if (!open.TryGetValue(handle, out stream))
                return TStdSvcResultSet.eStdSvc_FILE_NOT_OPENED;
            SeekOrigin seekOrigin = origin == TStdSvcOrigin.eStdSvc_FILE_END ? SeekOrigin.End
                : origin == TStdSvcOrigin.eStdSvc_FILE_CUR ? SeekOrigin.Current : SeekOrigin.Begin;
            long target = (seekOrigin == SeekOrigin.End ? stream.Length : seekOrigin == SeekOrigin.Current ? stream.Position : 0) + offset;
            if (target < 0 || target > stream.Length)
                return TStdSvcResultSet.eStdSvc_NOK;
            position = (uint)stream.Seek(target, SeekOrigin.Begin);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        public TStdSvcResultSet DeleteFile(string path)
        {
            string local = Local(path);
            if (Directory.Exists(local))
                return TStdSvcResultSet.eStdSvc_IS_DIRECTORY;
            if (!File.Exists(local))
                return TStdSvcResultSet.eStdSvc_FILE_NOT_FOUND;
            File.Delete(local);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        /// <summary>Renames a file or folder; the new name is a full path.</summary>
        public TStdSvcResultSet Rename(string path, string newPath, bool directory)
        {
            string from = Local(path);
            string to = Local(newPath);
            if (directory ? !Directory.Exists(from) : !File.Exists(from))
                return directory ? TStdSvcResultSet.eStdSvc_DIR_NOT_FOUND : TStdSvcResultSet.eStdSvc_FILE_NOT_FOUND;
            if (File.Exists(to) || Directory.Exists(to))
                return directory ? TStdSvcResultSet.eStdSvc_DIR_EXISTS : TStdSvcResultSet.eStdSvc_FILE_EXISTS;
            if (directory)
                Directory.Move(from, to);
            else
                File.Move(from, to);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        public TStdSvcResultSet CreateDirectory(string path)
        {
            string local = Local(path);
            if (Directory.Exists(local) || File.Exists(local))
                return TStdSvcResultSet.eStdSvc_DIR_EXISTS;
            if (!Directory.Exists(Path.GetDirectoryName(local)))
                return TStdSvcResultSet.eStdSvc_DIR_NOT_FOUND;
            Directory.CreateDirectory(local);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        /// <summary>Deletes a folder with everything in it.</summary>
        public TStdSvcResultSet DeleteDirectory(string path)
        {
            string local = Local(path);
            if (!Directory.Exists(local) || local == root)
                return TStdSvcResultSet.eStdSvc_DIR_NOT_FOUND;
            Directory.Delete(local, true);
            return TStdSvcResultSet.eStdSvc_OK;
        }

        /// <summary>The folder's entries, folders first, by name; none for a missing folder.</summary>
        public IList Entries(string path)
        {
            string local = Local(path);
            List<TStdSvcDirEntry> entries = new List<TStdSvcDirEntry>();
            if (Directory.Exists(local))
            {
                foreach (string dir in Directory.GetDirectories(local).OrderBy(d => d, StringComparer.Ordinal))
                    entries.Add(new TStdSvcDirEntry { entryName = Path.GetFileName(dir), attr = TStdSvcAttributes.eStdSvc_Dir });
                foreach (string file in Directory.GetFiles(local).OrderBy(f => f, StringComparer.Ordinal))
                    entries.Add(new TStdSvcDirEntry { entryName = Path.GetFileName(file), attr = IsReadOnly(file) ? TStdSvcAttributes.eStdSvc_ReadOnly : TStdSvcAttributes.eStdSvc_NoAttributes });
            }
            return entries.ToArray();
        }

        public TStdSvcResultSet Attributes(string path, out TFileSystemEntry entry)
        {
            string local = Local(path);
            entry = new TFileSystemEntry();
            FileSystemInfo info;
            if (Directory.Exists(local))
                info = new DirectoryInfo(local);
            else if (File.Exists(local))
                info = new FileInfo(local);
            else
                return TStdSvcResultSet.eStdSvc_FILE_NOT_FOUND;
            entry.fileSize = info is FileInfo ? (uint)((FileInfo)info).Length : 0;
            entry.modifiedDate = Seconds(info.LastWriteTime);
            entry.accessDate = Seconds(info.LastAccessTime);
            entry.creationDate = Seconds(info.CreationTime);
            entry.attr = info is DirectoryInfo ? TStdSvcAttributes.eStdSvc_Dir
                : IsReadOnly(local) ? TStdSvcAttributes.eStdSvc_ReadOnly : TStdSvcAttributes.eStdSvc_NoAttributes;
            return TStdSvcResultSet.eStdSvc_OK;
        }

        private static bool IsReadOnly(string file)
        {
            return (File.GetAttributes(file) & FileAttributes.ReadOnly) != 0;
        }

        private static uint Seconds(DateTime time)
        {
            return (uint)Math.Max(0, (time - ControllerState.Epoch).TotalSeconds);
        }
    }

    /// <summary>
    /// The controller's address space: a tree of folders and variables (node type 1 folder, 2 variable), each node's
    /// handle is its path; and variable groups that count the value changes since they were last read.
    /// </summary>
    public sealed class VariableSpace
    {
        public const int ValueAttribute = 11;

        private sealed class NodeEntry
        {
            public string Path;
            public string Name;
            public string TypeName;
            public bool IsLeaf;
            public SDRVarSvr_DataValue Value;
            public SDRVarSvr_TimeStamp Changed = new SDRVarSvr_TimeStamp();
        }

        private readonly List<NodeEntry> nodes = new List<NodeEntry>();
        private readonly Dictionary<int, int> groups = new Dictionary<int, int>();
        private readonly Dictionary<int, int> groupsRead = new Dictionary<int, int>();
        private readonly List<byte[]> continuations = new List<byte[]>();
        private int changes;
        private int nextGroup = 1;

        public VariableSpace()
        {
            AddFolder("CAT");
            AddFolder("CAT:System");
            AddVariable("CAT:System.orderNo", "DINT", 4, 570000);
            AddVariable("CAT:System.serialNo", "DINT", 4, 4711);
            AddFolder("PLC");
            AddVariable("PLC.speedOverride", "DINT", 4, 100);
            AddVariable("PLC.toolName", "STRING", 22, "gripper");
            AddVariable("PLC.enabled", "BOOL", 1, true);
        }

        public void AddFolder(string path)
        {
            nodes.Add(new NodeEntry { Path = path, Name = LastName(path), TypeName = "Dir", IsLeaf = false });
        }

        public void AddVariable(string path, string typeName, uint kind, object value)
        {
            SDRVarSvr_DataValue data = new SDRVarSvr_DataValue();
            data[kind] = value;
            nodes.Add(new NodeEntry { Path = path, Name = LastName(path), TypeName = typeName, IsLeaf = true, Value = data });
        }

        /// <summary>The current value of a variable.</summary>
        public object Value(string path)
        {
            NodeEntry node = nodes.First(n => n.Path == path);
            return node.Value[node.Value.UnionKind];
        }

        private static string LastName(string path)
        {
            int at = Math.Max(path.LastIndexOf('.'), path.LastIndexOf(':'));
            return at < 0 ? path : path.Substring(at + 1);
        }

        /// <summary>The parent path: the part before the last "." or ":", "" for a top node.</summary>
        private static string ParentPath(string path)
        {
            int at = Math.Max(path.LastIndexOf('.'), path.LastIndexOf(':'));
            return at < 0 ? string.Empty : path.Substring(0, at);
        }

        private static string PathOf(SDRVarSvr_NodeId id)
        {
            if (id == null || id.handleData == null || id.handleData.Count == 0)
                return string.Empty;
            byte[] bytes = new byte[id.handleData.Count];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(id.handleData[i]);
            return Encoding.UTF8.GetString(bytes);
        }

        private static SDRVarSvr_NodeId IdOf(NodeEntry node)
        {
            byte[] handle = Encoding.UTF8.GetBytes(node.Path);
            return new SDRVarSvr_NodeId { checksum = (uint)node.Path.GetHashCode(), nodeOwner = 0, nodeType = node.IsLeaf ? 2u : 1u, handleData = handle };
        }

        private SDRVarSvr_BrowseNode BrowseNode(NodeEntry node)
        {
            return new SDRVarSvr_BrowseNode { id = IdOf(node), name = node.Name, typeName = node.TypeName, typeSize = 4, isLeaf = node.IsLeaf };
        }

        private NodeEntry Find(SDRVarSvr_NodeId id)
        {
            string path = PathOf(id);
            return nodes.FirstOrDefault(n => n.Path == path);
        }

        /// <summary>The children of a node ("" the root), at most max of them (0: all) with a continuation point for the rest.</summary>
        public SDRVarSvr_Browse_Ret Browse(SDRVarSvr_NodeId id, uint max)
        {
            string path = PathOf(id);
            if (path.Length > 0 && Find(id) == null)
                return new SDRVarSvr_Browse_Ret { result = 6, nodes = new SDRVarSvr_BrowseNode[0], continuationPoint = new byte[0] };
            NodeEntry[] children = nodes.Where(n => ParentPath(n.Path) == path).ToArray();
            return Page(children, 0, max);
        }

        public SDRVarSvr_Browse_Ret BrowseNext(byte[] continuation, uint max)
        {
            if (continuation == null || continuation.Length != 8)
                return new SDRVarSvr_Browse_Ret { result = 4, nodes = new SDRVarSvr_BrowseNode[0], continuationPoint = new byte[0] };
            string path = continuations.Count > BitConverter.ToInt32(continuation, 0) ? Encoding.UTF8.GetString(continuations[BitConverter.ToInt32(continuation, 0)]) : null;
            if (path == null)
                return new SDRVarSvr_Browse_Ret { result = 4, nodes = new SDRVarSvr_BrowseNode[0], continuationPoint = new byte[0] };
            NodeEntry[] children = nodes.Where(n => ParentPath(n.Path) == path).ToArray();
            return Page(children, BitConverter.ToInt32(continuation, 4), max);
        }

        private SDRVarSvr_Browse_Ret Page(NodeEntry[] children, int start, uint max)
        {
            int count = max == 0 ? children.Length - start : Math.Min((int)max, children.Length - start);
            SDRVarSvr_Browse_Ret ret = new SDRVarSvr_Browse_Ret();
            ret.nodes = children.Skip(start).Take(count).Select(BrowseNode).ToArray();
            ret.moreChildrenAvail = start + count < children.Length;
            ret.continuationPoint = new byte[0];
            if (ret.moreChildrenAvail)
            {
                string parent = children.Length > 0 ? ParentPath(children[0].Path) : string.Empty;
                continuations.Add(Encoding.UTF8.GetBytes(parent));
                ret.continuationPoint = BitConverter.GetBytes(continuations.Count - 1).Concat(BitConverter.GetBytes(start + count)).ToArray();
            }
            return ret;
        }

        /// <summary>Resolves a path relative to a start node ("CAT:System.orderNo" from the root).</summary>
        public SDRVarSvr_TransltBPResult Translate(SDRVarSvr_RelBrowsePath browsePath)
        {
            string start = PathOf(browsePath.startingNode);
            string relative = browsePath.relativePath ?? string.Empty;
            string path = start.Length == 0 ? relative : start + (relative.StartsWith(":") ? string.Empty : ".") + relative;
            NodeEntry node = nodes.FirstOrDefault(n => n.Path == path);
            if (node == null)
                return new SDRVarSvr_TransltBPResult { result = 1, node = new SDRVarSvr_BrowseNode { id = new SDRVarSvr_NodeId { handleData = new byte[0] }, name = string.Empty, typeName = string.Empty } };
            return new SDRVarSvr_TransltBPResult { result = 0, node = BrowseNode(node) };
        }

        /// <summary>The attributes of a node: its value (attribute 11) for variables, by name ("" all).</summary>
        public SDRVarSvr_BrowseAttrResult Attributes(SDRVarSvr_NodeId id, string name)
        {
            NodeEntry node = Find(id);
            if (node == null)
                return new SDRVarSvr_BrowseAttrResult { result = 6, attrs = new SDRVarSvr_AttribInfo[0] };
            List<SDRVarSvr_AttribInfo> attrs = new List<SDRVarSvr_AttribInfo>();
            if (node.IsLeaf && (string.IsNullOrEmpty(name) || name == "Value"))
                attrs.Add(new SDRVarSvr_AttribInfo { attrName = "Value", attrId = ValueAttribute, attrType = node.Value.UnionKind });
            return new SDRVarSvr_BrowseAttrResult { result = 0, attrs = attrs.ToArray() };
        }

        public SDRVarSvr_ValueRet ReadValue(SDRVarSvr_ValueId id, DateTime now)
        {
            NodeEntry node = Find(id.nodeId);
            SDRVarSvr_ValueRet ret = new SDRVarSvr_ValueRet { timeValueRead = Stamp(now), timeValueChanged = new SDRVarSvr_TimeStamp(), value = new SDRVarSvr_DataValue() };
            ret.value[4] = 0;
            if (node == null || !node.IsLeaf)
            {
                ret.result = 6;
                return ret;
            }
            if (id.attrId != ValueAttribute)
            {
                ret.result = 5;
                return ret;
            }
            ret.value = node.Value;
            ret.timeValueChanged = node.Changed;
            return ret;
        }

        /// <summary>Writes a variable's value; the value must be of the variable's kind.</summary>
        public int WriteValue(SDRVarSvr_ValueId id, SDRVarSvr_DataValue value, DateTime now)
        {
            NodeEntry node = Find(id.nodeId);
            if (node == null || !node.IsLeaf)
                return 6;
            if (id.attrId != ValueAttribute)
                return 5;
            if (value.UnionKind != node.Value.UnionKind)
                return 7;
            node.Value = value;
            node.Changed = Stamp(now);
            changes++;
            return 0;
        }

        private static SDRVarSvr_TimeStamp Stamp(DateTime time)
        {
            TimeSpan since = time - ControllerState.Epoch;
            return new SDRVarSvr_TimeStamp { sec = (int)since.TotalSeconds, usec = (uint)(since.Ticks / 10 % 1000000) };
        }

        /// <summary>A new variable group (watching every variable); names must be unique and not empty.</summary>
        public SDRSvResult NewGroup(string name, out int handle)
        {
            handle = 0;
            if (string.IsNullOrEmpty(name))
                return SDRSvResult.SV_INVALID_NAME;
            handle = nextGroup++;
            groups[handle] = name.GetHashCode();
            groupsRead[handle] = changes;
            return SDRSvResult.SV_OK;
        }

        /// <summary>The number of value changes since the group was last read.</summary>
        public SDRSvResult ReadGroup(int handle, out int changed)
        {
            changed = 0;
            if (!groups.ContainsKey(handle))
                return SDRSvResult.SV_INVALID_GROUP_HDL;
            changed = changes - groupsRead[handle];
            groupsRead[handle] = changes;
            return SDRSvResult.SV_OK;
        }
    }

    /// <summary>Catalog nodes (named raw values) and drive parameters (by drive handle and ident number).</summary>
    public sealed class CatalogNodes
    {
        private readonly List<KeyValuePair<string, byte[]>> nodes = new List<KeyValuePair<string, byte[]>>();
        private readonly Dictionary<KeyValuePair<int, int>, SDRCatSercosData_1> driveParams = new Dictionary<KeyValuePair<int, int>, SDRCatSercosData_1>();

        public CatalogNodes()
        {
            nodes.Add(new KeyValuePair<string, byte[]>("System.orderNo", BitConverter.GetBytes(570000)));
            nodes.Add(new KeyValuePair<string, byte[]>("Io.Din.1", new byte[] { 0 }));
            nodes.Add(new KeyValuePair<string, byte[]>("Io.Dout.1", new byte[] { 0 }));
            SetDrive(1, 100, 5000);
            SetDrive(1, 101, 250);
        }

        public void SetDrive(int drive, int ident, int value)
        {
            SDRCatSercosData_1 data = new SDRCatSercosData_1();
            data[SDRCatSercosDataType.CAT_SERCOS_Type_INT32] = value;
            driveParams[new KeyValuePair<int, int>(drive, ident)] = data;
        }

        public SDRCatResult Seek(string name, out int pos)
        {
            pos = nodes.FindIndex(n => n.Key == name);
            return pos < 0 ? SDRCatResult.CAT_INVALID_POS : SDRCatResult.CAT_OK;
        }

        public SDRCatResult GetValue(int pos, out byte[] value)
        {
            value = new byte[0];
            if (pos < 0 || pos >= nodes.Count)
                return SDRCatResult.CAT_INVALID_POS;
            value = nodes[pos].Value;
            return SDRCatResult.CAT_OK;
        }

        public SDRCatResult SetValue(int pos, byte[] value)
        {
            if (pos < 0 || pos >= nodes.Count)
                return SDRCatResult.CAT_INVALID_POS;
            if (value == null || value.Length != nodes[pos].Value.Length)
                return SDRCatResult.CAT_INVALID_SIZE;
            nodes[pos] = new KeyValuePair<string, byte[]>(nodes[pos].Key, value);
            return SDRCatResult.CAT_OK;
        }

        public SDRCatDriveResultData_1 ReadDriveParam(SDRCatDriveSelection_1 drive, out SDRCatResult result)
        {
            SDRCatDriveResultData_1 data = new SDRCatDriveResultData_1();
            SDRCatSercosData_1 value;
            if (drive.UnionKind != SDRCatDriveType.CAT_DRIVE_Type_Sercos || !driveParams.TryGetValue(Key(drive), out value))
            {
                result = SDRCatResult.CAT_INVALID_POS;
                data[SDRCatDriveType.CAT_DRIVE_Type_None] = false;
                return data;
            }
            result = SDRCatResult.CAT_OK;
            data[SDRCatDriveType.CAT_DRIVE_Type_Sercos] = new SDRCatSercosResultData_1 { resultCode = 0, attributeCode = 0, nrBytes = 4, data = value };
            return data;
        }

        public SDRCatWriteDriveResultData_1 WriteDriveParam(SDRCatDriveSelection_1 drive, SDRCatDriveParamData_1 value, out SDRCatResult result)
        {
            SDRCatWriteDriveResultData_1 data = new SDRCatWriteDriveResultData_1();
            if (drive.UnionKind != SDRCatDriveType.CAT_DRIVE_Type_Sercos || value.UnionKind != SDRCatDriveType.CAT_DRIVE_Type_Sercos || !driveParams.ContainsKey(Key(drive)))
            {
                result = SDRCatResult.CAT_INVALID_POS;
                data[SDRCatDriveType.CAT_DRIVE_Type_None] = false;
                return data;
            }
            driveParams[Key(drive)] = (SDRCatSercosData_1)value[SDRCatDriveType.CAT_DRIVE_Type_Sercos];
            result = SDRCatResult.CAT_OK;
            data[SDRCatDriveType.CAT_DRIVE_Type_Sercos] = 0;
            return data;
        }

        private static KeyValuePair<int, int> Key(SDRCatDriveSelection_1 drive)
        {
            SDRCatSercosSelection_1 sercos = (SDRCatSercosSelection_1)drive[SDRCatDriveType.CAT_DRIVE_Type_Sercos];
            return new KeyValuePair<int, int>(sercos.deviceHdl, sercos.identNr);
        }
    }

    /// <summary>The message buffer of one class: entries by index, quit and reset flags.</summary>
    public sealed class MessageBuffer
    {
        private readonly List<TRepSysMsgEntry> entries = new List<TRepSysMsgEntry>();
        private uint readUpTo;

        public MessageBuffer()
        {
            Add(1, 10, 501);
            Add(1, 12, 240);
        }

        public void Add(uint classId, uint compId, uint msgId)
        {
            TRepSysMsgEntry entry = new TRepSysMsgEntry();
            entry.mIndex = (uint)entries.Count;
            entry.mFlag = TRepSysFlag.eRepSysFlagUndef;
            TimeSpan since = DateTime.Now - ControllerState.Epoch;
            entry.mTime = new TRepSysTime { sec = (int)since.TotalSeconds, usec = 0 };
            entry.mNr = new TRepSysNr { mClassId = classId, mCompId = compId, mMsgId = msgId, mInstId = 0 };
            entry.mParam = new TRepSysMsgParamList { mNrParams = 0, mFormat = new TRepSysFormatString[0], mParam = new TRepSysMsgParamUnion[0], mString = new byte[0] };
            entries.Add(entry);
        }

        private TRepSysMsgEntryResp At(uint classId, int index)
        {
            List<TRepSysMsgEntry> ofClass = entries.Where(e => e.mNr.mClassId == classId).ToList();
            if (index < 0 || index >= ofClass.Count)
                return new TRepSysMsgEntryResp { errorCode = TRepSysRespErr.eRepSysRespNoElement, value = Empty() };
            return new TRepSysMsgEntryResp { errorCode = TRepSysRespErr.eRepSysRespOk, value = ofClass[index] };
        }

        private static TRepSysMsgEntry Empty()
        {
            return new TRepSysMsgEntry
            {
                mTime = new TRepSysTime(),
                mNr = new TRepSysNr(),
                mParam = new TRepSysMsgParamList { mFormat = new TRepSysFormatString[0], mParam = new TRepSysMsgParamUnion[0], mString = new byte[0] }
            };
        }

        public TRepSysMsgEntryResp First(TRepSysClassIdAndIdxRequ requ)
        {
            return At(requ.classId, 0);
        }

        /// <summary>The entry after the given index of the class.</summary>
        public TRepSysMsgEntryResp Next(TRepSysClassIdAndIdxRequ requ)
        {
            return At(requ.classId, (int)requ.msgIdx + 1);
        }

        public TRepSysRespErr Quit(TRepSysNr nr)
        {
            return SetFlag(nr, TRepSysFlag.eRepSysFlagQuit);
        }

        public TRepSysRespErr Reset(TRepSysNr nr)
        {
            TRepSysRespErr result = SetFlag(nr, TRepSysFlag.eRepSysFlagReset);
            if (result == TRepSysRespErr.eRepSysRespOk)
                entries.RemoveAll(e => Same(e.mNr, nr));
            return result;
        }

        private TRepSysRespErr SetFlag(TRepSysNr nr, TRepSysFlag flag)
        {
            TRepSysMsgEntry entry = entries.FirstOrDefault(e => Same(e.mNr, nr));
            if (entry == null)
                return TRepSysRespErr.eRepSysRespNoElement;
            entry.mFlag |= flag;
            return TRepSysRespErr.eRepSysRespOk;
        }

        private static bool Same(TRepSysNr a, TRepSysNr b)
        {
            return a.mClassId == b.mClassId && a.mCompId == b.mCompId && a.mMsgId == b.mMsgId;
        }

        /// <summary>Entries added since the last call (the argument is the class).</summary>
        public uint NewEntries(uint classId)
        {
            uint count = (uint)entries.Count;
            uint result = count > readUpTo ? count - readUpTo : 0;
            readUpTo = count;
            return result;
        }
    }
}
