/*
 * Common data about a downloadable file, covering path, release date, version, size, MD5,
 * languages and location. Release descriptions are fetched per language.
 */
using System;


namespace Zallevia.Scan
{
    public interface IFileInformationBase
    {
        string File { get; set; }

        DateTime ReleaseDate { get; }

        string Version { get; }

        string Size { get; }

        string MD5 { get; }

        string[] Languages { get; }

        FileLocation FileLocation { get; set; }

        string GetShortReleaseDescription(string language);
        string GetLongReleaseDescription(string language);

        /// <summary>
        /// Clone returns the base interface, so callers holding a derived type such as
        /// IFirmwareInformation must cast the copy back.
        /// </summary>
        IFileInformationBase Clone();
    }
}
