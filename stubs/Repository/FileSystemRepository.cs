// Stand-in for the "Repository.FileSystem" library: a store that keeps one JSON file per entity in a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Repository.FileSystem
{
    public class FileSystemOptions<T>
    {
        public string FolderPath { get; set; }
    }

    /// <summary>
    /// Keeps each entity as &lt;FolderPath&gt;/&lt;name&gt;/&lt;escaped key&gt;.json; writes go to disk at once.
    /// </summary>
    public class FileSystemRepository<T> : Repository<T> where T : class
    {
        private const string Extension = ".json";
        private static readonly object Sync = new object();

        private readonly Func<T, object> _keySelector;
        private readonly string _folder;

        public FileSystemRepository(string name, Func<T, object> keySelector, FileSystemOptions<T> options)
        {
            _keySelector = keySelector;
            _folder = Path.Combine(options.FolderPath ?? string.Empty, name);
        }

        private string GetPath(object key)
        {
            return Path.Combine(_folder, Uri.EscapeDataString(key.ToString()) + Extension);
        }

        public override IEnumerable<T> Items
        {
            get
            {
                lock (Sync)
                {
                    if (!Directory.Exists(_folder))
                    {
                        return new List<T>();
                    }
                    return Directory.GetFiles(_folder, "*" + Extension).OrderBy(f => f, StringComparer.Ordinal).Select(Read).ToList();
                }
            }
        }

        public override T Find(object key)
        {
            lock (Sync)
            {
                var path = GetPath(key);
                return File.Exists(path) ? Read(path) : null;
            }
        }

        public override void Insert(T entity)
        {
            lock (Sync)
            {
                Directory.CreateDirectory(_folder);
                File.WriteAllText(GetPath(_keySelector(entity)), JsonConvert.SerializeObject(entity), Encoding.UTF8);
            }
        }

        public override void Remove(T entity)
        {
            lock (Sync)
            {
                File.Delete(GetPath(_keySelector(entity)));
            }
        }

        public override void RemoveAll()
        {
            lock (Sync)
            {
                if (Directory.Exists(_folder))
                {
                    Directory.Delete(_folder, true);
                }
            }
        }

        private static T Read(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path, Encoding.UTF8));
        }
    }
}
