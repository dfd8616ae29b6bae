/*
 * Turns the deserialized firmware description into a flat set of named string metadata entries,
 * which the reader attaches to the package it returns.
 */
using System;
using System.Globalization;
using System.Linq;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.IOLFW
{
    public class CompositeMetadata : Package.Adapter.Reader.CompositeMetadata
    {
        internal CompositeMetadata AddIolfwDataInformation(IOLinkFWData fwData)
        {
            // Builds and returns a fresh instance, leaving the instance the method is called on
            // unchanged.
            var metadata = new CompositeMetadata
            {
                Entries =
                {
                    { "Retries", new SingleMetadata(fwData.MetaInfo.fwActivationRetryCount.ToString()) },
                    { "VendorName", new SingleMetadata(fwData.MetaInfo.vendorName) },
                    { "VendorId", new SingleMetadata(fwData.MetaInfo.vendorId.ToString()) },
                    { "ReleaseDate", new SingleMetadata(fwData.DocumentInfo.releaseDate.ToString(CultureInfo.InvariantCulture))},
                    { "BlobFileName", new SingleMetadata(fwData.Blob.fileName)}
                }
            };
            // Hardware id patterns are joined with commas, so patterns "A" and "B" give "A,B".
            metadata.Entries.Add("HardwareIdKeys", new SingleMetadata(string.Join(",", fwData.MetaInfo.HardwareIdKeyCollection.Select(h => h.idPattern).ToArray())));
            metadata.Entries.Add("PasswordRequired", new SingleMetadata(fwData.MetaInfo.fwPasswordRequired.ToString()));
            // A missing message collection still adds the key, with an empty string as its value;
            // each message otherwise becomes language-description, such as "en-Update", and the
            // messages are comma-joined.
            metadata.Entries.Add("InfoMessages", new SingleMetadata(string.Join(",", fwData.MetaInfo.InfoMessageCollection?.Select(im => im.lang + "-" + im.description).ToArray() ?? Array.Empty<string>())));

            return metadata;
        }
    }
}
