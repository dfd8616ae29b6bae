/*
 * Event data carrying a cable-quality data item in a public, settable field.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events
{
    public class NewCableQualityDataEventArgs : EventArgs
    {
        public IModuleCableQualityData ModuleCableQualityData;
    }
}
