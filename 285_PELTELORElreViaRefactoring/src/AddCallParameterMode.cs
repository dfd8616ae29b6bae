/*
 * Flags enum used for CallParameterMode; values 1 and 2 are distinct bits, so both can be combined
 * into 3.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    #endregion using

    /// <summary>
    /// None is implicitly 0, the empty combination.
    /// </summary>
    [Flags]
	public enum AddCallParameterMode
    {
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
		None,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
		AddWithPlaceholder = 1,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
		AddWithDefaultValue = 2
    }
}
