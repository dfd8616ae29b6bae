using System;
using System.IO;
using System.Reflection;

namespace Zallevia.Common.ExtensionMethods

{
    public static class AssemblyExtensions
    
    {
        /// <summary>
        ///     Returns the "linker time" of a specific assembly.
        /// </summary>
        /// <param name="assembly">The current assembly (required).</param>
        /// <param name="target">
        ///     The target timezone in cases where the linker time should not be in the local timezone. Default value
        ///     is NULL, which means the local timezone is used.
        /// </param>
        /// <returns>
        ///     A <see cref="System.DateTime" /> structure conating the linker time in a specific timezone.
        /// </returns>
        public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
        
        {
            string filePath = assembly.Location;
            // Offset 60 in a PE file holds the 32-bit position of the PE header; the link
            // timestamp sits 8 bytes past it.
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            // The first 2048 bytes must cover the PE header, otherwise the reads below fail or
            // read past it.
            var buffer = new byte[2048];

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            int i = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            // Seconds since the Unix epoch, UTC; e.g. 86400 gives 2 January 1970 00:00 UTC.
            int secondsSince1970 = BitConverter.ToInt32(buffer, i + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var utcLinkTime = epoch.AddSeconds(secondsSince1970);
            // A null target falls back to the machine's local timezone.
            var localLinkTime = target ?? TimeZoneInfo.Local;
            return TimeZoneInfo.ConvertTimeFromUtc(utcLinkTime, localLinkTime);
        }
    }
}
