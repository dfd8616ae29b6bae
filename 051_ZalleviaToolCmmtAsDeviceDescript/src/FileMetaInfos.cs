/*
 * Builds a fixed catalog of device description XML files, one FileMetaInfo record per file, and
 * exposes it through a single static property. The static constructor adds every record to a local
 * list and then publishes that list, so callers only ever see the complete catalog. The 27 records
 * fall into three blocks of nine, one block for each of the values CMMT-AS-EC-S1, CMMT-AS-EP-S1
 * and CMMT-AS-PN-S1 in the second argument. Each block lists the same nine file variants in the
 * same order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Static class, so there is one shared catalog per application domain and no instances to
    /// create or keep.
    /// </summary>
    public static class FileMetaInfos
    {
        /// <summary>
        /// Get-only auto property, so it can only be assigned in the static constructor below.
        /// Callers receive it typed as IEnumerable, so they enumerate it rather than index or add
        /// to it. Enumeration order follows the Add calls: all EC-S1 entries, then EP-S1, then
        /// PN-S1.
        /// </summary>
        public static IEnumerable<FileMetaInfo> FileMetaInfoItems { get; }

        /// <summary>
        /// The runtime runs this constructor once, before the first access to FileMetaInfoItems,
        /// and runs it thread-safely. A failure in any FileMetaInfo constructor call would leave
        /// the type unusable for the rest of the process, because the runtime rethrows a
        /// TypeInitializationException on every later access.
        /// </summary>
        static FileMetaInfos()
        {
            // Collected locally and assigned only at the end, so FileMetaInfoItems is never seen
            // half-filled.
            List<FileMetaInfo> items = new List<FileMetaInfo>();

            items.Add(new FileMetaInfo("5340819_CMMT-AS-C2-3A-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340820_CMMT-AS-C4-3A-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340821_CMMT-AS-C2-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340822_CMMT-AS-C3-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340823_CMMT-AS-C5-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C18-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C25-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133354_CMMT-AS-C7-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133355_CMMT-AS-C12-11A-P3-EC-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EC-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            // Second block of nine: the same variant sequence as the first block, with each file
            // name and collection value ending in EP-S1 instead of EC-S1.
            items.Add(new FileMetaInfo("5340824_CMMT-AS-C2-3A-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340825_CMMT-AS-C4-3A-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340826_CMMT-AS-C2-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340827_CMMT-AS-C3-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340828_CMMT-AS-C5-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C18-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C25-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133356_CMMT-AS-C7-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133357_CMMT-AS-C12-11A-P3-EP-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-EP-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            // Third block of nine: the same variant sequence again, with every name and value
            // ending in PN-S1.
            items.Add(new FileMetaInfo("5340814_CMMT-AS-C2-3A-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340815_CMMT-AS-C4-3A-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340816_CMMT-AS-C2-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340817_CMMT-AS-C3-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("5340818_CMMT-AS-C5-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C18-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8101907_CMMT-AS-C25-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133352_CMMT-AS-C7-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));
            items.Add(new FileMetaInfo("8133353_CMMT-AS-C12-11A-P3-PN-S1.xml", new ReadOnlyCollection<string>(new[] { "CMMT-AS-PN-S1" }), new ReadOnlyCollection<string>(new[] { "18.0.3.54" }), ""));

            // Publishes the finished list. This is the only assignment the property ever receives.
            FileMetaInfoItems = items;
        }
    }
}
