/*
 * Stores a device's supported protocol commands as an array variable. Each entry is a complex
 * member holding an integer command and an array of integer versions. The CommandList getter turns
 * these entries into a CommandList, with one Add call for each command and version pair. The
 * setter replaces all members with one entry per command, named by its enum name, and with one
 * version member per version, named "V" plus the number.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast
{
    using Command = Zallevia.Scan.Protocol.Multicast.Command; // Zallevia.Scan.Command shadows the protocol's command list entry
    public class SupportedCmdsVar : ArrayVar
    {
        public SupportedCmdsVar()
            : base(SupportedCmdsConst)
        {
            // The template is built as Command plus Versions, where Versions uses Version as its
            // own template; the setter looks up these members by the same names on entries made
            // with AddNew.
            ComplexVar cmdVersionsCx = new ComplexVar(CommandVersionsConst);
            IntVar cmd = new IntVar(CommandConst);
            ArrayVar versions = new ArrayVar(VersionsConst);
            IntVar version = new IntVar(VersionConst);

            versions.TemplateMember = version;
            cmdVersionsCx.Add(cmd);
            cmdVersionsCx.Add(versions);
            TemplateMember = cmdVersionsCx;
        }

        public SupportedCmdsVar(SupportedCmdsVar source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
        }

        public CommandList CommandList
        {
            get
            {
                CommandList cmds = new CommandList();

                // Each member is cast to ComplexVar, so a member of any other type throws
                // InvalidCastException.
                foreach (ComplexVar cmdVersionsCx in Members)
                {
                    IntVar cmd = cmdVersionsCx[CommandConst] as IntVar;
                    ArrayVar versions = cmdVersionsCx[VersionsConst] as ArrayVar;

                    // Entries that lack either the Command member or the Versions array are
                    // skipped without error.
                    if (cmd != null && versions != null)
                    {
                        foreach (IntVar ver in versions)
                            cmds.Add((ProtocolDefinitions.Command)cmd.Value, (ushort)ver.Value);
                    }
                }
                return cmds;
            }
            set
            {
                // Existing entries are removed first, so assigning a list replaces the content
                // instead of merging it.
                Members.Clear();
                foreach (Command item in value)
                {
                    ComplexVar cmdVersionCx = AddNew(Enum.GetName(typeof(ProtocolDefinitions.Command), item.ProtocolCommand)) as ComplexVar;
                    if (cmdVersionCx != null)
                    {
                        cmdVersionCx[CommandConst].Value = (int) item.ProtocolCommand;
                        ArrayVar versions = cmdVersionCx[VersionsConst] as ArrayVar;
                        if (versions != null)
                        {
                            for (int i = 0; i < item.Count; i++)
                            {
                                ushort ver = item.GetVersion(i);
                                // A version of 3 adds a member named "V3" that holds the value 3.
                                versions.AddNew("V" + ver).Value = (int)ver;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These strings serve both as the names given to members and as the keys used to look them
        /// up.
        /// </summary>
        public const string SupportedCmdsConst = "SupportedCmdsConst";
        public const string CommandVersionsConst = "CommandVersionsConst";
        public const string CommandConst = "Command";
        public const string VersionsConst = "Versions";
        public const string VersionConst = "Version";
    }
}
