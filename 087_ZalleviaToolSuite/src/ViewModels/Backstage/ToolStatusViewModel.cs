/*
 * Abstract base for repository views that show tool status. It holds the bindable
 * IsUpdateAllPossible and IsUpdatingAll flags for derived views. It fetches a tool version's
 * release date from the update manager and passes it, reformatted for the UI language, to a setter
 * supplied by the caller. It also installs from a local file after checking the number of running
 * suite instances and the disk space. The release-date lookup runs without being awaited, while
 * the install path blocks on its dialogs.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.UpdateManagement;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using log4net;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public abstract class ToolStatusViewModel : RepositoryViewModel
    {
        protected readonly SystemInstances _systemInstances;
        private bool _isUpdateAllPossible;
        private bool _isUpdatingAll;

        protected ToolStatusViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;
        }

        public bool IsUpdateAllPossible
        {
            get { return _isUpdateAllPossible; }

            set
            {
                if (value == _isUpdateAllPossible) return;
                _isUpdateAllPossible = value;
                OnPropertyChanged();
            }
        }

        public bool IsUpdatingAll
        {
            get { return _isUpdatingAll; }

            set
            {
                if (value == _isUpdatingAll) return;
                _isUpdatingAll = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns at once; setDate is called later, when the lookup finishes.
        /// </summary>
        protected void StartSetReleaseDate<T>(T properties, Guid toolGuid, string version, Action<T, string> setDate)
        {
            SetReleaseDateAsync(properties, toolGuid, version, setDate).ApplyExceptionHandler();
        }

        private async Task SetReleaseDateAsync<T>(T properties, Guid toolGuid, string version, Action<T, string> setDate)
        {
            try
            {
                // The tool GUID is sent in "D" form (hyphen-separated digits, no braces).
                string releaseDate = await _systemInstances.UpdateManager.GetReleasedateAsync(toolGuid.ToString("D"), version);
                // Quote characters become spaces and are trimmed off, so a quoted value loses its
                // surrounding quotes.
                releaseDate = releaseDate?.Replace('\"', ' ').Trim();

                // Null, and the minimum DateTime in M/d/yyyy form, both mean the service has no
                // date.
                if (releaseDate == null || releaseDate == "1/1/0001")
                {
                    releaseDate = Resources.Suite_DateNotAvailable;
                }

                if (releaseDate != Resources.Suite_DateNotAvailable)
                {
                    // Expects invariant month/day/year. A different format throws, and the catch
                    // then passes an empty string.
                    DateTime tmpRelease = DateTime.ParseExact(releaseDate, "M/d/yyyy", CultureInfo.InvariantCulture);
                    // German UI cultures get day.month.year; every other culture gets
                    // month/day/year.
                    releaseDate = tmpRelease.ToString(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? "dd.MM.yyyy" : "MM/dd/yyyy", CultureInfo.InvariantCulture);
                }

                setDate(properties, releaseDate);
            }
            catch
            {
                // Any failure, including one in setDate itself, ends with an empty string. If
                // setDate throws again, the exception reaches ApplyExceptionHandler.
                setDate(properties, string.Empty);
            }
        }

        /// <summary>
        /// Runs synchronously and blocks on each dialog. When CheckMultiInstances reports false, an
        /// error is shown and nothing is installed.
        /// </summary>
        protected void InstallFromFile(string title, string filter, string defaultExtension)
        {
            if (!_systemInstances.UpdateManager.CheckMultiInstances())
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Core.Properties.Resources.SuiteCore_InstallationProblem, DialogService.DialogIcon.Error, DialogService.DialogButtons.Ok).WaitEx();
                return;
            }

            var dialog = new DialogService.FileDialogViewModel
            {
                Title = title,
                Filter = filter,
                DefaultExt = defaultExtension,
                AddExtension = true
            };

            // Only Yes or Ok continues; any other dialog result does nothing.
            switch (_systemInstances.DialogService.ShowOpenFileDialogAsync(dialog).ResultEx())
            {
                case DialogService.DialogResult.Yes:
                case DialogService.DialogResult.Ok:
                    // Passes the file size in bytes; a non-blank result is the error text to show,
                    // and installation stops.
                    string errorMessage = _systemInstances.UpdateManager.CheckSpaceRequirements(new System.IO.FileInfo(dialog.FileName).Length);
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Core.Properties.Resources.SuiteCore_DiskSpaceRequirements, errorMessage), Core.Properties.Resources.SuiteCore_InstallationProblem, DialogService.DialogIcon.Error, DialogService.DialogButtons.Ok).ResultEx();
                        return;
                    }
                    // The install and the follow-up update run in order and only after both checks
                    // pass.
                    _systemInstances.UpdateManager.InstallFromFile(dialog.FileName);
                    _systemInstances.UpdateManager.InitiateAvailableUpdate(false);
                    break;
            }
        }
    }
}
