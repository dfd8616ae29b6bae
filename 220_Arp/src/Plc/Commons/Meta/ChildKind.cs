/*
 * Byte kinds 0 to 3; Default is an alias equal to Instance (1).
 */
namespace Arp.Plc.Commons.Meta {

	using global::System;

	public enum ChildKind : Byte
	{
		None,
		Instance, 
		Static, 
		Literal,

		Default = Instance
	}
}
