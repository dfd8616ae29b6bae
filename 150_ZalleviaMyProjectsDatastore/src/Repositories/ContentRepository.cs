using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using log4net;
using NHibernate;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.MyProjects.Datastore.Repositories
{
   /// <summary>
   /// Base class for content repositories.
   /// </summary>
   /// <typeparam name="TEntity">The content entity type.</typeparam>
   public abstract class ContentRepository<TEntity> : RepositoryBase<TEntity> where TEntity : ContentEntity
   {
      private static readonly ILog Log = LogManager.GetLogger("ContentRepository");

      /// <summary>
      /// Gets the SQLite blob.
      /// </summary>
      /// <param name="id">The Id of the entity.</param>
      /// <param name="session">The session.</param>
      /// <param name="cmd">The SQL command</param>
      /// <param name="reader">The reader</param>
      /// <returns>The reader and command must be disposed by the caller</returns>
      protected abstract SQLiteBlob GetSQLiteBlob(string id, ISession session, out SQLiteCommand cmd, out SQLiteDataReader reader);

      /// <summary>
      /// Sets an empty content blob.
      /// </summary>
      /// <param name="id">The Id of the entity.</param>
      /// <param name="session">The session.</param>
      /// <param name="length">The number of 0 bytes to be filled into the BLOB.</param>
      protected abstract void SetEmptyContent(string id, ISession session, long length);

      /// <summary>
      /// Sets a null pointer into the content blob.
      /// </summary>
      /// <param name="id">The Id of the entity.</param>
      /// <param name="session">The session.</param>
      protected abstract void SetNullContent(string id, ISession session);

      /// <summary>
      /// Initializes a new instance of the ContentRepository class.
      /// </summary>
      /// <param name="sessionManager">The session manager.</param>
      protected ContentRepository(ISessionManager sessionManager, ICriticalRegion criticalRegion, IBlobStorage blobStorage = null) : base(sessionManager, criticalRegion)
      {
         BlobStorage = blobStorage;

         // Runs on every construction, so creating a repository scans the whole BLOB storage and
         // opens a session.
         DeleteUnnecessaryBlobs();
      }

      /// <summary>
      /// Gets the BLOB storage that stores the content of content entities.
      /// </summary>
      public IBlobStorage BlobStorage { get; }

      /// <summary>
      /// Gets the content of the BLOB with the specified Id.
      /// </summary>
      /// <param name="id">The Id of the entity.</param>
      /// <returns>The BLOB</returns>
      protected IBuffer GetContent(string id)
      {
         // The session is opened inside the shared region so reads never overlap with writes from
         // other repositories.
         return CriticalRegion.Invoke((enterState) =>
         {
            using (var session = SessionFactory.OpenSession())
            {
               return GetContent(id, session);
            }
         });
      }

       /// <summary>
      /// Gets the content of the BLOB with the specified Id.
      /// </summary>
      /// <param name="id">The Id of the entity.</param>
      /// <param name="session">The session</param>
      /// <returns>The BLOB</returns>
      protected IBuffer GetContent(string id, ISession session)
      {
         var entity = GetById(id, session);
         if (entity == null) return null;

         SQLiteCommand cmd = null;
         SQLiteDataReader reader = null;
         SQLiteBlob blob = null;

         try
         {
            blob = GetSQLiteBlob(id, session, out cmd, out reader);
            // A missing BLOB counts as length 0.
            var length = blob?.GetCount() ?? 0;

            if (BlobStorage != null)
            {
               // Content still held in the database is moved to the BLOB storage on first read and
               // the database column is cleared, so later reads come only from storage.
               if (length > 0)
               {
                  using (var stream = new SQLiteBlobStream(blob))
                  {
                     BlobStorage.Save(id, stream);
                  }
                  SetNullContent(id, session);
               }

               // Zero-length content that was never saved yields null, not an empty buffer.
               if (!BlobStorage.Contains(id)) return null;

               var destination = BlobStorage.Load(id);
               destination.Name = entity.Filename;

               return destination;
            }
            else if (length > 0)
            {
               using (var stream = new SQLiteBlobStream(blob))
               {
                  // Content up to 20,000,000 bytes is kept in memory; anything larger goes to a
                  // temporary file.
                  var destination = length <= 20000000 ? (IBuffer)new SegmentedMemoryBuffer() : new TempFileBuffer();
                  using (var outputStream = destination.Open())
                  {
                     stream.CopyTo(outputStream);
                     outputStream.Flush();
                  }
                  return destination;
               }
            }

            // Empty or missing content without a BLOB storage also yields null.
            return null;
         }
         finally
         {
            // Disposal order is blob, then reader, then command, since the blob reads through the
            // reader.
            blob?.Dispose();
            reader?.Dispose();
            cmd?.Dispose();
         }
      }

      /// <summary>
      /// Stores the content of the source buffer to the container entity.
      /// </summary>
      protected void SetContent(ISession session, string id, IBuffer sourceBuffer)
      {
         // A null buffer leaves the stored content unchanged rather than clearing it.
         if (sourceBuffer == null) return;

         SQLiteCommand cmd = null;
         SQLiteDataReader reader = null;
         SQLiteBlob blob = null;

         if (BlobStorage != null)
         {
            BlobStorage.Save(id, sourceBuffer);
            return;
         }

         // The column is first filled with zero bytes of the final length, because the blob stream
         // can only overwrite existing bytes and cannot grow the BLOB.
         SetEmptyContent(id, session, sourceBuffer.Length);

         try
         {
            blob = GetSQLiteBlob(id, session, out cmd, out reader);

            using (var blobStream = new SQLiteBlobStream(blob))
            using (var inputStream = sourceBuffer.Open())
            {
               inputStream.CopyTo(blobStream);
               blobStream.Flush();
            }
         }
         finally
         {
            blob?.Dispose();
            reader?.Dispose();
            cmd?.Dispose();
         }
      }

      protected override void OnDeletingEntity(ISession session, TEntity entity)
      {
         // The stored content is deleted before the entity; if the entity delete then fails, the
         // content is already gone.
         BlobStorage?.Delete(entity.Id);
         base.OnDeletingEntity(session, entity);
      }

      /// <inheritdoc />
      protected override void OnEntitySaved(ISession session, TEntity entity)
      {
         // Content is written after the entity row is saved, because the blob lookup needs the row
         // to exist.
         SetContent(session, entity.Id, entity.Content);
         base.OnEntitySaved(session, entity);
      }

      /// <summary>
      /// Deletes all BLOBS that are no longer referenced.
      /// </summary>
      protected void DeleteUnnecessaryBlobs()
      {
         if (BlobStorage == null) return;

         CriticalRegion.Invoke((enterState) =>
         {
            using (var session = SessionFactory.OpenSession())
            {
               // Only the file name is used as the entity Id, so BLOB names must equal entity Ids.
               foreach (var name in BlobStorage.GetNames().Select(Path.GetFileName))
               {
                  var entity = GetById(name, session);
                  if (entity != null) continue;

                  try
                  {
                     BlobStorage.Delete(name);
                  }
                  catch (Exception ex)
                  {
                     // A failed delete is logged and the scan continues with the next BLOB.
                     Log.Error($"DeleteUnnecessaryBlobs(): void - Unable to delete BLOB: {name}.", ex);
                  }
               }
            }
         });
      }
   }
}
