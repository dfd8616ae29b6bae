namespace Zallevia.EditorSDK.Data
{
	/// <summary>Type ids of variants (Variant.TypeID) used in switches.</summary>
	public static class VarType
	{
		public const int VT_INT = VariantInt.InnerTypeID;
		public const int VT_STRING = VariantString.InnerTypeID;
	}

	/// <summary>Type id of a signed byte value (a type no variant class carries here: only compared against).</summary>
	public static class VariantSByte
	{
		public const int InnerTypeID = 10;
	}

	/// <summary>Type id of a short value (a type no variant class carries here: only compared against).</summary>
	public static class VariantShort
	{
		public const int InnerTypeID = 11;
	}
}
