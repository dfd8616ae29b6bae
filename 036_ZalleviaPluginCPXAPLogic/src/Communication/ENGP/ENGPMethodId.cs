/*
 * Pairs a numeric ENGP method identifier with a readable name; both properties can still be
 * changed after construction.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP
{
    public class ENGPMethodId
    {
        public ENGPMethodId(uint id, string description)
        {
            this.ID = id;
            this.Description = description;
        }

        public uint ID { get; set; }

        public string Description { get; set; }
    }
}
