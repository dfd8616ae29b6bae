/*
 * Specializes the axis line page for axis index 1. It supplies the upload and download method
 * names, the translation key for the page title, export node index 200 and the page's PNU list.
 */
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "AxisLine" for Y movment.
	/// </summary>
	public class AxisLineYPage : AxisLinePage
	{
		protected override int AxisIndex
		{
			get
			{
				return 1;
			}
		}

		protected override string UploadMethod
		{
			get
			{
				return "UploadPageAxisLineY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageAxisLineY";
			}
		}

        public override string PageTranslationKey
        {
            get
            {
                return Translations.Axis2.ID;
            }
        }

        public override int ExportNodeIndex
        {
            get
            {
                return 200;
            }
        }


        public override PNUItemCollection PNUItems
        {
            get
            {
                // The list is built on the first read and cached in the inherited field, so every
                // later read returns the same collection holding the single item (181, 1).
                if (pnuItems == null)
                {
                    pnuItems = new PNUItemCollection();
                    pnuItems.Add(new PNUItem(181, 1));
                }
                return pnuItems;
            }
        }
	}
}
