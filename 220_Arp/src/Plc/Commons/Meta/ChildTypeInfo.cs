/*
 * Type details of one child member: size, alignment, data type, type id, array dimensions,
 * attributes, name, offset and kind.
 */
namespace Arp.Plc.Commons.Meta {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Plc.Meta.Commons;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ChildTypeInfo
	{
		public uint Size;
		public byte Alignment;
		public DataType DataType;
		public TypeIdentifier TypeId;
		public ArrayDimension[] ArrayDimensions;
		public StandardAttribute StandardAttributes;
		public CustomAttribute[] CustomAttributes;
		[MaxStringSize ( 256 )]
		public string Name;
		public uint Offset;
		/// <summary>
		/// A zeroed struct has Kind None, not ChildKind.Default, which equals Instance.
		/// </summary>
		public ChildKind Kind;
	}
}
