/*
 * Resolves a product identcode to a frozen WPF BitmapImage by matching it against regex patterns
 * from an ImageMapping.json file in the ProductImages folder beside the assembly. The mapping is
 * read on the first call and kept in a static dictionary, and the first matching key the
 * dictionary yields picks the file name. Loaded images are cached by file name with a five-minute
 * sliding expiration and a change monitor on the image file. When no pattern matches, the method
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductImages;

public static class ProductImageRepository
{
    private static readonly object _lockObject = new object();

    private static readonly MemoryCache _cache = new MemoryCache("ProductImageRepositoryCache", null);

    private static IDictionary<Regex, string> _pattern2FilenameDictionary;

    private static string ImageFolderName => "ProductImages";

    private static string MappingFile =>
        Path.Combine(new Uri(new Uri(typeof(ProductImageRepository).Assembly.CodeBase), ".").LocalPath,
            ImageFolderName, "ImageMapping.json");

    public static BitmapImage GetProductImageByIdentcode(string identcode)
    {
        if (identcode == null)
        {
            throw new ArgumentNullException("identcode");
        }

        // The mapping is loaded only once, so later edits to the JSON file take effect only after
        // a restart.
        if (_pattern2FilenameDictionary == null)
        {
            _pattern2FilenameDictionary = ReadImageMapping();
        }

        foreach (Regex key in _pattern2FilenameDictionary.Keys)
        {
            if (!key.IsMatch(identcode))
            {
                continue;
            }

            lock (_lockObject)
            {
                string fileName = _pattern2FilenameDictionary[key];
                // A cache miss or an evicted entry reloads the image. The lock keeps one thread at
                // a time checking and filling the cache.
                if (_cache[fileName] is not BitmapImage bitmapImage)
                {
                    Uri uri = new Uri(string.Format(CultureInfo.InvariantCulture, "{0}/{1}", ImageFolderName, fileName),
                        UriKind.Relative);
                    bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = uri;
                    // OnLoad reads the whole image during EndInit, so the file isn't held open
                    // afterwards.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();
                    // Freezing makes the bitmap immutable, which lets one cached instance be
                    // shared across threads.
                    bitmapImage.Freeze();
                    CacheItemPolicy cacheItemPolicy = new CacheItemPolicy();
                    cacheItemPolicy.SlidingExpiration = new TimeSpan(0, 5, 0);
                    // The watched path is resolved against the image folder beside the assembly.
                    FileInfo fileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(MappingFile), fileName));
                    // The monitor removes the entry when the image file changes, so the next call
                    // reloads it.
                    cacheItemPolicy.ChangeMonitors.Add(new HostFileChangeMonitor(new List<string> { fileInfo.FullName }));
                    _cache.Set(fileName, bitmapImage, cacheItemPolicy);
                }

                return bitmapImage;
            }
        }

        return null;
    }

    private static IDictionary<Regex, string> ReadImageMapping()
    {
        string json = null;
        Stream stream = null;
        try
        {
            stream = new FileStream(MappingFile, FileMode.Open, FileAccess.Read);
            using (StreamReader streamReader = new StreamReader(stream))
            {
                // The StreamReader now owns the stream and disposes it. The finally block disposes
                // the stream only if the reader's constructor threw.
                stream = null;
                json = streamReader.ReadToEnd();
            }
        }
        finally
        {
            stream?.Dispose();
        }

        // Expects an "ImageMapping" array of objects with "Pattern" and "Filename". A duplicate
        // pattern makes ToDictionary throw.
        IDictionary<string, string> patternDict = JObject.Parse(json)["ImageMapping"]
            .ToDictionary((JToken key) => key["Pattern"].ToString(),
                (JToken element) => element["Filename"].ToString());
        IDictionary<Regex, string> mapping = new Dictionary<Regex, string>();
        foreach (KeyValuePair<string, string> item in patternDict)
        {
            // Compiled patterns cost time when they are built but run faster when matched, which
            // happens on every lookup.
            mapping.Add(new Regex(item.Key, RegexOptions.Compiled | RegexOptions.CultureInvariant), item.Value);
        }

        return mapping;
    }
}
