/*
 * Caches one parameter group definition per key and creates it on the first Get for that key.
 * "MostCommonTrace", "List" and "DebugListNavigation" are built here; any other key goes to the
 * subclass's CreateSpecific, with a generic definition as the fallback. Setting Messenger or
 * calling Dispose disposes and clears every cached definition, so later Get calls build new ones
 * with the current messenger. All cache access is locked on the dictionary.
 */
using System;
using System.Collections.Generic;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public abstract class ParameterGroupManager : IManager
    {
        /// <summary>
        /// Also serves as the lock object for every access to the cache.
        /// </summary>
        private readonly Dictionary<string, IParameterGroupDefinition> _buffer = new Dictionary<string, IParameterGroupDefinition>();

        protected readonly ILogic Logic;

        public ParameterGroupManager(ILogic logic)
        {
            Logic = logic;
        }

        private IMessenger _messenger;

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                lock (_buffer)
                {
                    // The cached definitions were registered with the old messenger; disposing
                    // them removes those registrations before the new messenger is stored.
                    CleanUpBuffer();
                    _messenger = value;
                }
            }
        }

        private void CleanUpBuffer()
        {
            // Called from the Messenger setter while the lock is already held; the Monitor lock is
            // re-entrant, so this does not block.
            lock (_buffer)
            {
                if (_buffer != null)
                {
                    foreach(var item in _buffer)
                    {
                        (item.Value as IDisposable)?.Dispose();
                    }
                    _buffer.Clear();
                }
            }
        }

        public IParameterGroupDefinition Get(string groupKey)
        {
            lock (_buffer)
            {
                // A null key returns null and creates nothing.
                if (groupKey != null)
                {
                    if (!_buffer.ContainsKey(groupKey))
                    {
                        // Create runs inside the lock, so two threads asking for the same key
                        // still get the same instance.
                        _buffer.Add(groupKey, Create(groupKey));
                    }
                    return _buffer[groupKey];
                }
                return null;
            }
        }

        public abstract ParameterGroupTreeFactory ParameterGroupTreeFactory { get; }

        private IParameterGroupDefinition Create(string groupKey)
        {
            switch (groupKey)
            {
                case "MostCommonTrace":
                    // The translated name passed here is not what GroupName returns, because that
                    // class takes its name from the definition's CategoryName.
                    return new MostCommonTraceParameterGroupDefinition(this.Messenger, this.Logic, Translation.ParameterGroupEnumToTitleCommonText);
                case "List":
                    // uint.MaxValue turns off the tool group filter, so this group lists all
                    // parameters.
                    return new ParameterGroupDefinition(this.Messenger, this.Logic, uint.MaxValue, groupKey , Translation.ParameterGroupEnumToTitleParameterListText);
                case "DebugListNavigation":
                    return new ParameterGroupDefinition(this.Messenger, this.Logic, uint.MaxValue, groupKey, $"DEBUG {Translation.ParameterGroupEnumToTitleParameterListText}");
                default:
                    // Subclasses may return null for keys they do not handle, which leads to the
                    // generic fallback below.
                    var createSpecific = this.CreateSpecific(groupKey);
                    if(createSpecific != null)
                    {
                        return createSpecific;
                    }
                    // With 0xFFFFFFFE the fallback keeps only parameters whose ToolGroupId equals
                    // that value.
                    return new ParameterGroupDefinition(this.Messenger, this.Logic, 0xFFFFFFFE, groupKey, Translation.ParameterGroupEnumToTitleUnkownTitleText);
            }
        }

        protected abstract IParameterGroupDefinition CreateSpecific(String groupKey);

        public void Initialise()
        {
        }

        public void Dispose()
        {
            CleanUpBuffer();
        }


        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }
    }
}
