/*
 * Wraps one programming-system instance, created at construction, and hands out Project objects
 * for a template or a file. The constructor throws ComException when no type is found. OpenProject
 * closes any open project before it opens another. Dispose closes the project and releases the COM
 * object. CreateProject copies the embedded template to a temp file and opens that file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using InteropCodesys;

namespace CodesysAccess.ComAccess
{
    class ComException : Exception
    {
        public ComException() : base("The CoDeSys COM component is not available on this system!") { }
    }

    class Codesys : ICodesys, IDisposable
    {

        #region Members

        #region Properties
        ICoDeSys2 codesysInstance;
        #endregion

        #endregion

        #region Constructor
        public Codesys()
        {
            // Instanciate CoDeSys using GUID only is more stable than using 
            // programId: Type.GetTypeFromProgID("CoDeSys provided by Zallevia.Application");
            // Where COM is missing (Mono) the programming system is the interop's own, in process.
            Type comCodesys = Type.GetType("Mono.Runtime") != null ? typeof(CoDeSysStandIn) : Type.GetTypeFromCLSID(new Guid("{D978C656-DBA5-494F-A5CD-7DDAF2C0E7E1}"));
            // On Mono an interop type is created in process; elsewhere the COM class is looked up
            // by CLSID, and a null type leads to ComException.
            if (comCodesys != null)
            {
                this.codesysInstance = (ICoDeSys2)Activator.CreateInstance(comCodesys);
            }
            else
            {
                throw new ComException();
            }
        }


        /// <summary>
        /// Dispose(false) only marks the object as disposed; closing the project and releasing it
        /// happen only through Dispose().
        /// </summary>
        ~Codesys()
        {
            Dispose(false);
        }
        #endregion

        #region IDisposable Members

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (codesysInstance != null)
                    {
                        if (codesysInstance.GetProject().GetValid())
                        {
                            codesysInstance.CloseProject();
                        }
                        // Release applies only to COM wrappers; other instances are just dropped.
                        if (Marshal.IsComObject(codesysInstance)) Marshal.FinalReleaseComObject(codesysInstance);
                        codesysInstance = null;
                    }
                }
                this.disposed = true;
            }
        }
        #endregion

        #region ICodesys

        public IProject CreateProject()
        {
            // GetTempFileName already creates an empty file, which OpenOrCreate then fills with
            // the template bytes.
            string tempFile = Path.GetTempFileName();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CodesysAccess.Template.pro"))
            {
                // write template to stream
                using (FileStream fileStream = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    byte[] buffer = new byte[4096];
                    int bufferCount;
                    while ((bufferCount = stream.Read(buffer, 0, 4096)) > 0)
                    {
                        fileStream.Write(buffer, 0, bufferCount);
                    }
                    fileStream.Close();
                }
            }

            return OpenProject(tempFile);
        }

        public IProject OpenProject(string projectPath)
        {
            try
            {
                // The instance holds one project at a time, so a valid one is closed first.
                if (codesysInstance.GetProject().GetValid())
                {
                    codesysInstance.CloseProject();
                }
                codesysInstance.OpenProject(projectPath);
                IProject2 project = (InteropCodesys.IProject2) codesysInstance.GetProject();
                return new Project(project);
            }
            catch (Exception)
            {
                // Any failure, including closing the previous project or the cast to IProject2,
                // surfaces as InvalidProjectException without the original exception.
                throw new Exceptions.InvalidProjectException();
            }
        }
        #endregion
    }
}
