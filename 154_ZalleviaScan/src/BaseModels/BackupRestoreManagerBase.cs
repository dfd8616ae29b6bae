namespace Zallevia.Scan.BaseModels
{
    using Zallevia.EditorSDK;
    using Zallevia.Scan.Interfaces;
    using Zallevia.Scan.ModelView;
    using Zallevia.Scan.Services;
    using Zallevia.Sys.Persistance;


    /// <summary>
    /// Base class used to backup and restore terminal. 
    /// </summary>
    public class BackupRestoreManagerBase
    {
        #region Properties
        protected BackupRestoreModel Model { get; private set; }

        protected uint CommunicationTimeout { get; set; }

        protected string LastAction { get; set; }

        protected IBackupService Service { get; set; }

        protected IEditorServiceProvider ServiceProvider => Model.View.ServiceProvider;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public BackupRestoreManagerBase(string view)
        {
            // ServiceProvider reads Model.View, so Model must exist before any other member is
            // used.
            Model = new BackupRestoreModel(view);
        }


        #endregion Constructor


        #region Public methods
        /// <summary>
        /// Executes backup or restore.
        /// </summary>
        public virtual void Execute(
            Zallevia.Scan.ScanInformationVar scanInformationVar, 
            uint communicationTimeout)
        {
            // The device is stored first, because the backup service comes from the device type
            // attached to it.
            Model.ScanInformation = scanInformationVar;
            CommunicationTimeout = communicationTimeout;

            Service = Model.ScanInformation.DeviceTypeAttached.BackupService(scanInformationVar, ServiceProvider, communicationTimeout);

            // The default credentials from the service fill the model. They are used unless the
            // user changes them.
            Model.User = Service.DefaultUser;
            Model.Password = Service.DefaultPassword;
            // The backup directory comes from the persistent "BackupDirectory" setting.
            Model.Directory = Settings.Get("BackupDirectory").GetStringValue();
        } //Execute

        #endregion Public methods

        protected class BackupRestoreModel : ModelBase, IBackupRestoreModel
        {
            public BackupRestoreModel(string view) : base(view)
            {
            }

            #region Public methods

            /// <summary>
            /// Gets or sets the user.
            /// </summary>
            /// <value>
            /// The user.
            /// </value>
            public string User { get; set; }

            /// <summary>
            /// Gets or sets the password.
            /// </summary>
            /// <value>
            /// The password.
            /// </value>
            public string Password { get; set; }

            /// <summary>
            /// Gets or sets the name of the file. That File is the Backup.
            /// </summary>
            /// <value>
            /// The name of the file.
            /// </value>
            public string FileName { get; set; }

            /// <summary>
            /// A plain index with no range check here.
            /// </summary>
            public int Selection { get; set; }

            public string Directory { get; set; }

            public ScanInformationVar ScanInformation { get; set; }

            #endregion Public methods
        }
    }
}
