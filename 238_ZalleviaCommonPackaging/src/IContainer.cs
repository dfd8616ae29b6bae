/*
 * Contract for a container: call Init before using sections, then save to a file or stream.
 * Dispose removes the working directory.
 */
using System;
using System.IO;

namespace Zallevia.Common.Packaging
{
  public interface IContainer<TType> : IDisposable
  {
    void Init();

    Data<TType> Data { get; }
    string TempPath { get; }

    DateTime Date { get; }
    string Session { get; set; }
    string User { get; set; }

    void AddSection(string name, TType type, string version, Func<string, string, bool> handler);
    void RemoveSection(string name);

    void Save(string path);
    MemoryStream Save();

    void Dispose();
  }
}
