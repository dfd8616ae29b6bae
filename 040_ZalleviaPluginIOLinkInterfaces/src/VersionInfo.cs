/*
 * Describes a version by string and release date, optionally with the IODD variants it supports;
 * two instances are equal when date, version string and variant sequence all match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.IoddHandling.Addresses;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    public class VersionInfo
    {
        public VersionInfo(DateTime releaseDate, string version)
        {
            ReleaseDate = releaseDate;
            Version = version;
            // Starting with an empty list gives Equals a variant sequence to compare.
            SupportedVariants = new List<IoddVariantAddress>();
        }

        public VersionInfo(DateTime releaseDate, string version, IList<IoddVariantAddress> supportedVariants)
        {
            ReleaseDate = releaseDate;
            Version = version;
            SupportedVariants = supportedVariants;
        }

        public DateTime ReleaseDate { get; }
        public string Version { get; }
        public IList<IoddVariantAddress> SupportedVariants { get; }

        public override string ToString()
        {
            // The date part uses ToShortDateString, so its format follows the current culture.
            return Version + " / " + ReleaseDate.ToShortDateString();
        }

        public override bool Equals(object obj)
        {
            var other = obj as VersionInfo;
            return (other != null) && Equals(other);
        }

        public override int GetHashCode()
        {
            // The variant list is left out of the hash so that records Equals treats as equal
            // always hash alike.
            return HashCode.Combine(ReleaseDate, Version);
        }

        private bool Equals(VersionInfo versionInfo)
        {
            // These two-argument calls go to the static object.Equals, so two null Version strings
            // count as equal.
            if (!Equals(ReleaseDate, versionInfo.ReleaseDate))
            {
                return false;
            }

            if (!Equals(Version, versionInfo.Version))
            {
                return false;
            }

            // SequenceEqual is order-sensitive: variants A, B against B, A make the instances
            // unequal even with identical date and version.
            return SupportedVariants.SequenceEqual(versionInfo.SupportedVariants);
        }
    }
}
