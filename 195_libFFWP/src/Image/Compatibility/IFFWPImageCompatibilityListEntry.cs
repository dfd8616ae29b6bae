/*
 * Common interface for compatibility list entries, whose single required member prints the entry.
 */
namespace libFFWP.Image.Compatibility
{
	public interface IFFWPImageCompatibilityListEntry
	{
		void ConsolePrint();
	}
}
