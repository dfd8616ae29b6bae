using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization
{
   /// <summary>
   /// Data that describes an EtherCAT startup parameter including its value and further properties that are required for an export of the parameter.
   /// Required to support the Codesys reference project
   /// </summary>
   [System.Serializable]
   [IgnoreType]
   public class EcStartupParameterData
   {
      /// <summary>
      /// Gets or sets the name of the parameter.
      /// </summary>
      /// <value>
      /// The name of the parameter.
      /// </value>
      public string Name { get; set; }

      /// <summary>
      /// Gets or sets the description of the parameter.
      /// </summary>
      /// <value>
      /// The description.
      /// </value>
      public string Description { get; set; }

      /// <summary>
      /// Gets or sets the comment of the parameter.
      /// </summary>
      /// <value>
      /// The comment of the parameter.
      /// </value>
      public string Comment { get; set; }
      /// <summary>
      /// Gets or sets the parameter's data type.
      /// </summary>
      /// <value>
      /// The parameter's data type.
      /// </value>
      public string DataType { get; set; }
      /// <summary>
      /// Gets or sets the object index.
      /// </summary>
      /// <value>
      /// The object index.
      /// </value>
      public uint Index { get; set; }
      /// <summary>
      /// Gets or sets the object subindex.
      /// </summary>
      /// <value>
      /// The object subindex.
      /// </value>
      public uint SubIndex { get; set; }
      /// <summary>
      /// Gets or sets the default value of the parameter.
      /// </summary>
      /// <value>
      /// The default value of the parameter.
      /// </value>
      public string DefaultValue { get; set; }
      /// <summary>
      /// Gets or sets the value of the parameter.
      /// </summary>
      /// <value>
      /// The value of the parameter.
      /// </value>
      public string Value { get; set; }
      /// <summary>
      /// Gets or sets the value of the parameter, if its value is of an enum type.
      /// </summary>
      /// <value>
      /// The value of the parameter.
      /// </value>
      public EnumerationValue? EnumValue { get; set; }
      /// <summary>
      /// Gets or sets the length of the parameter in bit.
      /// </summary>
      /// <value>
      /// The length of the parameter in bit.
      /// </value>
      public uint BitLength { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether the parameter's value itself is of type enum.
      /// </summary>
      /// <value>
      /// <c>true</c> if the parameter's value itself is of type enum; otherwise, <c>false</c>.
      /// </value>
      public bool IsEnumType { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether the parameter's value itself is of type array.
      /// </summary>
      /// <value>
      /// <c>true</c> if the parameter's value itself is of type array; otherwise, <c>false</c>.
      /// </value>
      public bool IsArray { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether the parameter shall be transfered via CompleteAccess.
      /// </summary>
      /// <value>
      /// <c>true</c> if the parameter shall be transfered via CompleteAccess; otherwise, <c>false</c>.
      /// </value>
      public bool HasCompleteAccess { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether an abort should be performed in case if an error.
      /// </summary>
      /// <value>
      ///   <c>true</c> if abort should be performed in case if an error occurs; otherwise, <c>false</c>.
      /// </value>
      public bool AbortIfError { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether jump to line should be performed in case if an error.
      /// </summary>
      /// <value>
      ///   <c>true</c> if jump to line should be performed in case if an error occurs; otherwise, <c>false</c>.
      /// </value>
      public bool JumpToLineIfError { get; set; }
      /// <summary>
      /// Gets or sets the line if an error occurred.
      /// </summary>
      /// <value>
      /// The line that should be jumped to when an error occurred.
      /// </value>
      public uint Line { get; set; }
      /// <summary>
      /// Gets or sets value that indicates in which transition a parameters should be executed.
      /// </summary>
      /// <value>
      /// The value that indicates the transition.
      /// </value>
      public string Transition { get; set; }
   }
}
