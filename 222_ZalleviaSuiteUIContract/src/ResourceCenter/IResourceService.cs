namespace Zallevia.SuiteUI.Contract.ResourceCenter
{
    /// <summary>
    /// Do not use anymore. Use IPluginLocalisationService instead.
    /// Because of the backward compatibility with 2.3.3.0 and IResourceService, this interface can not be changed.
    /// </summary>
#warning Do not use anymore. Use IPluginLocalisationService instead.
#pragma warning disable CS1591 //do not mark Obsolete because a previous customer-project regression test breaks
    public interface IResourceService
    {
        /// <summary>
        /// Return a language-specific string from a string resource file with the neccessarry resource key.
        /// </summary>
        /// <param name="resourceKey">Resource key.</param>
        /// <returns>Language-specific string resource value.</returns>
        string GetString(string resourceKey);
    }
#pragma warning restore CS1591
}
