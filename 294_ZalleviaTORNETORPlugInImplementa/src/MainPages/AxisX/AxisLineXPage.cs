/*
 * Specialises the axis line page for axis index 0 by naming its upload and download methods, its
 * translation key, export node index 100 and a single PNU item.
 */
using Zallevia.Common.Communication.PNU;

using Zallevia.TORNETOR.PlugInBase.Drives.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class AxisLineXPage : AxisLinePage
    {
        protected override int AxisIndex
        {
            get { return (0); }
        }

        protected override string UploadMethod
        {
            get { return ("UploadPageAxisLineX"); }
        }

        protected override string DownloadMethod
        {
            get { return ("DownloadPageAxisLineX"); }
        }


        public override string PageTranslationKey
        {
            get { return Translations.Axis1.ID; }
        }

        public override int ExportNodeIndex
        {
            get { return 100; }
        }

        public override PNUItemCollection PNUItems
        {
            get
            {
                // The collection is built on the first read and reused afterwards; it holds
                // exactly one item, made from 180 and 1.
                if(pnuItems == null)
                {
                    pnuItems = new PNUItemCollection();
                    pnuItems.Add(new PNUItem(180, 1));
                }
                return (pnuItems);
            }
        }
    }
}
