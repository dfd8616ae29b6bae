using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Properties;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    /// <summary>
    /// Generates reports about topology firmware transports in HTML format.
    /// </summary>
    /// <seealso cref="Zallevia.ToolSuite.Core.Managers.Reports.HtmlReportBase" />
    internal class TopologyFirmwareTransportReport: HtmlReportBase
    {
        /// <summary>
        /// Defines information about firmware updates.
        /// </summary>
        private readonly IEnumerable<FirmwareUpdateDeviceInformation> _updateInfo;

        /// <summary>
        /// The day time now.
        /// </summary>
        private readonly DateTime _datetimeNow;

        /// <summary>
        /// The state handler for a topology firmware report.
        /// </summary>
        private readonly ITopologyFirmwareStateHandler _stateHandler; 
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TopologyFirmwareTransportReport" /> class.
        /// </summary>
        /// <param name="updateInfo">Information about the update process.</param>
        /// <param name="datetimeNow">The day time now.</param>
        /// <param name="appVersion">The application version.</param>
        /// <param name="stateHandler">The state handler for a topology firmware report.</param>
        public TopologyFirmwareTransportReport(IEnumerable<FirmwareUpdateDeviceInformation> updateInfo, DateTime datetimeNow, string appVersion, ITopologyFirmwareStateHandler stateHandler) : base(appVersion)
        {
            // A null list is replaced by an empty array, so only the overall table is written.
            _updateInfo = updateInfo ?? new FirmwareUpdateDeviceInformation[]{};
            _datetimeNow = datetimeNow;
            // The handler is not null-checked; a null value fails with NullReferenceException
            // inside InsertReportContent.
            _stateHandler = stateHandler;
        }
        #endregion

        #region HtmlReportBase Members

        /// <summary>
        /// Inserts the main content of the topology firmware update report.
        /// The main content contains at first an overall table which
        /// only contains the overall state and conclusion. Each information entry is represented by an unique
        /// report with a table containing the device details and a table containing the firmware update information and the conclusion.
        /// </summary>
        /// <returns>An HTML formated string containing the topology firmware update report.</returns>
        protected override string InsertReportContent()
        {
            // Text taken from device data and conclusions is passed through Encode, but resource
            // strings and state texts are inserted as they are and must already be valid HTML.
            var tableContent = new StringBuilder(@"
<h1 align=""center"">Topology Firmware Update Report</h1>
</br>");
            // The overall table comes first and is written even when there are no devices, so an
            // empty report still shows Finished unless an overall conclusion was given.
            tableContent.Append($@"<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">   
    <tr>
        <th colspan=""2"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_OverallConclusion}</h3></th>
    </tr>
    <tr>
        <td width=""200"" align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_State}</td>
        <td align=""left""><b>{_stateHandler.GetOverallState()}</b></td>
    </tr>    
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Conclusion}</td>
        <td align=""left""><b>{Encode(_stateHandler.GetOverallConclusion())}</b></td>
    </tr>
</table>
</br>");

            // Generate report for each device
            foreach(var fwUpdate in _updateInfo.Safe())
            {
                // Every device section shows the same timestamp, the one passed to the
                // constructor, not the time of each update. Empty part number, address, MAC,
                // serial number and product key show the Unknown text, and an empty firmware file
                // name shows "-".
                tableContent.Append($@"</br>
<h2 align=""center"">{Resources.SuiteCore_FwReport_Title} - {Encode(fwUpdate.DeviceName)}</h2>
<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">
  <tr>
    <th colspan=""3"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_DeviceInfo}</h3></th>
  </tr>
  <tr>
    <td width=""200"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Date}</td>
    <td align=""left"">{_datetimeNow:yyyy-MM-dd HH:mm:ss}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_DeviceType}</td>
    <td align=""left"">{Encode(fwUpdate.DeviceType)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Type}</td>
    <td align=""left"">{Encode(fwUpdate.Type)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PartNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(fwUpdate.PartNumber)? Resources.SuiteCore_FwReport_Unknown : Encode(fwUpdate.PartNumber))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Address}</td>
    <td align=""left"">{ (string.IsNullOrEmpty(fwUpdate.Address) ? Resources.SuiteCore_FwReport_Unknown : Encode(fwUpdate.Address))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_MAC}</td>
    <td align=""left"">{(string.IsNullOrEmpty(fwUpdate.Mac)? Resources.SuiteCore_FwReport_Unknown : Encode(fwUpdate.Mac))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_SerialNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(fwUpdate.SerialNumber) ? Resources.SuiteCore_FwReport_Unknown : Encode(fwUpdate.SerialNumber))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_ProductKey}</td>
    <td align=""left"">{(string.IsNullOrEmpty(fwUpdate.ProductKey) ? Resources.SuiteCore_FwReport_Unknown : Encode(fwUpdate.ProductKey))}</td>
  </tr>
</table>
    <br/>
<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">
    <tr>
        <th colspan=""2"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_TransferProtocol}</h3></th>
    </tr>
    <tr>
        <td width=""200"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Firmware}</td>
        <td align=""left"">{(string.IsNullOrEmpty(fwUpdate.FirmwareFilename)? "-": Encode(fwUpdate.FirmwareFilename))}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_State}</td>
        <td align=""left"">{_stateHandler.GetState(fwUpdate)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PreviousV}</td>
        <td align=""left"">{Encode(fwUpdate.PreviousFirmwareVersion)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_CurrentV}</td>
        <td align=""left"">{Encode(string.IsNullOrEmpty(fwUpdate.CurrentFirmwareVersion) ? fwUpdate.PreviousFirmwareVersion : fwUpdate.CurrentFirmwareVersion)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Conclusion}</td>
        <td align=""left"">{Encode(_stateHandler.GetConclusion(fwUpdate))}</td>
    </tr>
</table>");
            }

            // An empty update list gives only the heading and the overall table.
            return tableContent.ToString();
        }
        #endregion

        /// <summary>
        /// Converts a value to HTML-encoded text for the report.
        /// </summary>
        /// <param name="value">The value to write into the report.</param>
        /// <returns>The HTML-encoded text of the value.</returns>
        private static string Encode(object value)
        {
            // A null value gives null, and interpolation writes nothing for null, so an empty cell
            // appears. The encoding keeps characters such as < and & in device data from being
            // read as markup.
            return WebUtility.HtmlEncode(value?.ToString());
        }
    }
}
