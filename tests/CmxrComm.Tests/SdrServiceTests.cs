using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using ControlInterface;
using ControlInterface.Internal;
using Evvario.Communication.Sdr;
using Xunit;

namespace CmxrComm.Tests
{
    /// <summary>259: the SDR service groups of the client library, called on a connection to the controller stand-in.</summary>
    public class SdrServiceTests : IDisposable
    {
        private readonly ControllerFixture controller = new ControllerFixture();
        private readonly IConnection connection;
        private readonly SdrBase sdr;
        private readonly int station;

        public SdrServiceTests()
        {
            connection = controller.Connect();
            sdr = new SdrBase((Connection)connection);
            station = ((Connection)connection).Station;
        }

        public void Dispose()
        {
            connection.Disconnect();
            controller.Dispose();
        }

        [Fact]
        public void VariableGroup_CountsTheValuesWrittenSinceItWasLastRead()
        {
            SDRSvGroupIdResult_1 group;
            Assert.True(SomSdrSv.svNewGroup(new SDRSvGroupDef_1 { mGroupName = "watch", mMaxIdleTime = 1000, mPriority = 1 }, out group, sdr, station));
            Assert.Equal(SDRSvResult.SV_OK, group.result);

            SDRVarSvr_BPs2NIds_Ret path;
            SDRVarSvr_RelBrowsePath browsePath = new SDRVarSvr_RelBrowsePath { startingNode = new SDRVarSvr_NodeId { handleData = new byte[0] }, relativePath = "PLC.enabled", options = string.Empty };
            VarSvr.varSvr_BrowsePaths2NodeIds(new SDRVarSvr_BPs2NIds_Param { browsePaths = new[] { browsePath } }, out path, sdr, station);
            SDRVarSvr_DataValue value = new SDRVarSvr_DataValue();
            value[1] = false;
            SDRVarSvr_WriteVals_Ret written;
            VarSvr.varSvr_WriteValues(new SDRVarSvr_WriteVals_Param
            {
                ids = new[] { new SDRVarSvr_ValueId { nodeId = ((SDRVarSvr_TransltBPResult)path.results[0]).node.id, attrId = 11 } },
                values = new[] { value }
            }, out written, sdr, station);
            Assert.Equal(0, written.masterResult);

            SDRSvReadGroupRet_1 read;
            SomSdrSv.svReadGroup(group.groupHdl, out read, sdr, station);
            Assert.Equal(1, read.nrChangedGroupVars);
            SomSdrSv.svReadGroup(group.groupHdl, out read, sdr, station);
            Assert.Equal(0, read.nrChangedGroupVars);
            SomSdrSv.svReadGroup(group.groupHdl + 100, out read, sdr, station);
            Assert.Equal(SDRSvResult.SV_INVALID_GROUP_HDL, read.result);
        }

        [Fact]
        public void Catalog_ReadsAndWritesNodesAndDriveParameters()
        {
            SDRCatPosRet_1 pos;
            UosSdrCatalog.catSeekByName(new SDRCatSeekNameParam_1 { name = "Io.Dout.1" }, out pos, sdr, station);
            Assert.Equal(SDRCatResult.CAT_OK, pos.result);
            SDRCatResult set;
            UosSdrCatalog.catSetNodeValue(new SDRCatRawValue_1 { pos = pos.pos, value = new byte[] { 1 } }, out set, sdr, station);
            Assert.Equal(SDRCatResult.CAT_OK, set);
            SDRCatRawValueRet_1 raw;
            UosSdrCatalog.catGetNodeValue(new SDRCatPosReadParam { pos = pos.pos }, out raw, sdr, station);
            Assert.Equal(new byte[] { 1 }, raw.value);

            SDRCatDriveSelection_1 drive = new SDRCatDriveSelection_1();
            drive[SDRCatDriveType.CAT_DRIVE_Type_Sercos] = new SDRCatSercosSelection_1 { deviceHdl = 1, identNr = 100, element = 7 };
            SDRCatSercosData_1 newValue = new SDRCatSercosData_1();
            newValue[SDRCatSercosDataType.CAT_SERCOS_Type_INT32] = 6200;
            SDRCatDriveParamData_1 data = new SDRCatDriveParamData_1();
            data[SDRCatDriveType.CAT_DRIVE_Type_Sercos] = newValue;
            SDRCatWriteDriveParamOut_1 writeResult;
            UosSdrCatalog.catWriteDriveParam(new SDRCatWriteDriveParamIn_1 { drive = drive, data = data }, out writeResult, sdr, station);
            Assert.Equal(SDRCatResult.CAT_OK, writeResult.result);

            SDRCatReadDriveParamOut_1 readResult;
            UosSdrCatalog.catReadDriveParam(new SDRCatReadDriveParamIn_1 { drive = drive }, out readResult, sdr, station);
            SDRCatSercosResultData_1 sercos = (SDRCatSercosResultData_1)readResult.data[SDRCatDriveType.CAT_DRIVE_Type_Sercos];
            Assert.Equal(6200, sercos.data[SDRCatSercosDataType.CAT_SERCOS_Type_INT32]);

            drive[SDRCatDriveType.CAT_DRIVE_Type_Sercos] = new SDRCatSercosSelection_1 { deviceHdl = 9, identNr = 100 };
            UosSdrCatalog.catReadDriveParam(new SDRCatReadDriveParamIn_1 { drive = drive }, out readResult, sdr, station);
            Assert.Equal(SDRCatResult.CAT_INVALID_POS, readResult.result);
        }

        [Fact]
        public void IecRuntime_StartsHaltsContinuesAndStops()
        {
            TIecRtServiceState result;
            IecRt.IecRtStart(0, out result, sdr, station);
            Assert.Equal(TIecRtServiceState.eIecRtOk, result);
            IecRt.IecRtHalt(0, out result, sdr, station);
            Assert.Equal(TSysSmSystemState.eSysSm_SystemStateHold, controller.StandIn.State.SystemState);
            IecRt.IecRtStart(0, out result, sdr, station);
            Assert.NotEqual(TIecRtServiceState.eIecRtOk, result);
            IecRt.IecRtContinue(0, out result, sdr, station);
            IecRt.IecRtStop(0, out result, sdr, station);
            Assert.Equal(TIecRtServiceState.eIecRtOk, result);

            TSysSmSystemState state;
            SysSm.SysSmGetSystemState(new TSdrVoid(), out state, sdr, station);
            Assert.Equal(TSysSmSystemState.eSysSm_SystemStateStop, state);
            IecRt.IecRtStart(3, out result, sdr, station);
            Assert.Equal(TIecRtServiceState.eIecRtIllegalHandle, result);
        }

        [Fact]
        public void MessageBuffer_WalksQuitsAndResetsMessages()
        {
            TRepSysMsgEntryResp first;
            RepSys.GetFirstMsgOfBuf(new TRepSysClassIdAndIdxRequ { classId = 1 }, out first, sdr, station);
            Assert.Equal(TRepSysRespErr.eRepSysRespOk, first.errorCode);
            Assert.Equal(501u, first.value.mNr.mMsgId);
            TRepSysMsgEntryResp next;
            RepSys.GetNextMsgOfBuf(new TRepSysClassIdAndIdxRequ { classId = 1, msgIdx = 0 }, out next, sdr, station);
            Assert.Equal(240u, next.value.mNr.mMsgId);
            RepSys.GetNextMsgOfBuf(new TRepSysClassIdAndIdxRequ { classId = 1, msgIdx = 1 }, out next, sdr, station);
            Assert.Equal(TRepSysRespErr.eRepSysRespNoElement, next.errorCode);

            TRepSysRespErr result;
            RepSys.QuitMsg(new TRepSysMsgNrStructRequ { msgNr = first.value.mNr }, out result, sdr, station);
            Assert.Equal(TRepSysRespErr.eRepSysRespOk, result);
            RepSys.ResetMsg(new TRepSysMsgNrStructRequ { msgNr = first.value.mNr }, out result, sdr, station);
            RepSys.GetFirstMsgOfBuf(new TRepSysClassIdAndIdxRequ { classId = 1 }, out first, sdr, station);
            Assert.Equal(240u, first.value.mNr.mMsgId);
        }

        [Fact]
        public void StandardServices_GiveTheDeviceInfoAndCheckTheLogin()
        {
            TStdSvcDeviceInfo info;
            Assert.True(StdSvcInterface.StdSvcGetDeviceInfo(new TSdrVoid(), out info, sdr, station));
            Assert.Equal("CMXR-C2", info.deviceType);
            Assert.Equal(4711u, info.hardware.serialNumber);

            uint login;
            StdSvcInterface.StdSvcLogin(new TStdSvcLoginRequ { user = "admin", password = "admin" }, out login, sdr, station);
            Assert.Equal(0u, login);
            StdSvcInterface.StdSvcLogin(new TStdSvcLoginRequ { user = "admin", password = "wrong" }, out login, sdr, station);
            Assert.NotEqual(0u, login);
        }

        [Fact]
        public void UsersAndAdminParameters_LoginOpensASessionAndParametersAreReadAndWritten()
        {
            SDRUserNameArrRet_1 users;
            AadSdr.aadGetUserNames(new TSdrVoid(), out users, sdr, station);
            Assert.Equal(new[] { "admin", "operator" }, users.field.Cast<SDRUserName_1>().Select(u => u.userName).OrderBy(n => n));
            SDRLoginRet_1 login;
            AadSdr.aadLogin(new SDRLogin_1 { name = "operator", password = Encoding.Default.GetBytes("robot"), writeAccess = true, addr = 5 }, out login, sdr, station);
            Assert.Equal(SDRUserLoginStatus.USER_LOGIN_GRANTED, login.status);
            AadSdr.aadLogin(new SDRLogin_1 { name = "operator", password = Encoding.Default.GetBytes("x") }, out login, sdr, station);
            Assert.Equal(SDRUserResult.USER_INVALID_PASSWORD, login.result);
            SDRSessionsRet_1 sessions;
            AadSdr.aadGetSessions(new TSdrVoid(), out sessions, sdr, station);
            Assert.Equal("operator", ((SDRSession_1)sessions.sessions[0]).name);

            TParAdminParSvcErr setResult;
            ParamAdmin.SetParam(new TParAdminSetParamRequ { index = 0x1000, subindex = 0, value = BitConverter.GetBytes(42) }, out setResult, sdr, station);
            Assert.Equal(TParAdminParSvcErr.eParAdminParSvcOk, setResult);
            int msgNo = ParamAdmin.BeginGetParam(new TParAdminGetParamRequ { index = 0x1000, subindex = 0, size = 4 }, sdr, station, null, 0);
            TParAdminGetParamResp value;
            ParamAdmin.EndGetParam(out value, sdr, msgNo);
            Assert.Equal(42, BitConverter.ToInt32(value.value, 0));
            ParamAdmin.GetParam(new TParAdminGetParamRequ { index = 0x2000, size = 4 }, out value, sdr, station);
            Assert.Equal(TParAdminParSvcErr.eParAdminParSvcUnKnownParam, value.errorCode);
            // the multi-get shares its call number with the user names, in the split form
            System.Collections.IList values;
            ParamAdmin.MultiGetParam(new[] { new TParAdminGetParamRequ { index = 0x1000, size = 4 }, new TParAdminGetParamRequ { index = 0x2000, size = 4 } }, out values, sdr, station);
            Assert.Equal(new[] { "eParAdminParSvcOk", "eParAdminParSvcUnKnownParam" }, values.Cast<TParAdminGetParamResp>().Select(v => v.errorCode.ToString()));
            Assert.Equal(42, BitConverter.ToInt32(((TParAdminGetParamResp)values[0]).value, 0));
        }

        [Fact]
        public void ServiceTheControllerLacks_FailsButKeepsTheConnection()
        {
            byte[] echo;
            COMException error = Assert.Throws<COMException>(() => StdSvcInterface.StdSvcEcho(new byte[] { 5 }, out echo, sdr, station));
            Assert.Equal(120, error.ErrorCode & 0xFFFF);
            TSysSmSystemState state;
            Assert.True(SysSm.SysSmGetSystemState(new TSdrVoid(), out state, sdr, station));
        }

        [Fact]
        public void IdleConnection_StaysOpenPastItsReceiveTimeout()
        {
            // A 1 s receive timeout is passed by the keep-alive interval (2 s); the idle read must not close the link.
            IConnection idle = ControlInterface.ControlInterface.GetDefault().Connect(controller.Address, 1);
            try
            {
                bool lost = false;
                idle.ConnectionEvent += (s, e) => lost |= !e.IsConnected;
                CountdownEvent checks = new CountdownEvent(3);
                controller.StandIn.KLink.ConnectionChecked += () =>
                {
                    if (!checks.IsSet)
                        checks.Signal();
                };
                Assert.True(checks.Wait(15000));
                Assert.False(lost);
                Assert.Equal(ControlState.Stop, SystemService.GetInstance(idle).GetState());
            }
            finally
            {
                idle.Disconnect();
            }
        }

        [Fact]
        public void ControllerGoingAway_ClosesTheConnectionWithAReason()
        {
            ManualResetEvent closed = new ManualResetEvent(false);
            ConnectionEventArgs args = null;
            connection.ConnectionEvent += (s, e) =>
            {
                args = e;
                closed.Set();
            };
            controller.StandIn.Dispose();
            Assert.True(closed.WaitOne(10000));
            Assert.False(args.IsConnected);
            Assert.NotNull(args.ReasonForDisconnect);
        }
    }
}
