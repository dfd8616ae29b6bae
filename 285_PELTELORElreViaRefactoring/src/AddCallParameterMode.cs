namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System;
    #endregion using

    /// <summary>
    /// A flags enum; None (0) leaves call sites unchanged, and the other members combine bitwise.
    /// </summary>
    [Flags]
	public enum AddCallParameterMode
    {
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		None,
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		AddWithPlaceholder = 1,
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
		AddWithDefaultValue = 2
    }
}
