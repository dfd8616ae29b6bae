using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Manages the PNU export
    /// </summary>
    public class PNUExportManager
    {        
        /// <summary>
        /// Set only after an export that wrote every item without hitting missing export data;
        /// stays null until then and keeps the previous value when an export fails.
        /// </summary>
        private PNUExportConfiguration lastConfiguration;
        private IEditorServiceProvider serviceProvider;

        /// <summary>
        /// Candidate CSV separators, tried in this order when an import file's header line is
        /// examined.
        /// </summary>
        private static readonly char[] separators = new char[] { ';', ',' };
        
        /// <summary>
        /// Manages PNU export.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public PNUExportManager(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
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
        /// Gets the last configuration.
        /// </summary>
        /// <value>The last configuration.</value>
        public PNUExportConfiguration LastConfiguration
        {
            get
            {
                return this.lastConfiguration;
            }
        }

        /// <summary>
        /// Export PNUs.
        /// </summary>
        /// <param name="configuration">The export configuration.</param>
        /// <returns><code>true</code> if the export is successful, otherwise <code>false</code>.</returns>
        public bool Export(PNUExportConfiguration configuration)
        {
            // The fixed items added here go in first, so a page item with the same PNU and index
            // is dropped by AddRange as a duplicate.
            PNUItemCollection pnuItemList = new PNUItemCollection();

            // always export the system of units and cylinder type
            pnuItemList.Add(new PNUItem(1192, 6));
            pnuItemList.Add(new PNUItem(121, 1));
            pnuItemList.Add(new PNUItem(101, 1));

            // Items are copied one by one into a fresh collection so AddRange can filter
            // duplicates against the combined list.
            foreach (IPNUExportable page in configuration.Pages)
            {
                PNUItemCollection pnuItems = new PNUItemCollection();
                foreach (PNUItem pnuItem in page.PNUItems)
                {
                    pnuItems.Add(pnuItem);
                }

                if (pnuItems != null)
                {
                    pnuItemList.AddRange(pnuItems);
                }
            }

            // Sort orders by PNU, then by index, through PNUItem.CompareTo.
            pnuItemList.Sort();

            // Item 1192:5 is taken out after sorting so the insert below leaves exactly one copy
            // of it, at the top.
            if (pnuItemList.GetItemById(1192, 5) != null)
            {
                pnuItemList.Remove(pnuItemList.GetItemById(1192, 5));
            }

            // export name always as first parameter
            pnuItemList.Insert(0, new PNUItem(1192, 5));

            // System of units must be imported before cylinder type
            if (pnuItemList.GetItemById(1100, 1) != null)
            {
                // Moved to position 1, right after 1192:5. Since 1192:5 sorts just before 1192:6,
                // that item stays later in the file.
                pnuItemList.Remove(pnuItemList.GetItemById(1100, 1));
                pnuItemList.Insert(1, new PNUItem(1100, 1));
            }

            int exportCount = 0;            
            // The file is overwritten, not appended to. An early return inside the using block
            // still closes it, leaving a partly written file.
            using (StreamWriter writer = new StreamWriter(configuration.FilePath, false, Encoding.UTF8))
            {
                // Header line with four quoted columns. The import side picks its separator by
                // splitting this line into exactly four fields.
                writer.WriteLine(String.Format(CultureInfo.InvariantCulture, @"""Name""{0}""PNU""{0}""Index""{0}""Value""", configuration.Separator));
            
                for (int i=0; i < pnuItemList.Count; i++)
                {
                    try
                    {
                        PNUItem pnuItem = pnuItemList[i];
                        string textLine = pnuItem.ToCSVString(this.ServiceProvider, configuration);
                        // An empty line means the item was filtered out or cannot be exported.
                        // Only the lines actually written are counted.
                        if (textLine.Length > 0)
                        {
                            writer.WriteLine(textLine);
                            exportCount++;
                        }
                    }
                    catch (PNUExportDataNotFoundException)
                    {
                        // Any item whose export data is missing aborts the whole export. The count
                        // and LastConfiguration are then left unchanged.
                        return false;
                    }
                }
            }

            this.Params.Runtime.PNUExportCount.Value = exportCount;
            this.lastConfiguration = configuration;

            return true;
        }

        /// <summary>
        /// Returns a list of allowed separators
        /// </summary>
        /// <returns>list with allowed separators</returns>
        public static char[] GetSeparators()
        {
            // Returns a copy, so callers cannot change the shared separator table.
            return (char[])separators.Clone();
        }
    }
}
