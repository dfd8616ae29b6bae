/*
 * Implicit values: None is 0, Success is 1 and Refused is 2.
 */
namespace Arp.Plc.Commons.Domain {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	public enum DcgResultType : uint
	{
		None = 0,
		Success,
		Refused
	}
}
