// Stand-in for the COM interop assembly of the CODESYS V2.3 automation interface (InteropCodesys): the interfaces with
// the members CodesysAccess calls, and a plain in-process stand-in of the programming system behind them. Its
// projects are files holding the project's objects as XML (<project><object type="..." name="...">content</object>);
// it doesn't compile: Build only checks that the objects are there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace InteropCodesys
{
    /// <summary>The programming system: one open project at a time.</summary>
    public interface ICoDeSys2
    {
        /// <summary>The open project (an invalid one when none is open).</summary>
        IProject2 GetProject();
        void OpenProject(string projectPath);
        void CloseProject();
    }

    /// <summary>A project of the programming system with access to its objects: the objects of a type (folder) by index,
    /// and their contents.</summary>
    public interface IProject2
    {
        /// <summary>Whether the project is open (and, after Build, built without errors).</summary>
        bool GetValid();
        void Save();
        void SetPath(string projectPath);
        int GetObjectCount(string objectType);
        string GetObject(string objectType, int index);
        void CreateObject(string objectName, string objectType);
        string ReadObject(string objectName, string objectType);
        void WriteObject(string objectName, string objectType, string content);
        void Build();
    }

    /// <summary>The stand-in of the programming system.</summary>
    public class CoDeSysStandIn : ICoDeSys2
    {
        private ProjectStandIn project = new ProjectStandIn();

        public IProject2 GetProject()
        {
            return project;
        }

        public void OpenProject(string projectPath)
        {
            project = ProjectStandIn.Load(projectPath);
        }

        public void CloseProject()
        {
            project = new ProjectStandIn();
        }
    }

    /// <summary>A project file of the stand-in: its objects by type and name, in their order.</summary>
    public class ProjectStandIn : IProject2
    {
        private readonly List<XElement> objects = new List<XElement>();
        private string path;
        private bool valid;

        internal static ProjectStandIn Load(string projectPath)
        {
            ProjectStandIn p = new ProjectStandIn();
            p.objects.AddRange(XDocument.Load(projectPath).Root.Elements("object"));
            p.path = projectPath;
            p.valid = true;
            return p;
        }

        public bool GetValid()
        {
            return valid;
        }

        public void Save()
        {
            new XDocument(new XElement("project", objects)).Save(path);
        }

        public void SetPath(string projectPath)
        {
            path = projectPath;
        }

        public int GetObjectCount(string objectType)
        {
            return OfType(objectType).Count();
        }

        public string GetObject(string objectType, int index)
        {
            return (string)OfType(objectType).ElementAt(index).Attribute("name");
        }

        public void CreateObject(string objectName, string objectType)
        {
            if (Find(objectName, objectType) != null)
                throw new ArgumentException("The object exists: " + objectName);
            objects.Add(new XElement("object", new XAttribute("type", objectType), new XAttribute("name", objectName)));
        }

        public string ReadObject(string objectName, string objectType)
        {
            XElement o = Find(objectName, objectType);
            if (o == null)
                throw new ArgumentException("No such object: " + objectType + " " + objectName);
            return o.Value;
        }

        public void WriteObject(string objectName, string objectType, string content)
        {
            XElement o = Find(objectName, objectType);
            if (o == null)
                throw new ArgumentException("No such object: " + objectType + " " + objectName);
            o.Value = content;
        }

        /// <summary>Valid when the project is open and none of its objects is empty.</summary>
        public void Build()
        {
            valid = path != null && objects.All(o => o.Value.Length > 0);
        }

        private IEnumerable<XElement> OfType(string objectType)
        {
            return objects.Where(o => string.Equals((string)o.Attribute("type"), objectType, StringComparison.OrdinalIgnoreCase));
        }

        private XElement Find(string objectName, string objectType)
        {
            return OfType(objectType).FirstOrDefault(o => (string)o.Attribute("name") == objectName);
        }
    }
}
