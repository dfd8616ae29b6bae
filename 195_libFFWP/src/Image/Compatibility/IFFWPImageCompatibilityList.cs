/*
 * Shape of an image's compatibility list: format identifier, entry count, byte length, and the
 * entries themselves.
 */
using System.Collections.Generic;

namespace libFFWP.Image.Compatibility
{
	internal interface IFFWPImageCompatibilityList
	{
		ushort iCompatibilityFormatIdentifier { get; set; }
		ushort iLengthOfCompatibilityList { get; set; }
		ushort iByteLengthOfCompatibilityList { get; set; }

		List<IFFWPImageCompatibilityListEntry> pCompatibilityList { get; }
	}
}
