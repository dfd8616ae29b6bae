/*
 * Contract for a characteristic record: id, optional CACOS id, description and formula text.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    public interface ICharacteristic
    {
        int? CacosID { get; set; }

        string Description { get; set; }

        string Formula { get; set; }

        int Id { get; set; }
    }
}
