/*
 * Keeps the program table in step between the configuration file and the global program list
 * variable. Reading first blanks every entry's project and program name. It then fills entries
 * from each section whose header matches the program pattern, using the section's number as a
 * 1-based position. Writing walks the list in order and emits one numbered section per entry that
 * has both names, so the two directions use the same numbering.
 */
using System.Text.RegularExpressions;
using System.Globalization;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Config file accessor for the program table
    /// </summary>
    public class ProgramTableConfig : ConfigFile
    {
        /// <summary>
        /// Gets a prototype of the section header, used to detect which program sections are declared in the configuration file.
        /// </summary>
        private static Regex sectionHeaderExpression = new Regex(@"Application.RC.PLCINTERFACE.PROGTAB:0.PROG:(?<Number>\d{1,3})", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Initializes a new instance of the ProgramTableConfig class.
        /// </summary>
        /// <param name="serviceProvider">The service provider containing references to the translation table and the variable table.</param>
        public ProgramTableConfig(IEditorServiceProvider serviceProvider) :
            base(serviceProvider, @"application\control\config\progtable.save")
        {}

        /// <summary>
        /// Reads the specific section.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            ArrayVar programList = (ArrayVar) ServiceProvider.GlobalVariables[Constants.Params.Cmxr.ProgramList.Fullname];
            foreach (ComplexVar program in programList)
            {
                // Blank every entry first so that entries with no section in the file end up empty
                // rather than keeping earlier values.
                program["ProjectName"].Value = string.Empty;
                program["ProgramName"].Value = string.Empty;
            }

            int arrayCount = Constants.Params.Cmxr.ProgramList.GetCount(this.ServiceProvider);
            Match[] programs = this.Configuration.GetAllMatchingSections(sectionHeaderExpression);

            foreach (Match program in programs)
            {
                // Section numbers are 1-based and the array is 0-based, so a header ending in
                // PROG:3 fills index 2.
                int number = int.Parse(program.Groups["Number"].Value, CultureInfo.InvariantCulture) - 1;
                // Sections numbered beyond the list's capacity are skipped rather than written out
                // of range.
                if (number < arrayCount)
                {
                    IConfigurationSection configSection = Configuration[program.Value];

                    // Values are stored quoted in the file, so the quotes are stripped before
                    // assigning.
                    Constants.Params.Cmxr.ProgramList[number].ProjectName.SetValue(this.ServiceProvider, ConfigFile.QuotedStringToString(configSection["projName"].Value));
                    Constants.Params.Cmxr.ProgramList[number].ProgramName.SetValue(this.ServiceProvider, ConfigFile.QuotedStringToString(configSection["progName"].Value));
                }
            }
        }

        /// <summary>
        /// Writes the specific section.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            string programSectionTemplate = @"Application.RC.PLCINTERFACE.PROGTAB:0.PROG:{0}";
            int sectionIndex = 1;

            ArrayVar programList = (ArrayVar)ServiceProvider.GlobalVariables[Constants.Params.Cmxr.ProgramList.Fullname];

            foreach (ComplexVar program in programList)
            {
                // The index grows for every entry, skipped ones too, so entry index 2 always maps
                // to section PROG:3 as reading expects.
                string programSection = string.Format(CultureInfo.InvariantCulture, programSectionTemplate, sectionIndex++);
                string projectName = program["ProjectName"].Value.StringValue;
                string programName = program["ProgramName"].Value.StringValue;

                // An entry missing either name produces no section and therefore reads back as
                // blank.
                if (projectName.Length > 0 && programName.Length > 0)
                {
                    // Wrap the names in quotes to match the unquoting done on read.
                    Configuration[programSection]["projName"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", projectName);
                    Configuration[programSection]["progName"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", programName);
                }
            }
        }
    }
}
