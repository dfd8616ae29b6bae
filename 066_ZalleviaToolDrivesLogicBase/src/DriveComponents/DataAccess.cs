// The file-backed store of one component list, the tree of compatible parts per motor and the image lists, which
// DriveComponentService opens as JSON files in the "{plugin}-Model" folder beside the tool.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.Modules.Model.DataAccess
{
    /// <summary>
    /// A list of records read from one JSON file of the store folder (an array of <typeparamref name="TImplementation"/>),
    /// handed out as <typeparamref name="TInterface"/>. The file is read on first use; a missing file gives an empty list.
    /// </summary>
    public class FileStore<TInterface, TImplementation> : ILocalStore<TInterface> where TImplementation : TInterface
    {
        private readonly string _filePath;
        private readonly JsonSerializerSettings _settings;
        private readonly object _lock = new object();
        private List<TInterface> _data;

        public FileStore(string fileName, string storePath, JsonSerializerSettings settings = null)
        {
            _filePath = Path.Combine(storePath ?? string.Empty, fileName);
            _settings = settings ?? new JsonSerializerSettings();
        }

        public void SetData(IEnumerable<TInterface> data)
        {
            lock (_lock)
            {
                _data = data?.ToList() ?? new List<TInterface>();
            }
        }

        public IQueryable<TInterface> Retrieve(Expression<Func<TInterface, bool>> filter = null)
        {
            var data = Load().AsQueryable();
            return filter == null ? data : data.Where(filter);
        }

        private List<TInterface> Load()
        {
            lock (_lock)
            {
                if (_data == null)
                {
                    _data = new List<TInterface>();
                    if (File.Exists(_filePath))
                    {
                        var records = JsonConvert.DeserializeObject<List<TImplementation>>(File.ReadAllText(_filePath), _settings);
                        if (records != null)
                        {
                            _data.AddRange(records.Select(r => (TInterface)r));
                        }
                    }
                }

                return _data;
            }
        }
    }

    /// <summary>One node of a compatibility tree (motor, then axis, then gear, then mounting kit ids).</summary>
    public class Node<T>
    {
        public T Element { get; set; }

        public List<Node<T>> Children { get; set; } = new List<Node<T>>();
    }
}

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    using Newtonsoft.Json;

    /// <summary>One image of an image list file: the image id and the image bytes (base64 in the file).</summary>
    public class JsonImages
    {
        public int Item1 { get; set; }

        public byte[] Item2 { get; set; }

        /// <summary>Reads an image list; an empty text gives null.</summary>
        public static JsonImages[] FromJson(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<JsonImages[]>(json);
        }
    }
}
