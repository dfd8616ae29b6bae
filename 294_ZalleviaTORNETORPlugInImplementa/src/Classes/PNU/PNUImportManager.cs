/*
 * Reads a parameter CSV file into a list of PNU items and writes those items into the global
 * parameters of axis 0. ParseImportFile works out the separator from the header line and turns
 * each four-field data line into a PNUItem that carries the raw value text. Import first requires
 * the system-of-units item (1192:6) and lines up the cylinder type (1100:1) and the units table
 * with the file. Only then does it save every item through PNUItem.SaveImportData. The parser is
 * static and needs no instance, so it can run before Import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Manages PNU import.
    /// </summary>
    public class PNUImportManager
    {
        /// <summary>
        /// Gives access to the global variables through Params and is passed to each item when it
        /// saves its value.
        /// </summary>
        private IEditorServiceProvider serviceProvider;

        /// <summary>
        /// Manages PNU import.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public PNUImportManager(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Gets the params.
        /// </summary>
        /// <value>The params.</value>
        private ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Gets the service provider.
        /// </summary>
        /// <value>The service provider.</value>
        private IEditorServiceProvider ServiceProvider
        {
            get
            {
                return this.serviceProvider;
            }
        }

        /// <summary>
        /// Parses the import file.
        /// </summary>
        /// <param name="importFilePath">The import file path.</param>
        /// <returns>List of import PNUs.</returns>
        public static PNUItemCollection ParseImportFile(string importFilePath)
        {
            PNUItemCollection importList = new PNUItemCollection();

            // The file is read as UTF-8, the same encoding PNUExportManager writes.
            using (StreamReader sr = new StreamReader(importFilePath, Encoding.UTF8))
            {
                // Only the header line is used to detect the separator. An empty file gives null
                // here, and an empty list is returned.
                string value = sr.ReadLine();
                if (value == null)
                {
                    return importList;
                }
                // ';' is the fallback when no separator splits the header into exactly four
                // fields. Otherwise the first match in GetSeparators order wins. For example, a
                // header "Name","PNU","Index","Value" fails on ';' and splits into four on ','.
                char currentSeparator = ';';
                foreach (char currentSep in PNUExportManager.GetSeparators())
                {
                    string[] splitted = value.Split(currentSep);
                    if (splitted.Length == 4)
                    {
                        currentSeparator = currentSep;
                        break;
                    }
                }

                while ((value = sr.ReadLine()) != null)
                {
                    // Lines that do not split into exactly four fields are skipped without an
                    // error. This includes a line whose value itself contains the separator.
                    string[] values = value.Split(currentSeparator);
                    if (values.Length == 4)
                    {
                        // The name in field 0 is ignored, and PNU and index are parsed as
                        // invariant integers. A line such as "X;1192;6;1" gives PNU 1192, index 6
                        // and value text "1". A non-numeric field makes int.Parse throw a
                        // FormatException out of this method.
                        int pnu = int.Parse(values[1], CultureInfo.InvariantCulture);
                        int index = int.Parse(values[2], CultureInfo.InvariantCulture);

                        PNUImportData importData = new PNUImportData(values[3]);
                        PNUItem pnuItem = new PNUItem(pnu, index, importData);

                        importList.Add(pnuItem);
                    }
                }               
            }           

            return importList;
        }        

        /// <summary>
        /// Imports the specified parameters.
        /// </summary>
        /// <param name="importItems">The items to import.</param>
        /// <returns>Result of the import.</returns>
        public PNUImportResult Import(PNUItemCollection importItems)
        {
            // The units item must exist and carry import data, or nothing is written and the count
            // is 0. The cylinder item is optional.
            PNUItem unitItem = importItems.GetItemById(1192, 6);
            PNUItem cylinderItem = importItems.GetItemById(1100, 1);

            if (unitItem == null || unitItem.ImportData == null)
            {
                return new PNUImportResult(PNUImportResult.ImportResult.SystemOfUnitsMissing, 0);
            }            

            bool importCylinderItem = false;
            // The loop runs at most twice. If the units differ, the cylinder type and then the
            // units table are written, and the check repeats once. If the units match, any
            // cylinder type is written and the units are checked again. A second pass that still
            // finds a difference returns SystemOfUnitsDiffers. A matching second pass clears the
            // flag and leaves the loop.
            do
            {
                string unitValue = unitItem.ImportData.Value;

                CMAXVarsT.SystemOfUnitsTableEnum currentUnitType = this.Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.Value;
                CMAXVarsT.SystemOfUnitsTableEnum importUnitType = (CMAXVarsT.SystemOfUnitsTableEnum)int.Parse(unitValue, CultureInfo.InvariantCulture);

                if (importUnitType != currentUnitType)
                {
                    if (cylinderItem != null && importCylinderItem == false)
                    {
                        CMAXVarsT.CylinderTypeEnum importCylinderType = (CMAXVarsT.CylinderTypeEnum)int.Parse(cylinderItem.ImportData.Value, CultureInfo.InvariantCulture);
                        this.Params.CMAX.Axis[0].Configuration.Cylinder.Type.Value = importCylinderType;
                        this.Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.Value = importUnitType;
                        importCylinderItem = true;
                        // In a do-while, continue jumps to the condition, and the flag is now
                        // true, so the units are compared again against the value just set.
                        continue;
                    }
                    else
                    {
                        return new PNUImportResult(PNUImportResult.ImportResult.SystemOfUnitsDiffers, 0);
                    }
                }
                else
                {
                    if (cylinderItem != null && importCylinderItem == false)
                    {
                        CMAXVarsT.CylinderTypeEnum importCylinderType = (CMAXVarsT.CylinderTypeEnum)int.Parse(cylinderItem.ImportData.Value, CultureInfo.InvariantCulture);
                        this.Params.CMAX.Axis[0].Configuration.Cylinder.Type.Value = importCylinderType;
                        importCylinderItem = true;
                    }
                    else
                    {
                        importCylinderItem = false;
                    }
                }
            }
            while (importCylinderItem == true);

            int counter = 0;
            // Every item is saved, including 1192:6 and 1100:1 again. The count only includes
            // items SaveImportData reports as saved, so Success can carry a count of 0.
            foreach (PNUItem importItem in importItems)
            {
                if (importItem.SaveImportData(this.ServiceProvider))
                {
                    counter++;
                }
            }

            return new PNUImportResult(PNUImportResult.ImportResult.Success, counter);
        }
    }
}
