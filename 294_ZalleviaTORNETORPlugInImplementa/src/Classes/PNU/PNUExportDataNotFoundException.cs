/*
 * Reports that no export entry was found for a PNU item, and keeps the item so a handler can read
 * it back.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    internal class PNUExportDataNotFoundException : Exception
    {
        private PNUItem pnuItem;

        public PNUItem PNUItem
        {
            get { return pnuItem; }
        }

        public override string Message
        {
            // The text is built on each read with the invariant culture; for example, PNU 12 at
            // index 3 gives "PNUItem (12:3) could not be found!".
            get { return String.Format(System.Globalization.CultureInfo.InvariantCulture, 
                "PNUItem ({0}:{1}) could not be found!", pnuItem.PNU, pnuItem.Index); }
        }

        public PNUExportDataNotFoundException(PNUItem pnuItem)
        {
            this.pnuItem = pnuItem;
        }
    }
}
