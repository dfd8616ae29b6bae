/*
 * Marks an interface with a service provider name, which defaults to an empty string and stays
 * settable afterwards. Unlike the other attributes here, this class is not sealed.
 */
using System;
using System.ComponentModel;

namespace Syritia.CommonRemoting
{
    [AttributeUsage(AttributeTargets.Interface)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RemotingServiceAttribute : Attribute
    {
        string serviceProviderName;

        public RemotingServiceAttribute(string serviceProviderName = "")
        {
            this.serviceProviderName = serviceProviderName;
        }

        public string ServiceProviderName
        {
            get
            {
                return serviceProviderName;
            }
            set
            {
                serviceProviderName = value;
            }
        }
    }
}
