/*
 * Pairs a command string with a CiCommunicationTypes value; ToString returns only Cmd, so string
 * conversions show the command.
 */
namespace Zallevia.Plugin.CPX_AP.Data
{
    public class CiCommunicationType
    {
        public CiCommunicationType(string cmd, CiCommunicationTypes type)
        {
            Cmd = cmd;
            Type = type;
        }

        public string Cmd { get; set; }

        public CiCommunicationTypes Type { get; set; }

        public override string ToString()
        {
            return Cmd;
        }
    }
}
