/*
 * Contract for a scanner that reports found devices, runs between Start and Stop, and sets a
 * device's IP by MAC.
 */
using System;

namespace Zallevia.Scan.Protocol.WAY
{
    internal interface IWhereAreYouWrapper
    {
        event EventHandler<ScannedDeviceEventArgs> DeviceScanned;

        void Clear();

        void Start(int scanTime);

        void Stop();

        void SetIP(string mac, string ipAddress, string netMask);
    }
}
