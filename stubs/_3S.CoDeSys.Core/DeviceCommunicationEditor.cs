// Stand-in for the communication settings page of the CODESYS device editor (_3S.CoDeSys.DeviceCommunicationEditor):
// the page shows the gateways and the devices found behind them; 297 reads the selected node and starts a scan through
// the page's members by name (reflection), so the node classes keep these names.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Online;

namespace _3S.CoDeSys.DeviceCommunicationEditor
{
    /// <summary>The communication settings page of a device editor.</summary>
    public interface IDeviceCommunicationEditor
    {
    }
}
