namespace Zallevia.Drives.Configuration.Contract
{
	public interface IMountingKit : IDevice
	{
		IClutch Clutch { get; set; }

		string Family { get; set; }

		int Id { get; set; }

		string IdentCode { get; }

		int IdentificationId { get; }

		bool IsParallelMounted { get; }

		string PartNumber { get; set; }

		int? SalesStatus { get; set; }

		int? SapCacosId { get; set; }

		string TypeCode { get; set; }

		bool IsIntegrated { get; set; }

		bool Released { get; set; }

		int? CacosId { get; set; }

		int? MountingKitImageId { get; set; }

		IMountingKit Clone();
	}
}
