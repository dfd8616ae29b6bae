// Stand-in for a CMXR controller: the SDR services it answers, each reading its request and writing its reply with the
// client library's message types, from and to the controller's state (ControllerState).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Evvario.Communication.Sdr;

namespace CmxrControllerStandIn
{
    /// <summary>The service table: service number, whether the client calls it split, and what it does.</summary>
    public sealed class SdrServices
    {
        private delegate void Handler(SdrReader request, SdrWriter reply);

        // keyed by number and form: a number can name one service in the plain form and another in the split form
        private readonly Dictionary<(int, bool), Handler> handlers = new Dictionary<(int, bool), Handler>();
        private readonly ControllerState state;

        public SdrServices(ControllerState state)
        {
            this.state = state;
            RegisterSystem();
            RegisterFiles();
            RegisterVariables();
            RegisterCatalog();
            RegisterRuntime();
            RegisterMessages();
            RegisterUsers();
        }

        public bool IsSplit(int service)
        {
            return handlers.ContainsKey((service, true));
        }

        /// <summary>The reply to a request in the plain or the split form, or null for a service this controller does not have.</summary>
        public byte[] Call(int service, bool isSplit, byte[] request)
        {
            Handler handler;
            if (!handlers.TryGetValue((service, isSplit), out handler))
                return null;
            lock (state)
            {
                using (SdrReader reader = new SdrReader(request, Encoding.Default))
                using (SdrWriter writer = new SdrWriter(Encoding.Default))
                {
                    handler(reader, writer);
                    return writer.ToArray();
                }
            }
        }

        /// <summary>The service numbers this controller answers (its service list).</summary>
        public uint[] ServiceNumbers
        {
            get { return handlers.Keys.Select(k => (uint)k.Item1).Distinct().OrderBy(k => k).ToArray(); }
        }

        private void On(int service, bool isSplit, Handler handler)
        {
            handlers[(service, isSplit)] = handler;
        }

        private static T Read<T>(SdrReader reader) where T : ISdrElem, new()
        {
            T value = new T();
            value.Read(reader);
            return value;
        }

        #region System: service list, device, properties, time, state

        private void RegisterSystem()
        {
            On(159, true, (r, w) =>
            {
                TStdSvcPrioRequ requ = Read<TStdSvcPrioRequ>(r);
                // The priority list holds the system services (below 1000), the other list the rest.
                uint[] numbers = ServiceNumbers.Where(n => requ.mPrio == (n < 1000)).ToArray();
                new TStdSvcServiceListResp { mCount = (uint)numbers.Length, mpServices = numbers }.Write(w);
            });
            On(30, false, (r, w) =>
            {
                TStdSvcDeviceInfo info = new TStdSvcDeviceInfo();
                info.cpuType = state.Properties["CpuType"];
                info.deviceType = state.Device;
                info.biosVersion = state.Properties["SoftwareVersion"];
                info.bootSysVersion = state.Properties["SoftwareVersion"];
                info.firmwareVersion = state.Properties["FirmwareVersion"];
                info.hardware = new TStdSvcHwInfo { serialNumber = state.SerialNumber, runTime = state.OperatingHours, hardwareRevision = (byte)state.HardwareRevision };
                info.memory = new TStdSvcMemInfo();
                info.Write(w);
            });
            On(50, false, (r, w) =>
            {
                TStdSvcLoginRequ requ = Read<TStdSvcLoginRequ>(r);
                w.WriteUInt(state.CheckUser(requ.user, requ.password) ? 0u : 1u);
            });
            On(150, false, (r, w) =>
            {
                long seconds = (long)(state.Now - ControllerState.Epoch).TotalSeconds;
                new TStdSvcSysTimeResp { done = true, sec = (int)seconds, usec = (uint)((state.Now - ControllerState.Epoch).Ticks / 10 % 1000000) }.Write(w);
            });
            On(151, false, (r, w) =>
            {
                TStdSvcSysTimeRequ requ = Read<TStdSvcSysTimeRequ>(r);
                state.SetClock(ControllerState.Epoch.AddSeconds((uint)requ.sec).AddTicks(requ.usec * 10L));
                w.WriteBool(true);
            });
            StringProperty(152, "FirmwareVersion");
            StringProperty(153, "CpuType");
            StringProperty(154, "SystemName");
            StringProperty(155, "HardwareSerialNumber");
            StringProperty(157, "SoftwareVersion");
            On(156, false, (r, w) => new TStdSvcRevNumberResp { revNumber = (uint)state.HardwareRevision }.Write(w));
            On(158, false, (r, w) => new TStdSvcHoursCountResp { hoursCount = state.OperatingHours }.Write(w));

            On(61, false, (r, w) => w.WriteEnum(state.SystemState));
            On(62, false, (r, w) =>
            {
                TSysSmSystemCmd cmd = (TSysSmSystemCmd)r.ReadEnum(typeof(TSysSmSystemCmd));
                w.WriteBool(state.SystemCommand(cmd));
            });
            On(3302, false, (r, w) => new TSysSmErrorInfo { state = state.SystemState, errCode = state.LastError }.Write(w));
            On(3303, false, (r, w) =>
            {
                state.LastError = 0;
                w.WriteBool(true);
            });
        }

        private void StringProperty(int service, string name)
        {
            On(service, false, (r, w) => new TStdSvcStringResp { data = state.Properties[name] }.Write(w));
        }

        #endregion

        #region Files

        private void RegisterFiles()
        {
            On(71, false, (r, w) =>
            {
                TStdSvcFileOpenRequ requ = Read<TStdSvcFileOpenRequ>(r);
                uint size;
                uint hdl;
                TStdSvcResultSet result = state.Files.Open(requ.path, requ.mode, out hdl, out size);
                new TStdSvcFileOpenResp { pHdl = hdl, fileSize = size, result = result }.Write(w);
            });
            On(72, false, (r, w) =>
            {
                TStdSvcRenameRequ requ = Read<TStdSvcRenameRequ>(r);
                w.WriteEnum(state.Files.Rename(requ.path, requ.newName, false));
            });
            On(73, false, (r, w) => w.WriteEnum(state.Files.Close(r.ReadUInt())));
            On(74, false, (r, w) => w.WriteEnum(state.Files.DeleteFile(Read<TStdSvcPathName>(r).path)));
            On(75, false, (r, w) =>
            {
                TStdSvcFileReadRequ requ = Read<TStdSvcFileReadRequ>(r);
                byte[] data;
                TStdSvcResultSet result = state.Files.Read(requ.pHdl, (int)Math.Min(requ.dataSize, (uint)TStdSvcFileReadResp.cMaxLen_data), out data);
                new TStdSvcFileReadResp { data = data, result = result }.Write(w);
            });
            On(76, false, (r, w) =>
            {
                TStdSvcFileWriteRequ requ = Read<TStdSvcFileWriteRequ>(r);
                TStdSvcResultSet result = state.Files.Write(requ.pHdl, requ.data);
                new TStdSvcFileWriteResp { writtenBytes = result == TStdSvcResultSet.eStdSvc_OK ? (uint)requ.data.Length : 0, result = result }.Write(w);
            });
            On(77, false, (r, w) =>
            {
                TStdSvcFileSeekRequ requ = Read<TStdSvcFileSeekRequ>(r);
                uint position;
                TStdSvcResultSet result = state.Files.Seek(requ.pHdl, requ.offset, requ.origin, out position);
                new TStdSvcFileSeekResp { result = result, newPosition = position }.Write(w);
            });
            On(79, false, (r, w) => w.WriteEnum(state.Files.CreateDirectory(Read<TStdSvcPathName>(r).path)));
            On(80, false, (r, w) =>
            {
                TStdSvcRenameRequ requ = Read<TStdSvcRenameRequ>(r);
                w.WriteEnum(state.Files.Rename(requ.path, requ.newName, true));
            });
            On(81, false, (r, w) => w.WriteEnum(state.Files.DeleteDirectory(Read<TStdSvcPathName>(r).path)));
            On(83, true, (r, w) => new TStdSvcGetEntriesResp { allEntries = state.Files.Entries(Read<TStdSvcPathName>(r).path) }.Write(w));
            On(84, false, (r, w) =>
            {
                TFileSystemEntry entry;
                TStdSvcResultSet result = state.Files.Attributes(Read<TStdSvcPathName>(r).path, out entry);
                new TStdSvcGetAttribResp { entry = entry, result = result }.Write(w);
            });
        }

        #endregion

        #region Variables (address space and groups)

        private void RegisterVariables()
        {
            On(4200, true, (r, w) =>
            {
                SDRVarSvr_Browse_Param requ = Read<SDRVarSvr_Browse_Param>(r);
                state.Variables.Browse(requ.nodeId, requ.maxNrOfNodesToReturn).Write(w);
            });
            On(4201, true, (r, w) =>
            {
                SDRVarSvr_BrowseNext_Param requ = Read<SDRVarSvr_BrowseNext_Param>(r);
                state.Variables.BrowseNext(requ.continuationPoint, requ.maxNrOfNodesToReturn).Write(w);
            });
            On(4230, true, (r, w) =>
            {
                SDRVarSvr_BPs2NIds_Param requ = Read<SDRVarSvr_BPs2NIds_Param>(r);
                SDRVarSvr_BPs2NIds_Ret ret = new SDRVarSvr_BPs2NIds_Ret();
                SDRVarSvr_TransltBPResult[] results = new SDRVarSvr_TransltBPResult[requ.browsePaths.Count];
                for (int i = 0; i < results.Length; i++)
                    results[i] = state.Variables.Translate((SDRVarSvr_RelBrowsePath)requ.browsePaths[i]);
                ret.results = results;
                ret.masterResult = results.All(x => x.result == 0) ? 0 : 2;
                ret.Write(w);
            });
            On(4235, true, (r, w) =>
            {
                SDRVarSvr_BrowseAttrs_Param requ = Read<SDRVarSvr_BrowseAttrs_Param>(r);
                SDRVarSvr_BrowseAttrResult[] results = new SDRVarSvr_BrowseAttrResult[requ.nodeIds.Count];
                for (int i = 0; i < results.Length; i++)
                    results[i] = state.Variables.Attributes((SDRVarSvr_NodeId)requ.nodeIds[i], (string)requ.attrNames[Math.Min(i, requ.attrNames.Count - 1)]);
                new SDRVarSvr_BrowseAttrs_Ret { masterResult = results.All(x => x.result == 0) ? 0 : 2, results = results }.Write(w);
            });
            On(4240, true, (r, w) =>
            {
                SDRVarSvr_ReadVals_Param requ = Read<SDRVarSvr_ReadVals_Param>(r);
                SDRVarSvr_ValueRet[] values = new SDRVarSvr_ValueRet[requ.ids.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = state.Variables.ReadValue((SDRVarSvr_ValueId)requ.ids[i], state.Now);
                new SDRVarSvr_ReadVals_Ret { masterResult = values.All(x => x.result == 0) ? 0 : 2, values = values }.Write(w);
            });
            On(4241, true, (r, w) =>
            {
                SDRVarSvr_WriteVals_Param requ = Read<SDRVarSvr_WriteVals_Param>(r);
                SDRVarSvr_WriteResult[] results = new SDRVarSvr_WriteResult[requ.ids.Count];
                for (int i = 0; i < results.Length; i++)
                    results[i] = new SDRVarSvr_WriteResult { result = state.Variables.WriteValue((SDRVarSvr_ValueId)requ.ids[i], (SDRVarSvr_DataValue)requ.values[i], state.Now) };
                new SDRVarSvr_WriteVals_Ret { masterResult = results.All(x => x.result == 0) ? 0 : 2, results = results }.Write(w);
            });

            On(24160, false, (r, w) =>
            {
                SDRSvGroupDef_1 requ = Read<SDRSvGroupDef_1>(r);
                int handle;
                SDRSvResult result = state.Variables.NewGroup(requ.mGroupName, out handle);
                new SDRSvGroupIdResult_1 { result = result, groupHdl = handle }.Write(w);
            });
            On(24169, false, (r, w) =>
            {
                int changed;
                SDRSvResult result = state.Variables.ReadGroup(r.ReadInt(), out changed);
                new SDRSvReadGroupRet_1 { result = result, nrChangedGroupVars = (ushort)changed }.Write(w);
            });
        }

        #endregion

        #region Catalog and drive parameters

        private void RegisterCatalog()
        {
            On(500, false, (r, w) =>
            {
                int pos;
                SDRCatResult result = state.Catalog.Seek(Read<SDRCatSeekNameParam_1>(r).name, out pos);
                new SDRCatPosRet_1 { result = result, pos = pos }.Write(w);
            });
            On(509, false, (r, w) =>
            {
                byte[] value;
                SDRCatResult result = state.Catalog.GetValue(Read<SDRCatPosReadParam>(r).pos, out value);
                new SDRCatRawValueRet_1 { result = result, value = value, moreAvail = false }.Write(w);
            });
            On(510, false, (r, w) =>
            {
                SDRCatRawValue_1 requ = Read<SDRCatRawValue_1>(r);
                w.WriteEnum(state.Catalog.SetValue(requ.pos, requ.value));
            });
            On(570, false, (r, w) =>
            {
                SDRCatReadDriveParamIn_1 requ = Read<SDRCatReadDriveParamIn_1>(r);
                SDRCatReadDriveParamOut_1 ret = new SDRCatReadDriveParamOut_1();
                ret.data = state.Catalog.ReadDriveParam(requ.drive, out ret.result);
                ret.Write(w);
            });
            On(572, false, (r, w) =>
            {
                SDRCatWriteDriveParamIn_1 requ = Read<SDRCatWriteDriveParamIn_1>(r);
                SDRCatWriteDriveParamOut_1 ret = new SDRCatWriteDriveParamOut_1();
                ret.drive = state.Catalog.WriteDriveParam(requ.drive, requ.data, out ret.result);
                ret.Write(w);
            });
        }

        #endregion

        #region IEC runtime

        private void RegisterRuntime()
        {
            On(10000, false, (r, w) => w.WriteEnum(state.Runtime(r.ReadUInt(), TSysSmSystemCmd.eSysSm_SystemCmdActivate)));
            On(10001, false, (r, w) => w.WriteEnum(state.Runtime(r.ReadUInt(), TSysSmSystemCmd.eSysSm_SystemCmdStop)));
            On(10002, false, (r, w) => w.WriteEnum(state.Runtime(r.ReadUInt(), TSysSmSystemCmd.eSysSm_SystemCmdBreak)));
            On(10003, false, (r, w) => w.WriteEnum(state.Runtime(r.ReadUInt(), TSysSmSystemCmd.eSysSm_SystemCmdContinue)));
        }

        #endregion

        #region Message buffer

        private void RegisterMessages()
        {
            On(3013, false, (r, w) => state.Messages.First(Read<TRepSysClassIdAndIdxRequ>(r)).Write(w));
            On(3014, false, (r, w) => state.Messages.Next(Read<TRepSysClassIdAndIdxRequ>(r)).Write(w));
            On(3005, false, (r, w) => w.WriteEnum(state.Messages.Quit(Read<TRepSysMsgNrStructRequ>(r).msgNr)));
            On(3011, false, (r, w) => w.WriteEnum(state.Messages.Reset(Read<TRepSysMsgNrStructRequ>(r).msgNr)));
            On(3026, false, (r, w) => w.WriteUInt(state.Messages.NewEntries(r.ReadUInt())));
        }

        #endregion

        #region Users, sessions and admin parameters

        private void RegisterUsers()
        {
            On(3102, false, (r, w) =>
            {
                SDRUserName_1[] names = state.Users.Keys.Select(n => new SDRUserName_1 { userName = n }).ToArray();
                new SDRUserNameArrRet_1 { result = SDRUserResult.USER_OK, moreUsers = false, field = names }.Write(w);
            });
            On(3106, false, (r, w) =>
            {
                SDRSession_1[] sessions = state.Sessions.Select(s => new SDRSession_1 { name = s.Name, station = new SDRStation_1 { addr = s.Address }, level = 1, writeAccess = s.WriteAccess }).ToArray();
                new SDRSessionsRet_1 { result = SDRUserResult.USER_OK, moreSessions = false, sessions = sessions }.Write(w);
            });
            On(3109, false, (r, w) =>
            {
                SDRLogin_1 requ = Read<SDRLogin_1>(r);
                SDRLoginRet_1 ret = new SDRLoginRet_1();
                ret.result = state.Login(requ.name, requ.password, requ.writeAccess, requ.addr, out ret.loginID);
                ret.status = ret.result == SDRUserResult.USER_OK ? SDRUserLoginStatus.USER_LOGIN_GRANTED : SDRUserLoginStatus.USER_LOGIN_DENIED;
                ret.Write(w);
            });
            On(3100, true, (r, w) =>
            {
                TParAdminGetParamRequ requ = Read<TParAdminGetParamRequ>(r);
                byte[] value;
                TParAdminParSvcErr result = state.GetParam(requ.index, requ.subindex, requ.size, out value);
                new TParAdminGetParamResp { errorCode = result, value = value }.Write(w);
            });
            On(3101, true, (r, w) =>
            {
                TParAdminSetParamRequ requ = Read<TParAdminSetParamRequ>(r);
                w.WriteEnum(state.SetParam(requ.index, requ.subindex, requ.value));
            });
            On(3102, true, (r, w) =>
            {
                uint count = r.ReadUInt();
                w.WriteUInt(count);
                for (uint i = 0; i < count; i++)
                {
                    TParAdminGetParamRequ requ = Read<TParAdminGetParamRequ>(r);
                    byte[] value;
                    TParAdminParSvcErr result = state.GetParam(requ.index, requ.subindex, requ.size, out value);
                    new TParAdminGetParamResp { errorCode = result, value = value }.Write(w);
                }
            });
        }

        #endregion
    }
}
