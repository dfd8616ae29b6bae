/*
 * Declares the remote operations a process manager exposes: shutting the process down, loading and
 * unloading shared libraries, driving a named component through creation, setup, start, stop and
 * teardown steps, setting environment variables, firing system events and answering info queries.
 * Libraries are identified by a libraryName string and components by a componentName string, both
 * of size 512, and the component calls other than CreateComponent take only that name.
 */
using Arp.Base.Rsc.Commons.Services;


namespace Arp.System.Acf.Services.Internal
{
	using Arp.System.Commons.Runtime;

    [RscService("")]
    public interface IProcessManagerService
    {
        [RscMethod(1)]
        void ShutdownProcess();

        /// <summary>
        /// The outcome comes back as a LoadLibraryResult whose ErrorCode keeps Success (1) apart
        /// from the default None (0).
        /// </summary>
        [RscMethod(2)]
        LoadLibraryResult LoadLibrary
        (
            [MaxStringSize(512)]string libraryName,
            [MaxStringSize(512)]string binaryPath,
            [MaxStringSize(64)] string mainEntryName,
            SharedLibraryMemoryLockOption sharedLibraryMemoryLockOption
        );

        [RscMethod(3)]
        void UnloadLibrary([MaxStringSize(512)]string libraryName);

        /// <summary>
        /// The new component's ComponentProperties are returned; the methods below take the same
        /// 512-size componentName.
        /// </summary>
        [RscMethod(4)]
        ComponentProperties CreateComponent
        (
            [MaxStringSize(512)] string componentType,
            [MaxStringSize(512)] string componentName,
            [MaxStringSize(512)]string libraryName
        );

        [RscMethod(5)]
        void DestroyComponent([MaxStringSize(512)] string componentName);

        /// <summary>
        /// Methods 6 to 17 each take only a componentName and return void, so their outcome cannot
        /// be reported through a return value.
        /// </summary>
        [RscMethod(6)]
        void InitializeComponent([MaxStringSize(512)] string componentName);

        [RscMethod(7)]
        void LoadComponentSettings
        (
            [MaxStringSize(512)] string componentName,
            [MaxStringSize(512)] string settingsPath
        );

        [RscMethod(8)]
        void SetupComponentSettings([MaxStringSize(512)] string componentName);

        [RscMethod(9)]
        void SubscribeComponentServices([MaxStringSize(512)] string componentName);

        [RscMethod(10)]
        void LoadComponentConfig([MaxStringSize(512)] string componentName);

        [RscMethod(11)]
        void SetupComponentConfig([MaxStringSize(512)] string componentName);

        [RscMethod(12)]
        void PublishComponentServices([MaxStringSize(512)] string componentName);

        [RscMethod(13)]
        void StartComponent([MaxStringSize(512)] string componentName);

        [RscMethod(14)]
        void StopComponent([MaxStringSize(512)] string componentName);

        [RscMethod(15)]
        void ResetComponentConfig([MaxStringSize(512)] string componentName);

        [RscMethod(16)]
        void DisposeComponent([MaxStringSize(512)] string componentName);

        [RscMethod(17)]
        void PowerDownComponent([MaxStringSize(512)] string componentName);

        /// <summary>
        /// Same signature as ISystemManagerService.SetEnvironmentVariable: a name of size 128 and
        /// an object value of size 512, with the bool result as the only outcome.
        /// </summary>
        [RscMethod(18)]
        bool SetEnvironmentVariable
        (
            [MaxStringSize(128)] string name,
            [MaxStringSize(512)] object value
        );

        /// <summary>
        /// SystemEvent keeps an event in its low byte and flags above it, so one value can carry
        /// SystemError together with an event such as Started.
        /// </summary>
        [RscMethod(19)]
        void FireSystemEvent(SystemEvent systemEvent);

        [RscMethod(20)]
        [return: MaxStringSize(512)]
        string GetLibraryInfoItem
        (
            [MaxStringSize(512)] string libraryName, 
            LibraryInfoKind kind
        );

        /// <summary>
        /// The returned string has size 512, the same as the componentName it is looked up by.
        /// </summary>
        [RscMethod(21)]
        [return: MaxStringSize(512)]
        string GetComponentInfoItem
        (
            [MaxStringSize(512)] string componentName,
            ComponentInfoKind kind
        );

        /// <summary>
        /// Returns an int, the same type as ProcessInfo.Id from
        /// ISystemManagerService.GetProcessesInfo.
        /// </summary>
        [RscMethod(22)]
        int GetProcessId();
    }
}
