/*
 * Pairs a file definition with an integer web file id. The @ prefix lets the parameter be named
 * file.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class WebFile
{
    public WebFile(FileDefinition @file, int webFileId)
    {
        this.WebFileId = webFileId;
        this.File = @file;
    }

    public int WebFileId { get; }

    public FileDefinition File { get; }
}
