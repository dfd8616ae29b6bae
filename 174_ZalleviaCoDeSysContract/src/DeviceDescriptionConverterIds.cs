using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// All Converter Guids.
    /// </summary>
    public static class DeviceDescriptionConverterIds
    {
        // general used by CDS to mount tfwin
        public static readonly Guid All = new Guid("c633f245-876f-45e8-aab4-3fbd994c08b8");

        // Iodd converter Guid
        public static readonly Guid Iodd = new Guid("c1b59733-a67f-4c84-99c7-4d22677e072b");

        // Gsd converter Guid
        public static readonly Guid Gsd = new Guid("bc118cc4-7273-4ba0-ad4c-07eb2b94f315");

        // Sercos3 converter Guid
        public static readonly Guid Sercos3 = new Guid("cdde0374-9efd-401e-93c8-f19443fb60ed");

        // Native converter Guid
        public static readonly Guid Native = new Guid("d0f8e825-cb17-4699-ac62-b6878fc5b404");

		// Eds converter Guid
		public static readonly Guid Eds = new Guid("1ce4a9c1-37d3-496c-9e80-cd99ad3807ee");

		// EtherCat converter Guid
		public static readonly Guid EtherCat = new Guid("3992c588-7bdb-4a7c-908d-f444808d8cd2");

		// Gsdml converter Guid
		public static readonly Guid Gsdml = new Guid("6066aef4-f19a-41ac-a249-721bdae32d40");
	}
}
