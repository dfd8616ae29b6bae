namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Represents the method that will handle variable events.
    /// </summary>
	public delegate void VarColEventHandler(object sender, VarColEventArgs e);
}
