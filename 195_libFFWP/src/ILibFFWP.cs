/*
 * Contract exposing a container's parsed metadata and saving the container to a named file.
 */
using libFFWP.Container;
using libFFWP.Image;
using libFFWP.FFWP_Types;

namespace libFFWP
{
	internal interface ILibFFWP
	{
		void						SaveFFWP(string strFileName);

		cFFWPContainerMeta			pContainerMeta { get; }
	}
}
