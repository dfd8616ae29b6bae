/*
 * Serializable parameter record: identifier, instance number and its value, stored as a string.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct ParameterData
   {
      public uint Id { get; set; }
      public int InstanceNumber { get; set; }
      public string Value { get; set; }
   }
}
