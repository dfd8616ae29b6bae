using System;
using System.Globalization;
using System.Text.RegularExpressions;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT.CmxrT;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Datenträger für die Programmtabelle (progtable.save)
    /// </summary>
    public class ProgramTableConfig : ConfigFile
    {
        #region Regular Expressions

        /// <summary>
        /// Reguläre Expression für die Sektionsheader von Programmeinträgen programmtabellen.
        /// </summary>
        private static readonly Regex sectionHeaderExpression = new Regex(@"Application.RC.PLCINTERFACE.PROGTAB:0.PROG:(?<Number>\d{1,3})", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        #endregion

        #region Construction and Finalization

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        /// <param name="serviceProvider">Die Serviceschnittstelle des Editors.</param>
        /// <param name="fileAccess">Implementierung des Dateizugriffs auf den Cmxr Controller.</param>
        public ProgramTableConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"application\control\config\progtable.save")
        {
        }

        #endregion

        #region Methods

        /// <summary>Initialisieere Parameter für die Programmtabelle</summary>
        /// <remarks>
        /// Für jede Programmeintragsektion Projekt- und Programmname in die Programmliste übernehmen.
        /// </remarks>
        protected override void ReadConfigurationInternal()
        {
            // Alle Programm des Projekts löschen.
            IProgramListT programList = this.Params.Cmxr.ProgramList;
            // All entries are cleared first, so programs absent from the file end up empty instead
            // of keeping stale names.
            foreach (ProgramListT.IEntryT programEntryParameter in programList)
            {
                programEntryParameter.ProjectName.Value = string.Empty;
                programEntryParameter.ProgramName.Value = string.Empty;
            }

            // Aktuelle Anzahl Programme.
            // Einträge jenseits der Anzahl der Programmliste werden nicht importiert.
            int programCount = this.Params.Cmxr.ProgramList.GetCount();

            // Programmeintragsektionen
            System.Text.RegularExpressions.Match[] sectionMatches = this.Configuration.GetAllMatchingSections(sectionHeaderExpression);
            foreach (System.Text.RegularExpressions.Match m in sectionMatches)
            {
                // Section numbers in the file are 1-based; PROG:1 maps to list index 0.
                int index = Int32.Parse(m.Groups["Number"].Value, System.Globalization.CultureInfo.InvariantCulture) - 1;
                // Numbers above the list size are ignored; PROG:0 would give index -1, which this
                // check does not reject.
                if (index < programCount)
                {
                    ConfigurationAccess.IConfigurationSection programEntrySection = this.Configuration[m.Value];
                    this.Params.Cmxr.ProgramList[index].ProjectName.Value = QuotedStringToString(programEntrySection["projName"].Value);
                    this.Params.Cmxr.ProgramList[index].ProgramName.Value = QuotedStringToString(programEntrySection["progName"].Value);
                }
            }
        }

        /// <summary>Datenträger "Einstellung speichern" "Programmtabelle" schreiben</summary>
        /// <remarks>
        /// <para>Hier wird die gesamte aktuelle Programmtabelle erzeugt. Bestehende Einträge werden überschrieben.</para>
        /// </remarks>
        protected override void WriteConfigurationInternal()
        {
            // Programmtabelle schreiben.
            string progTabFormat = "Application.RC.PLCINTERFACE.PROGTAB:0.PROG:{0}";
            // Numbering starts at 1 to match the 1-based section headers read back above.
            int progTabNr = 1;

            IProgramListT programList = this.Params.Cmxr.ProgramList;
            foreach (ProgramListT.IEntryT programEntryParameter in programList)
            {
                string groupName = string.Format(CultureInfo.InvariantCulture, progTabFormat, progTabNr++);

                // Eintrag nur schreiben, falls Projekt- und Programmname vorhanden.
                string projectName = programEntryParameter.ProjectName.Value;
                string programName = programEntryParameter.ProgramName.Value;
                // Only entries with both names set are written; because the whole table is
                // regenerated, an empty entry produces no section.
                if (projectName.Length > 0 && programName.Length > 0)
                {
                    // Names are stored in double quotes; reading strips them again with
                    // QuotedStringToString.
                    this.Configuration[groupName]["projName"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", projectName);
                    this.Configuration[groupName]["progName"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", programName);
                }
            }
        }

        #endregion
    }
}
