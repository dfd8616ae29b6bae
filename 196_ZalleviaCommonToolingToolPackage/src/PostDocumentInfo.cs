namespace Zallevia.Common.Tooling.ToolPackager
{
  /// <summary>
  /// Pairs the describing DocumentInfo with the raw bytes of the document it describes.
  /// </summary>
  public sealed class PostDocumentInfo
  {
    /// <summary>
    /// Documentinfo Object
    /// </summary>
    public DocumentInfo DocumentInfo { get; set; }

    /// <summary>
    /// Binary BLOB
    /// </summary>
    public byte[] Document { get; set; }
  }
}
