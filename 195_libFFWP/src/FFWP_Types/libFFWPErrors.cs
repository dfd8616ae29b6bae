/*
 * Result codes that ParseContainerMeta returns to report success or why parsing stopped.
 */
namespace libFFWP.FFWP_Types
{
	public enum libFFWPErrors
	{
		FFWP_OK,
		FFWP_NOT_OK,
		FFWP_OUT_OF_BOUNDS,
		FFWP_CRC_ERROR,
		FFWP_INVALID
	}
}
