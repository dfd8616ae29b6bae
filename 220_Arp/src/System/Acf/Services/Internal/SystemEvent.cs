/*
 * Splits a 32-bit event value into two parts: EventMask keeps the low byte and FlagsMask keeps the
 * rest.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Acf.Services.Internal
{
	[Ignore]
	public enum SystemEvent : uint
	{
		None		= 0,
		Linked		= 10,
		Initialized = 20,
		Loaded		= 30,
		Started		= 40,
		Stopping	= 50,
		Resetting	= 60,
		Disposing	= 70,
		Unlinking	= 80,
		/// <summary>
		/// For example, SystemError | Started is 0x128; masking with EventMask gives 0x28, which is
		/// Started (40), and masking with FlagsMask gives 0x100, which is SystemError.
		/// </summary>
		FlagsMask	= 0xFFFFFF00,
		EventMask	= 0x000000FF,
		SystemError	= 0x00000100
	}
}
