/*
 * Holds one characteristic curve: a formula string, which Controller evaluates as an arithmetic
 * expression, plus its ids and a description.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Characteristic : ICharacteristic
    {
        public int Id { get; set; }
        public int? CacosID { get; set; }
        public string Formula { get; set; }
        public string Description { get; set; }
    }
}
