using System;
using System.IO;
using Zallevia.MyProjects.Datastore.Repositories;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using NHibernate.Cfg;

namespace Zallevia.MyProjects.Datastore
{
   /// <summary>
   /// Provides unified access to all repositories of a datastore
   /// </summary>
   public sealed class Datastore : IDatastore
   {
      private readonly CriticalRegion _criticalRegion;

      /// <summary>
      /// Initializes a new instance of the Datastore class.
      /// </summary>
      /// <param name="config">The <see cref="Configuration" /> object that shall be used to load or save data.</param>
      /// <param name="documentBlobStorage">The document BLOB storage.</param>
      /// <param name="firmwareBlobStorage">The firmware BLOB storage.</param>
      public Datastore(Configuration config, IBlobStorage documentBlobStorage = null, IBlobStorage firmwareBlobStorage = null)
      {
         // The same fixed name is used by every instance, so all datastores share one region and
         // their repositories never run guarded work at the same time.
         _criticalRegion = new CriticalRegion("{7DD2B958-1761-485B-954D-C475B9620093}");

         // The session manager is a process-wide singleton, so only the configuration passed on
         // the first call takes effect; later configurations are ignored.
         var sessionManager = SessionManager.GetInstance(config);

         ProductInfoRepository = new ProductInfoRepository(sessionManager, _criticalRegion);
         DocumentRepository = new DocumentRepository(sessionManager, _criticalRegion, documentBlobStorage);
         FirmwareRepository = new FirmwareRepository(sessionManager, _criticalRegion, firmwareBlobStorage);
      }

      /// <summary>
      /// Gets the <see cref="IFirmwareRepository"/>.
      /// </summary>
      public IFirmwareRepository FirmwareRepository { get; }

      /// <summary>
      /// Gets the <see cref="IDocumentRepository"/>.
      /// </summary>
      public IDocumentRepository DocumentRepository { get; }

      /// <summary>
      /// Gets the <see cref="IProductInfoRepository"/>.
      /// </summary>
      public IProductInfoRepository ProductInfoRepository { get; }

      /// <summary>
      /// Releases all ressources.
      /// </summary>
      public void Dispose()
      {
         // Only the critical region is released; the repositories and the shared session factory
         // stay alive.
         _criticalRegion?.Dispose();
      }
   }

   /// <summary>
   /// Buffer copy helpers used by the datastore and its repositories.
   /// </summary>
   public static class ExtensionMethods
   {
      /// <summary>
      /// Copies the buffer content.
      /// </summary>
      /// <param name="source">The source buffer.</param>
      /// <param name="destination">The destination buffer.</param>
      public static void CopyTo(this IBuffer source, IBuffer destination)
      {
         using (var inputStream = source.Open())
         using (var outputStream = destination.Open())
         {
            inputStream.CopyTo(outputStream);
         }
      }

      /// <summary>
      /// Copies the buffer to a new instance of a buffer.
      /// </summary>
      /// <param name="source">The source buffer.</param>
      /// <param name="createDestinationBuffer">The method that creates the destination buffer from a stream.</param>
      public static IBuffer CopyTo(this IBuffer source, Func<Stream, IBuffer> createDestinationBuffer)
      {
         using (var inputStream = source.Open())
         {
            // The factory receives the open source stream, for example to size the new buffer,
            // before any bytes are read from it.
            var buffer = createDestinationBuffer(inputStream);

            using (var outputStream = buffer.Open())
            {
               // The copy continues from the current position, so a factory that reads from the
               // stream leaves only the rest to be copied.
               inputStream.CopyTo(outputStream);
            }

            // The name is set after the copy so the new buffer keeps the source name whatever the
            // factory assigned.
            buffer.Name = source.Name;

            return buffer;
         }
      }
   }
}
