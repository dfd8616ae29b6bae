/*
 * Named binary storage: callers list, test, save from a buffer or a stream, load as an IBuffer,
 * and delete entries by name; instances are disposable.
 */
using System;
using System.IO;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    public interface IBlobStorage:IDisposable
    {
        string[]                GetNames();
        bool                    Contains(string name);
        void                    Save(string name, IBuffer buffer);
        void                    Save(string name, Stream stream);
        IBuffer                 Load(string name);
        void                    Delete(string name);
    }
}
