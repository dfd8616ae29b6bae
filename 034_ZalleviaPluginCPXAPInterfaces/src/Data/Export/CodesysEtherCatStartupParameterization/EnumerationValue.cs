namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization
{
   /// <summary>
   /// Value representing each EtherCAT enumeration value.
   /// </summary>
   [System.Serializable]
   public struct EnumerationValue
   {
      /// <summary>
      /// Gets or sets the text.
      /// </summary>
      /// <value>
      /// The text.
      /// </value>
      public string Text { get; set; }

      /// <summary>
      /// Gets or sets the value.
      /// </summary>
      /// <value>
      /// The value.
      /// </value>
      public uint Value { get; set; }
   }
}
