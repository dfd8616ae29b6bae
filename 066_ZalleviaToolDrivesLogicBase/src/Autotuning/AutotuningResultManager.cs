/*
 * Keeps the current autotuning result, hands it the CSV file handler created in the constructor
 * and gives its known channel types localised names and units. Each change is announced through
 * Messenger. Messenger must be set before Initialise, which passes it and the logic object to the
 * handler. Setting a new result or disposing the manager disposes the previous result first.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Autotuning;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.Autotuning
{
    public abstract class AutotuningResultManager : IAutotuningResultManager
    {
        private readonly ILogic _logic;
        private AutotuningDataCsvFileHandler _autotuningDataCsvFileHandler;
        /// <summary>
        /// One handler is created per manager and shared by every result set into it.
        /// </summary>
        public AutotuningResultManager(ILogic logic)
        {
            _logic = logic;
            _autotuningDataCsvFileHandler = new AutotuningDataCsvFileHandler();
        }

        public IMessenger Messenger { get; set; }
        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public IAutotuningResult AutotuningResult { get; private set; }

        /// <summary>
        /// Call once Messenger is assigned; before that the handler receives null.
        /// </summary>
        public void Initialise()
        {
            _autotuningDataCsvFileHandler.Initialise(Messenger, _logic);
        }

        public void SetAutotuningResult(IAutotuningResult autotuningResult)
        {
            // Passing null only disposes and clears the current result.
            AutotuningResult?.Dispose();
            AutotuningResult = null;

            if (autotuningResult != null)
            {
                autotuningResult.AutotuningDataCsvFileHandler = _autotuningDataCsvFileHandler;

                // Labels only the channels present at this moment; channels appended later by the
                // result's compute methods are not named here, and unlisted channel types keep
                // their existing name and unit.
                foreach (var channel in autotuningResult.Channels)
                {
                    if (channel.ChannelType == AutotuningChannelType.MagnitudeResponse)
                    {
                        channel.Name = Translation.AutotuningAbs;
                    }
                    else if (channel.ChannelType == AutotuningChannelType.Imag)
                    {
                        channel.Name = Translation.AutotuningImaginaryPart;
                    }
                    else if (channel.ChannelType == AutotuningChannelType.Real)
                    {
                        channel.Name = Translation.AutotuningRealPart;
                    }
                    else if (channel.ChannelType == AutotuningChannelType.Frequencies)
                    {
                        channel.Name = Translation.AutotuningFrequencies;
                        channel.Unit = "Hz";                        
                    }
                    else if (channel.ChannelType == AutotuningChannelType.FrequencyResponse)
                    {
                        channel.Name = Translation.AutotuningFrequencyResponseText;
                        channel.Unit = "dB";
                    }
                    else if (channel.ChannelType == AutotuningChannelType.PhaseResponse)
                    {
                        channel.Name = Translation.AutotuningPhaseResponseText;
                        channel.Unit = "°";
                    }
                }

                AutotuningResult = autotuningResult;
            }
            // Sent for null as well, so listeners also learn when the result is cleared; nothing
            // is sent while Messenger is unset.
            Messenger?.Send(MessageTypeDefines.AutotuningResultSet, new DataMessageArgs<IAutotuningResult>(autotuningResult, LoggingLevel.Verbose, "New autotuning result set"));
        }
        public void Dispose()
        {
            AutotuningResult?.Dispose();
            AutotuningResult = null;
        }
        public void SuspendEventing()
        {
        }
        public void ResumeEventing()
        {
        }
    }
}
