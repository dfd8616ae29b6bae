/*
 * String constants with GUID-formatted identifiers for document categories, in two groups: device
 * documents and automation-suite items. Const values are copied into calling assemblies at compile
 * time, so changing one requires rebuilding those assemblies.
 */
namespace Zallevia.DeviceServices.View
{
  public static class KnownDocumentTypesType
  {
    public const string FIRMWARE = "d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1";
    public const string MANUALS = "9cf37aa7-4e30-4cdf-859f-ca62ac2fa8be";
    public const string DEVICE_DESCRIPTIONS = "d5d05c16-53ea-440e-ae79-a1559da147f0";
    public const string APPLICATION_NOTES = "7ee4ec98-d5dc-4d63-9cb1-b0e366687676";

    public const string AUTOMATIONSUITE_APPLICATION = "416377d5-0c2f-43ba-896e-8d394cc1221d";
    public const string AUTOMATIONSUITE_ENGINEERING_TOOLS = "318e1829-451f-403d-a409-3374649d061d";
    public const string AUTOMATIONSUITE_FUNCTION_TOOLS = "5939d6ac-23d5-421c-beea-3670f2866301";
  }
}
