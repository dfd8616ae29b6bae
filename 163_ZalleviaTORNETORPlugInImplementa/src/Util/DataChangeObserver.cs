/*
 * Attaches one handler to the value-changed events of five data groups and records the full name
 * of each variable that changes, once per name, until ResetDataChanged clears the list. Every
 * event also clears the project identifier. Callers read IsDataChanged and
 * IsOnlyRecordTableChanged and then reset. The subscriptions keep the observer reachable from the
 * variables, so only an explicit Dispose detaches it.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class DataChangeObserver : IDisposable
    {
        public DataChangeObserver(IEditorServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;

            // Subscribing in the constructor starts recording at once. These five groups must
            // match the five removals in Dispose.
            Params.CmmoBase.Data.ApplicationData.GetVar().ValueChanged += Data_ValueChanged;
            Params.CmmoBase.Data.Axis.GetVar().ValueChanged += Data_ValueChanged;
            Params.CmmoBase.Data.Configuration.GetVar().ValueChanged += Data_ValueChanged;
            Params.CmmoBase.Data.Controller.GetVar().ValueChanged += Data_ValueChanged;
            Params.CmmoBase.Data.Identification.GetVar().ValueChanged += Data_ValueChanged;
        }

        ~DataChangeObserver()
        {
            Dispose(false);
        }

        private ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)_serviceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Flag if a variable has been changed since the last update.
        /// </summary>
        public Boolean IsDataChanged
        {
            get { return _changedVariables.Count > 0; }
        }

        /// <summary>
        /// Is only the record table changed or are other variables also modified
        /// </summary>
        public Boolean IsOnlyRecordTableChanged
        {
            get
            {
                // The match is a case-sensitive substring test, so any full name containing
                // RecordTable counts. An empty list returns true, so this result means something
                // only when IsDataChanged is also true.
                foreach (var var in _changedVariables)
                {
                    if (!var.Contains("RecordTable"))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Resets the information that a variable has changed.
        /// </summary>
        public void ResetDataChanged()
        {
            _changedVariables.Clear();
        }

        private void Data_ValueChanged(object sender, EventArgs e)
        {
            // Events without VariableChangedEventArgs are not recorded, but they still clear the
            // project identifier below.
            var vce = e as VariableChangedEventArgs;
            if (vce != null)
            {
                // Skipping names already present keeps the list to distinct names, at the cost of
                // a linear Contains scan on each event.
                if (!_changedVariables.Contains(vce.Variable.FullName))
                {
                    _changedVariables.Add(vce.Variable.FullName);
                }
            }

            // Reset Project Identifier
            Params.CmmoBase.Data.ProjectIdentifier.Value = string.Empty;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each removal must name the same group and handler as the constructor did, or
                // that subscription stays attached.
                Params.CmmoBase.Data.ApplicationData.GetVar().ValueChanged -= Data_ValueChanged;
                Params.CmmoBase.Data.Axis.GetVar().ValueChanged -= Data_ValueChanged;
                Params.CmmoBase.Data.Configuration.GetVar().ValueChanged -= Data_ValueChanged;
                Params.CmmoBase.Data.Controller.GetVar().ValueChanged -= Data_ValueChanged;
                Params.CmmoBase.Data.Identification.GetVar().ValueChanged -= Data_ValueChanged;
            }
        }

        private readonly IEditorServiceProvider _serviceProvider;

        private readonly List<String> _changedVariables = new List<string>();
    }
}
