namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Command arguments that carry the owner window, so a dialog opened by the command can be
    /// parented to it.
    /// </summary>
    public class DialogCommandEventArgs : Zallevia.EditorSDK.CommandEventArgs
    {
        private readonly System.Windows.Forms.IWin32Window m_Owner;

        public DialogCommandEventArgs(System.Windows.Forms.IWin32Window owner, object parameter)
            : base(parameter)
        {
            this.m_Owner = owner;
        }

        /// <summary>
        /// Gets the owner window.
        /// </summary>
        /// <value>The owner.</value>
        public System.Windows.Forms.IWin32Window Owner
        {
            get
            {
                return this.m_Owner;
            }
        }
    }
}
