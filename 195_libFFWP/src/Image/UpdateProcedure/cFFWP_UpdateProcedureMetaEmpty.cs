/*
 * Subclass that adds nothing; ParseImageMeta stores the raw update procedure section in it.
 */
using libFFWP.helpers;

namespace libFFWP.Image.UpdateProcedure {
    class cFFWP_UpdateProcedureMetaEmpty : FFWPUpdateProcedureMetaBase {
    }
}
