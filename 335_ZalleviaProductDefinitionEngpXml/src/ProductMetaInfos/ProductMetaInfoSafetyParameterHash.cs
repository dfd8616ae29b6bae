using System;
using System.Globalization;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos
{
  /// <summary>
  /// Product <see cref="IProductMetaInfo"/> that holds the <see cref="SafetyParameterHash"/> of a product.
  /// </summary>
  public class ProductMetaInfoSafetyParameterHash : IProductMetaInfo
  {
    /// <summary>
    /// The text is expected to start with a two-character prefix followed by hexadecimal digits,
    /// because only SafetyParameterHash parses it.
    /// </summary>
    public ProductMetaInfoSafetyParameterHash([NotNull] string safetyParameterHashText)
    {
      SafetyParameterHashText = safetyParameterHashText;
    }

    /// <summary>
    /// String that holds the <see cref="SafetyParameterHash"/> as a readable string.
    /// </summary>
    public string SafetyParameterHashText { get; }

    /// <summary>
    /// The <see cref="SafetyParameterHash"/> as a byte array. 
    /// </summary>
    public byte[] SafetyParameterHash => BitConverter.GetBytes(uint.Parse(SafetyParameterHashText.Substring(2), NumberStyles.HexNumber));

    /// <inheritdoc />
    public string Name => "Safety parameter hash";
    
    /// <inheritdoc />
    public string ValueText => SafetyParameterHashText;
  }
}
