namespace Syritia.CommonRemoting
{
    public class CommonRemotingCommunicationSettings
    {
        /// <summary>
        /// All three timeouts start at zero; the meaning of zero is left to the channel that reads
        /// these settings.
        /// </summary>
        public CommonRemotingCommunicationSettings()
        {
            this.ConnectTimeout = 0;
            this.SendTimeout = 0;
            this.ReceiveTimeout = 0;
        }

        /// <summary>
        /// Gets or sets the ConnectTimeout
        /// </summary>
        public int ConnectTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SendTimeout
        /// </summary>
        public int SendTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ReceiveTimeout
        /// </summary>
        public int ReceiveTimeout
        {
            get;
            set;
        }

    }
}
