/*
 * Adds a settable URL string to the base file information.
 */
namespace Zallevia.Scan.Services.InternetUpdate
{
    public interface IFileInformation : IFileInformationBase
    {
        
        string Url  { get; set; }

    }
}
