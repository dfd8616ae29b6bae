/*
 * Maps one table of named FTL systems, either tools or reference systems, between a controller
 * file and a parameter array indexed by slot, plus an enumeration of selectable names.
 * CreateConfig picks the remote file, section header pattern, entry key and parameter variables
 * for the requested type. Reading clears every slot, groups the slot numbers found in the file by
 * system name, and adds names missing from the enumeration at free values. It then points each
 * slot at its name's value. Writing reverses this, producing one numbered section with the quoted
 * name for each slot that holds a system.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.Libraries.TeachLanguageEditor.Editor;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Gets/sets FTL systems (ToolSystem and ReferenceSystem).
    /// </summary>
    public class FtlSystemConfig : ConfigFile
    {
        /// <summary>
        /// Composite format whose {0} is the 1-based slot number; for example, slot index 0 becomes
        /// section ...TOOL:1.
        /// </summary>
        private string rawSectionHeader;

        /// <summary>
        /// Enumeration variable whose entries map system names to the values stored in each slot's
        /// SystemId.
        /// </summary>
        private IntVar selectableSystems;

        private ArrayVar systemArray;

        /// <summary>
        /// Key of the entry that holds the quoted system name in each section.
        /// </summary>
        private string cfgEntryName;

        private Regex headerExpression;
        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="FtlSystemConfig"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider of the plug-in.</param>
        /// <param name="fileAccess">Provides remote access to the file system on the controller.</param>
        /// <param name="fileName">The filename on the CMXR controller for FTL systems configuration.</param>
        private FtlSystemConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, string fileName)
            : base(serviceProvider, fileAccess, fileName)
        {
        }

        #endregion

        #region "Static methods"

        /// <summary>
        /// Factory method for creating tool configuration classes.
        /// </summary>
        public static FtlSystemConfig CreateConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, FtlSystemType ftlSystemType)
        {
            // Stays null for an FtlSystemType value that the switch does not cover.
            FtlSystemConfig config = null;
            switch (ftlSystemType)
            {
                case FtlSystemType.Tool:
                    // The object initializer can set the private fields because it runs inside
                    // this class.
                    config = new FtlSystemConfig(serviceProvider, fileAccess, @"application\control\config\tooltable.save")
                    {
                        rawSectionHeader = "Application.RC.PLCINTERFACE.TOOLTAB:0.TOOL:{0}",
                        selectableSystems = VariableAccess.GetVariables(serviceProvider).Runtime.FtlSystems.ToolSystemsSelectable,
                        systemArray = VariableAccess.GetVariables(serviceProvider).Cmxr.FtlSystems.Tools.GetVar(),
                        cfgEntryName = "toolName",
                        headerExpression = FtlSystemConfig.ToolSectionHeaderExpression,
                    };
                    break;

                case FtlSystemType.ReferenceSystem:
                    config = new FtlSystemConfig(serviceProvider, fileAccess, @"application\control\config\refsystable.save")
                    {
                        rawSectionHeader = "Application.RC.PLCINTERFACE.REFSYSTAB:0.REFSYS:{0}",
                        selectableSystems = VariableAccess.GetVariables(serviceProvider).Runtime.FtlSystems.ReferenceSystemsSelectable,
                        systemArray = VariableAccess.GetVariables(serviceProvider).Cmxr.FtlSystems.ReferenceSystems.GetVar(),
                        cfgEntryName = "refSysName",
                        headerExpression = FtlSystemConfig.ReferenceSystemSectionHeaderExpression,
                    };
                    break;
            }

            return config;
        }
        #endregion

        protected override void ReadConfigurationInternal()
        {
            // Events stay suspended while every slot is reset and refilled, so listeners see only
            // the final state.
            this.systemArray.SuspendValueChangedEvent();

            foreach (CMXRC2VarsT.ITypeFtlSystemT system in this.systemArray)
            {
                system.SystemId.Value = CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing;
            }

            Dictionary<string, List<int>> tmpTools = new Dictionary<string, List<int>>();
            Match[] matches = this.Configuration.GetAllMatchingSections(this.headerExpression);
            foreach (Match match in matches)
            {
                IConfigurationSection section = this.Configuration[match.Value];

                string name = ConfigFile.QuotedStringToString(section[this.cfgEntryName].Value);
                // File numbers are 1-based. After subtracting 1, only 0 to 63 are kept, so
                // sections 1 to 64 are read and any other number, including 0, is skipped. Slots
                // up to 63 are indexed directly into systemArray later.
                int number = int.Parse(match.Groups["Number"].Value, CultureInfo.InvariantCulture) - 1;

                if (0 <= number && number < 64)
                {
                    // Several slots may share one name; they are collected in one list so the name
                    // receives a single enumeration value.
                    if (tmpTools.ContainsKey(name))
                    {
                        tmpTools[name].Add(number);
                    }
                    else
                    {
                        tmpTools.Add(name, new List<int> { number });
                    }
                }
            }

            this.selectableSystems.SuspendValueChangedEvent();

            // Not reset between names, so each new name takes the next free value above the
            // previous one. Example: with values 1 and 2 already used, the first new name gets 3
            // and the next one gets 4.
            int enumCounter = 1;
            foreach (KeyValuePair<string, List<int>> tool in tmpTools)
            {
                // Names already in the enumeration keep their existing value.
                if (!this.selectableSystems.EnumEntries.Contains(tool.Key))
                {
                    while (this.selectableSystems.EnumEntries.Contains(enumCounter))
                    {
                        // search for first unallocated index
                        enumCounter++;
                    }

                    this.selectableSystems.AddToEnumEntries(tool.Key, enumCounter);
                }

                foreach (int index in tool.Value)
                {
                    ((CMXRC2VarsT.ITypeFtlSystemT)this.systemArray[index]).SystemId.Value = (CMXRC2VarsT.FtlSystemIdEnum)this.selectableSystems.EnumEntries.GetValue(tool.Key);
                }
            }

            this.selectableSystems.ResumeValueChangedEvent(true);
            this.systemArray.ResumeValueChangedEvent();
        }

        protected override void WriteConfigurationInternal()
        {
            int sectionCounter = 0;

            Dictionary<CMXRC2VarsT.FtlSystemIdEnum, string> id2name = new Dictionary<CMXRC2VarsT.FtlSystemIdEnum, string>();

            // Dictionary.Add throws ArgumentException if two enumeration entries share a value.
            foreach (Zallevia.Common.Parameter.ParaEnumEntry entry in this.selectableSystems.EnumEntries)
            {
                id2name.Add((CMXRC2VarsT.FtlSystemIdEnum)entry.Value, entry.Text);
            }

            foreach (CMXRC2VarsT.ITypeFtlSystemT system in this.systemArray)
            {
                // Incremented before the skip, so the section number stays tied to the slot
                // position even when slots are empty; this matches the minus one applied on
                // reading.
                sectionCounter++;

                if (system.SystemId.Value == CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing)
                {
                    continue;
                }

                string sectionName = string.Format(CultureInfo.InvariantCulture, this.rawSectionHeader, sectionCounter);
                // Throws KeyNotFoundException if a slot holds a value that has no enumeration
                // entry.
                string systemName = id2name[system.SystemId.Value];

                // The configuration is written from empty, so a slot left without a system gets
                // no section. Only the quoted name is set.
                this.Configuration[sectionName][this.cfgEntryName].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", systemName);
            }
        }

        public enum FtlSystemType
        {
            Tool,

            ReferenceSystem,
        }

        /// <summary>
        /// ExplicitCapture keeps only the named Number group. Up to three digits match, and reading
        /// then discards numbers outside 1 to 64.
        /// </summary>
        private static readonly Regex ToolSectionHeaderExpression = new Regex(@"Application.RC.PLCINTERFACE.TOOLTAB:0.TOOL:(?<Number>\d{1,3})", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        private static readonly Regex ReferenceSystemSectionHeaderExpression = new Regex(@"Application.RC.PLCINTERFACE.REFSYSTAB:0.REFSYS:(?<Number>\d{1,3})", RegexOptions.ExplicitCapture | RegexOptions.Compiled);
    }
}
