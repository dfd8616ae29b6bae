/*
 * Connection settings that add a binding name to the inherited timeouts; ToString returns that
 * name unchanged, so it is null until Binding is set.
 */
namespace Syritia.CommonRemoting
{
    public class BindingCommunicationSettings : CommonRemotingCommunicationSettings
    {
        public string Binding
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Binding;
        }
    }
}
