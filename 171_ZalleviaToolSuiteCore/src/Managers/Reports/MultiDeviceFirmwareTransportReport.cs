/*
 * Builds the HTML body of a firmware report that covers several devices; HtmlReportBase wraps it
 * into a full page. It opens with an optional heading prefix and then the overall state and
 * conclusion from the state handler. One device table and one transfer table follow for each entry
 * in the update information, in enumeration order. The same state handler also supplies each
 * device's state and conclusion. All entries share the single timestamp passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    internal class MultiDeviceFirmwareTransportReport : HtmlReportBase
    {
        /// <summary>
        /// Enumerated each time the content is rendered, so a lazily evaluated sequence runs again
        /// on every ToString call.
        /// </summary>
        private readonly IEnumerable<FirmwareUpdateDeviceInformation> _updateInfo;
        private readonly DateTime _datetimeNow;
        /// <summary>
        /// Must not be null, because it is called for the overall rows and for every device.
        /// </summary>
        private readonly IFirmwareStateHandler _stateHandler;
        private readonly string _headingPrefix;

        public MultiDeviceFirmwareTransportReport(IEnumerable<FirmwareUpdateDeviceInformation> updateInfo, DateTime datetimeNow, string appVersion,
            IFirmwareStateHandler stateHandler, string headingPrefix)
            : base(appVersion)
        {
            // A null sequence becomes an empty array, and the report then shows only the heading
            // and the overall conclusion.
            _updateInfo = updateInfo ?? new FirmwareUpdateDeviceInformation[0];
            _datetimeNow = datetimeNow;
            _stateHandler = stateHandler;
            _headingPrefix = headingPrefix;
        }

        protected override string InsertReportContent()
        {
            var reportBuilder = new StringBuilder();
            reportBuilder.Append($@"
<h1 align=""center"">{(!string.IsNullOrEmpty(_headingPrefix) ? WebUtility.HtmlEncode(_headingPrefix) + " " : null)}Firmware Update Report</h1>
</br>");

            // Overall state and conclusion come from the handler rather than from the entries, so
            // they appear even when the list is empty.
            reportBuilder.Append($@"<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">   
    <tr>
        <th colspan=""2"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_OverallConclusion}</h3></th>
    </tr>
    <tr>
        <td width=""200"" align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_State}</td>
        <td align=""left""><b>{_stateHandler.GetOverallState()}</b></td>
    </tr>    
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Conclusion}</td>
        <td align=""left""><b>{WebUtility.HtmlEncode(_stateHandler.GetOverallConclusion())}</b></td>
    </tr>
</table>
</br>");

            // Each entry produces its own heading and two tables, and its date row repeats the one
            // shared timestamp.
            foreach (var update in _updateInfo.Safe())
            {
                // An empty part number, address, MAC, serial number or product key shows the
                // localized unknown text, and an empty firmware file name shows a dash. The
                // current version falls back to the previous version when CurrentFirmwareVersion
                // is null or empty. An entry with previous A and no current value shows A in both
                // rows, while previous A and current B shows B.
                reportBuilder.Append($@"</br>
<h2 align=""center"">{Resources.SuiteCore_FwReport_Title} - {WebUtility.HtmlEncode(Convert.ToString(update.DeviceName))}</h2>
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
    <td align=""left"">{WebUtility.HtmlEncode(Convert.ToString(update.DeviceType))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Type}</td>
    <td align=""left"">{WebUtility.HtmlEncode(Convert.ToString(update.Type))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PartNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(update.PartNumber) ? Resources.SuiteCore_Unknown : WebUtility.HtmlEncode(update.PartNumber))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Address}</td>
    <td align=""left"">{(string.IsNullOrEmpty(update.Address) ? Resources.SuiteCore_Unknown : WebUtility.HtmlEncode(update.Address))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_MAC}</td>
    <td align=""left"">{(string.IsNullOrEmpty(update.Mac) ? Resources.SuiteCore_Unknown : WebUtility.HtmlEncode(update.Mac))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_SerialNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(update.SerialNumber) ? Resources.SuiteCore_Unknown : WebUtility.HtmlEncode(update.SerialNumber))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_ProductKey}</td>
    <td align=""left"">{(string.IsNullOrEmpty(update.ProductKey) ? Resources.SuiteCore_Unknown : WebUtility.HtmlEncode(update.ProductKey))}</td>
  </tr>
</table>
    <br/>
<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">
    <tr>
        <th colspan=""2"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_TransferProtocol}</h3></th>
    </tr>
    <tr>
        <td width=""200"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Firmware}</td>
        <td align=""left"">{(string.IsNullOrEmpty(update.FirmwareFilename) ? "-" : WebUtility.HtmlEncode(update.FirmwareFilename))}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_State}</td>
        <td align=""left"">{_stateHandler.GetState(update)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PreviousV}</td>
        <td align=""left"">{WebUtility.HtmlEncode(update.PreviousFirmwareVersion)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_CurrentV}</td>
        <td align=""left"">{WebUtility.HtmlEncode(string.IsNullOrEmpty(update.CurrentFirmwareVersion) ? update.PreviousFirmwareVersion : update.CurrentFirmwareVersion)}</td>
    </tr>
    <tr>
        <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Conclusion}</td>
        <td align=""left"">{WebUtility.HtmlEncode(Convert.ToString(_stateHandler.GetConclusion(update)))}</td>
    </tr>
</table>");
            }

            return reportBuilder.ToString();
        }
    }
}
