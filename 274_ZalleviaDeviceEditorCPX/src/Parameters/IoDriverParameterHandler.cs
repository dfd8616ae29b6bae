/*
 * Turns a module's or the system's parameter values into CI command strings stored as numbered
 * parameters through an IParameterSaver. Each Save first clears the signature and the command id
 * range. It then lets the CommandsParameters or CommandsTrace helpers write commands into a
 * recording DummyCIConnection, and Flush stores the recorded commands as quoted STRING parameters
 * with consecutive ids. Only the module overload also stores a module signature.
 */
using System;
using Zallevia.CPX.Control;
using Zallevia.CPX.CI;
using System.Collections.Generic;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    class IoDriverParameterHandler
    {
        private IParameterSaver saver;

        public IoDriverParameterHandler(IParameterSaver saver)
        {
            this.saver = saver;
        }

        private void Clear()
        {
            this.saver.RemoveParameter(Constants.IO_MODULE_SIGNATURE);
            // Ids from INIT_CI_COMMAND_MIN_ID up to but not including INIT_CI_COMMAND_MAX_ID are
            // removed, so commands from an earlier save do not remain when fewer are written now.
            for (long id = Constants.INIT_CI_COMMAND_MIN_ID; id < Constants.INIT_CI_COMMAND_MAX_ID; id++)
            {
                this.saver.RemoveParameter(id);
            }   
        }

        private void Flush(List<string> commands)
        {
            long index = Constants.INIT_CI_COMMAND_MIN_ID;

            string cmd;
            foreach (var command in commands)
            {
                cmd = command;

                // A command starting with PI keeps only its text from the first dot on, behind a
                // PI%i prefix; for example, PI12.34 becomes PI%i.34.
                if (cmd.StartsWith("PI"))
                {
                    cmd = String.Format("PI%i{0}", command.Substring(command.IndexOf('.')));
                }

                // Each value is wrapped in single quotes and stored as STRING, with ids counting
                // up from INIT_CI_COMMAND_MIN_ID in command order.
                saver.AddParameter(index++, "std:STRING", String.Format("'{0}'", cmd));
            }
        }

        public void Save(ModuleInstance m)
        {
            var index = 0;

            ICIConnection conn = new DummyCIConnection();
            
            // Clearing must come before the signature is added, because Clear removes the
            // signature id.
            this.Clear();

            this.saver.AddParameter(Constants.IO_MODULE_SIGNATURE, "std:LWORD", IniConverter.GetModuleSignature(m.CPXIniModule, m.ChannelIndex));

            foreach (ParameterInstance p in m.Parameters)
            {
                CommandsParameters.SetModuleParameterValue(conn, index, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, (ulong)p.Value);
            }
                        
            Flush((conn as DummyCIConnection).Commands);
        }

        public void Save(SystemSettings ss)
        {
            ICIConnection conn = new DummyCIConnection();

            this.Clear();

            foreach (ParameterInstance p in ss.SystemParameters)
            {
                CommandsParameters.SetSystemParameterValue(conn, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, (ulong)p.Value);
            }
            CommandsTrace.SetTraceParameterBlock(conn, ss.TraceParameters.GetMemoryBlock());

            Flush((conn as DummyCIConnection).Commands);
        }

    }
}
