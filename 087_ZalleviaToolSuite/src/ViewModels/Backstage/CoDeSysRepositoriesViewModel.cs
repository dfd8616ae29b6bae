/*
 * Backstage page model that offers three buttons, one each for the CoDeSys library repository, the
 * device repository and the package manager. The constructor sets the localized captions, the
 * automation id and a 24x24 list icon, and builds one RelayCommand per button. Each command hands
 * its own fixed Guid and a localized "opening" message to ExecuteCoDeSysCommand in the base class.
 * All three share the base class's CanExecuteCoDeSysCommands, so they are enabled or disabled
 * together.
 */
using System;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using Zallevia.Theme.Infrastructure;
using System.Windows.Controls;
using Image = System.Windows.Controls.Image;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "I need to group fields")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "I need to group fields")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    public class CoDeSysRepositoriesViewModel : CoDeSysBackstageViewModel
    {
        /// <summary>
        /// Each Guid selects the command that ExecuteCoDeSysCommand runs, so every button must keep
        /// its own distinct value.
        /// </summary>
        private static readonly Guid LibraryRepositoryCommandGuid = new Guid("{c748310a-0784-46c2-8475-0439c495869b}");
        private static readonly Guid DeviceRepositoryCommandGuid = new Guid("{9790ad8b-5ecd-4840-8cce-be68aaf1d5e9}");
        private static readonly Guid PackageManagerCommandGuid = new Guid("{7d20f8e2-a557-47ff-abab-70d417887ac3}");
        private readonly BitmapSource _listIcon;

        public CoDeSysRepositoriesViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
            : base(systemInstances, backstageViewModel)
        {
            // The pack URI loads the PNG from the application's resources rather than from the
            // disk.
            _listIcon = new BitmapImage(new Uri(@"pack://application:,,,/" + "Resources/Images/" + "codesys_24x24x.png"));

            LibraryRepositoryCaption = Resources.Suite_LibraryRepository;
            DeviceRepositoryCaption = Resources.Suite_CoDeSysDeviceRepository;
            PackageManagerCaption = Resources.Suite_CodesysPackageManager;

            this.LibraryRepositoryCommand = new RelayCommand(ExecuteLibraryRepositoryCommand, CanExecuteCoDeSysCommands);
            this.DeviceRepositoryCommand = new RelayCommand(ExecuteDeviceRepositoryCommand, CanExecuteCoDeSysCommands);
            this.PackageManagerCommand = new RelayCommand(ExecutePackageManagerCommand, CanExecuteCoDeSysCommands);

            AutomationId = BackstageAutomationIds.RepositoriesCodesysId;
            // A margin of -3 on every side lets the image extend 3 units past its slot on each
            // edge.
            Icon = new Image
            {
                Source = _listIcon,
                Margin = new System.Windows.Thickness(-3, -3, -3, -3)
            };
        }

        public ICommand LibraryRepositoryCommand { get; }

        public ICommand DeviceRepositoryCommand { get; }

        public ICommand PackageManagerCommand { get; }

        public string LibraryRepositoryCaption { get; private set; }

        public string DeviceRepositoryCaption { get; private set; }

        public string PackageManagerCaption { get; }

        private void ExecuteLibraryRepositoryCommand(object obj)
        {
            // The localized text goes to the base class with the Guid, and the third argument is
            // left null.
            this.ExecuteCoDeSysCommand(LibraryRepositoryCommandGuid, Resources.Suite_CoDeSysOpeningLibraryRepository, null);
        }

        private void ExecuteDeviceRepositoryCommand(object obj)
        {
            this.ExecuteCoDeSysCommand(DeviceRepositoryCommandGuid, Resources.Suite_CoDeSysOpeningDeviceRepository, null);
        }

        private void ExecutePackageManagerCommand(object obj)
        {
            this.ExecuteCoDeSysCommand(PackageManagerCommandGuid, Resources.Suite_CoDeSysOpeningPackageManager, null);
        }
    }
}
