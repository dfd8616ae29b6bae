/*
 * Progress report that pairs a localized title with a percentage; the percentage range is not
 * checked here.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    public struct DeviceProgress
    {
        public LocalizedString Title { get; set; }
        public int Percentage { get; set; }
    }
}
