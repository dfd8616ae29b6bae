/*
 * Turns a list of value names into page change tracking by passing each query to a shared
 * ParameterChangeObserver. The constructor registers one ParameterChangeAdapter per name with that
 * observer. The flag checks and updates then address the observer by those same names.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// Change adapter for a single page that contains global variables.
	/// </summary>
	public class PageParameterChangeAdapter : PageDataChangeAdapter
	{
        private ParameterChangeObserver parameterChangeObserver;
        private string[] valueStrings;

		/// <summary>
		/// With no names, the page never reports a change and setting or resetting the flag does
		/// nothing.
		/// </summary>
		public PageParameterChangeAdapter (Type pageType, ParameterChangeObserver parameterChangeObserver, params string[] valueStrings) : base(pageType)
		{
            this.parameterChangeObserver = parameterChangeObserver;
            this.valueStrings = valueStrings;
            foreach (string valueString in valueStrings)
            {
                // InitSP is not overridden here, so setting this page's service provider passes
                // nothing to the observer or to these adapters.
                parameterChangeObserver.AddChangeAdapter(new ParameterChangeAdapter(valueString));
            }
		}

        /// <summary>
        /// Indicates whether the plugins gui data has changed since last update
        /// </summary>
        public override bool DataChanged
        {
            get
            {
                foreach (string valueString in valueStrings)
                {
                    // Stops at the first name the observer reports as changed.
                    if (parameterChangeObserver.IsDataChanged(valueString))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override void SetDataChanged()
        {
            // Marks every listed name, not only the ones that actually changed.
            foreach (string valueString in valueStrings)
            {
                parameterChangeObserver.SetDataChanged(valueString);
            }
        }

        public override void ResetDataChanged()
        {
            foreach (string valueString in valueStrings)
            {
                parameterChangeObserver.ResetDataChanged(valueString);
            }
        }
	}
}
