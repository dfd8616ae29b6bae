using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolOptions.Contract.Dtos;
using Zallevia.ToolOptions.Contract.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.ToolOptionsHandler
{
    /// <summary>
    ///     Base class, which handles tool options changes and can be inherited by other logics, so that changes there can be
    ///     specifically handled.
    /// </summary>
    public abstract class ToolOptionsManager : IManager
    {
        private IHostServicesProvider _hostServicesProvider;


        public ToolOptionsManager(ILogic logic)
        {
            Logic = logic;
        }

        /// <summary>
        ///     Gets the logic 
        /// </summary>
        public ILogic Logic { get; }

        public  DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public  ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public  CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }
        public  IMessenger Messenger { get; set; }

        /// <summary>
        ///     Provides a possibility to access the ToolOptionService to enable/disable the debug mode.
        ///     Depending on the configuration of the tool, this might work only in the client process.
        /// </summary>
        public IHostServicesProvider HostServicesProvider
        {
            get => _hostServicesProvider;
            set
            {
                _hostServicesProvider = value;
                if (_hostServicesProvider != null)
                {
                    ToolOptionService = _hostServicesProvider.GetOtherHostService<IToolOptionService>();
                }
            }
        }

        /// <summary>
        ///     Sets or gets the tools option service, it is set during logic initialisation, if it is set the tool options are
        ///     subscribed and loaded.
        ///     <remarks>Service might not be available if HostServicesProvider is set to the server process.</remarks>
        /// </summary>
        public IToolOptionService ToolOptionService { get; set; }


        public void Initialise()
        {
            Load();
        }

        /// <summary>
        /// Subscribes to option changes and applies the current options once; returns early with a
        /// warning if logic or the option service is missing, leaving nothing subscribed.
        /// </summary>
        public void Load()
        {
            if (Logic == null)
            {
                Messenger?.Logger?.Warn($"{nameof(ToolOptionsManager)}: Logic is null");
                return;
            }

            //Tools, which an optional feature to specified space can load the ToolOptionsManager, this tools don't 
            //get the Tool options service.
            if (ToolOptionService == null)
            {
                Messenger?.Logger?.Warn($"{nameof(ToolOptionsManager)}: {nameof(ToolOptionService)} is null");
                return;
            }

            Messenger?.Logger?.Info($"{nameof(ToolOptionsManager)}: Tool options changed");
            // Subscribing before reading all options means a change arriving in between is still
            // delivered, though it may be applied twice.
            ToolOptionService.ToolOptionsChanged += ToolOptionServiceOnToolOptionsChanged;

            // ToDictionary throws if two options share a name under ordinal comparison.
            var option = ToolOptionService.GetAllOptions()
                                          .ToDictionary(t => t.Name, t => t.Value, StringComparer.Ordinal);

            if (option.Count > 0)
            {
                ApplyToolOptions(option);
            }
        }

        public void Dispose()
        {
            // Unsubscribes from whatever service is set now, so replacing ToolOptionService after
            // Load leaves the first subscription in place.
            if (ToolOptionService == null)
            {
                return;
            }

            ToolOptionService.ToolOptionsChanged -= ToolOptionServiceOnToolOptionsChanged;
        }

        public void SuspendEventing()
        {
            //Not implemented, because not needed here.
        }

        public void ResumeEventing()
        {
            //Not implemented, because not needed here.
        }

        private void ToolOptionServiceOnToolOptionsChanged(object sender, ToolOptionsChangedEventArgs e)
        {
            // Only the changed options are applied; options not in this event keep their current
            // effect on the logic.
            var changedToolOptions = e.ChangedToolOptions.ToDictionary(t => t.Name, t => t.Value, StringComparer.Ordinal);
            ApplyToolOptions(changedToolOptions);
            Messenger?.Logger?.Info($"{nameof(ToolOptionsManager)}: Tool options changed");
        }

        /// <summary>
        /// Option names are matched ignoring case here, although the dictionaries are built with
        /// ordinal keys; unknown names are only logged.
        /// </summary>
        private void ApplyToolOptions(Dictionary<string, object> option)
        {
            foreach (var opt in option)
            {
                Messenger?.Logger?.Info($"{nameof(ToolOptionsManager)}: Tool option: \"{opt.Key}\" set to {opt.Value}");
                if (string.Equals(opt.Key, "debug", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The cast throws if the option value is not a boolean, which stops the
                    // remaining options in this call from being applied.
                    bool debugModeState = (bool)opt.Value;
                    if (Logic != null)
                    {
                        Logic.IsDebugModeEnabled = debugModeState;
                    }
                }

                if (string.Equals(opt.Key, "developmentComponents", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (Logic != null)
                    {
                        Logic.IsDeveloperModeEnabledPlugin = (bool)opt.Value;
                    }
                }
            }
        }
    }
}
