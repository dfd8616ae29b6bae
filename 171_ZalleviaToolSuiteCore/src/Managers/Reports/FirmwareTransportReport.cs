/*
 * Builds the HTML body of a firmware transfer report for one device; HtmlReportBase wraps it in
 * its header and footer when ToString is called. Device details come from the helper's device and
 * from named parameters of its first connection string. The transfer result comes from the device
 * job's state and conclusion. The timestamp is passed in rather than read here, so the caller can
 * use the same instant for the report and for its file name.
 */
using System;
using System.Linq;
using System.Net;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    internal class FirmwareTransportReport : HtmlReportBase
    {
        private readonly FirmwareDownloadHelperBase _helper;
        private readonly IDeviceJob _deviceJob;
        /// <summary>
        /// Printed as the report date; the caller supplies it so it matches the timestamp in the
        /// saved file name.
        /// </summary>
        private readonly DateTime _datetimeNow;

        /// <summary>
        /// All three values are stored without checks, so a null helper or job only shows up when
        /// the report is rendered.
        /// </summary>
        public FirmwareTransportReport(string appVersion, FirmwareDownloadHelperBase helper, IDeviceJob deviceJob, DateTime datetimeNow) : base(appVersion)
        {
            _helper = helper;
            _deviceJob = deviceJob;
            _datetimeNow = datetimeNow;
        }

        /// <summary>
        /// Insert report content.
        /// </summary>
        protected override string InsertReportContent()
        {
            // The AppVersion parameter of the first connection string is shown as the previous
            // version. The device must have at least one connection string, or this indexer fails.
            var firmwareString = _helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "AppVersion").Value;

            // Two tables follow, one for device information and one for the transfer result. An
            // empty part number, serial number or product key shows the literal text unknown,
            // while the MAC is encoded as it is. The current version cell shows the helper's
            // Version only when the job state is Finished or PartlySuccessful. For any other state
            // it repeats the previous version. With previous A and target B, the cell reads B
            // after a finished job and A otherwise.
            return $@"</table>
<h2 align=""center"">{Resources.SuiteCore_FwReport_Title} - {WebUtility.HtmlEncode(_helper.Device.Name)}</h2>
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
    <td align=""left"">{WebUtility.HtmlEncode(_helper.Device.DeviceType)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Type}</td>
    <td align=""left"">{WebUtility.HtmlEncode(Convert.ToString(_helper.Device.Type))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PartNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(_helper.Device.PartNumber) ? "unknown" : WebUtility.HtmlEncode(_helper.Device.PartNumber))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_MAC}</td>
    <td align=""left"">{WebUtility.HtmlEncode(_helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "MAC").Value)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_SerialNumber}</td>
    <td align=""left"">{(string.IsNullOrEmpty(_helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "SerialNumber").Value) ? "unknown" : WebUtility.HtmlEncode(_helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "SerialNumber").Value))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_ProductKey}</td>
    <td align=""left"">{(string.IsNullOrEmpty(_helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "ProductKey").Value) ? "unknown" : WebUtility.HtmlEncode(_helper.Device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "ProductKey").Value))}</td>
  </tr>
</table>
<br/>
<table cellpadding=""2"" cellspacing=""2"" align=""center"" border=""2"" style=""font-family:arial"" width=""100%"">
  <tr>
    <th colspan=""2"" align=""center"" style=""background-color:{_backgroundColor};""><h3>{Resources.SuiteCore_FwReport_TransferProtocol}</h3></th>
  </tr>
  <tr>
    <td width=""200"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Firmware}</td>
    <td align=""left"">{WebUtility.HtmlEncode(Convert.ToString(_helper.Name))}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_State}</td>
    <td align=""left"">{_deviceJob.State}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_PreviousV}</td>
    <td align=""left"">{WebUtility.HtmlEncode(firmwareString)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_CurrentV}</td>
    <td align=""left"">{WebUtility.HtmlEncode((_deviceJob.State == DeviceJobStateType.Finished || _deviceJob.State == DeviceJobStateType.PartlySuccessful) ? _helper.Version : firmwareString)}</td>
  </tr>
  <tr>
    <td align=""left"" style=""background-color:{_backgroundColor};"">{Resources.SuiteCore_FwReport_Conclusion}</td>
    <td align=""left"">{_deviceJob.Conclusion}</td>
  </tr>
</table>";
        }
    }
}
