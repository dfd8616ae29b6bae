/*
 * Enumerations naming the communication methods and interface types; the communication values are
 * fixed explicitly at 0 and 1.
 */
namespace Zallevia.Plugin.CPX_AP.Data
{
    public enum CiCommunicationTypes
    {
        UDP = 0,
        ENGP = 1
    }

    public enum CiType
    {
        PROFINET, 
        EthernetIP,
        EtherCAT,
        CPXClassic,
    }
}
