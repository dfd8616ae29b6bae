namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public partial class WaitDialog
    {
        /// <summary>Whether the message shown follows ShowMessage while the work runs (the dialog's refresh timer runs).</summary>
        public bool RefreshMessageEnabled
        {
            get { return timer1.Enabled; }
            set { timer1.Enabled = value; }
        }
    }
}
