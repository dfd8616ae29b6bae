/*
 * Online device connection states numbered from 0, so Undefined is the default; RedundancyPassive,
 * Warning, Error and NoLicence each have a Diagnosis variant.
 */
namespace Zallevia.CoDeSys.Contract
{
    public enum CdsOnlineDeviceConnectionState
    {
        Undefined,

        Ok,

        Unknown,

        Connecting,

        Diagnosis,

        RedundancyPassive,

        RedundancyPassiveDiagnosis,

        Warning,

        WarningDiagnosis,

        Error,

        ErrorDiagnosis,

        NoLicence,

        NoLicenceDiagnosis
    }
}
