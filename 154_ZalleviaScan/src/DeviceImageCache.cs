/*
 * Loads images embedded as manifest resources and keeps one Image per assembly name and resource
 * name for the life of the process, so repeated requests get the same instance. The lookup, the
 * load and the insert all run under one lock on the shared dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace Zallevia.Scan
{
    public static class DeviceImageCache
    {
        private static readonly Dictionary<string, Image> ImageDict = new Dictionary<string, Image>();

        public static Image GetCachedDeviceImage(string resourceString, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(resourceString)) throw new ArgumentNullException("resourceString");
            if (assembly == null) throw new ArgumentNullException("assembly");

            // For example, assembly "Devices" and resource "a.png" give the key "Devices_a.png".
            string key = assembly.GetName().Name + "_" + resourceString;
            lock (ImageDict)
            {
                Image image;
                if (ImageDict.TryGetValue(key, out image))
                {
                    return image;
                }

                // Loading happens inside the lock, so callers for any key wait, and only one image
                // is created per key.
                var stream = assembly.GetManifestResourceStream(resourceString);

                if (stream == null)

                {
                    throw new NullReferenceException("Picture with resource stream '" + resourceString + "' could not be found in assembly " + assembly.FullName);
                }


                var newImage = Image.FromStream(stream);
                ImageDict.Add(key, newImage);
                return newImage;
            }
        }
    }
}
