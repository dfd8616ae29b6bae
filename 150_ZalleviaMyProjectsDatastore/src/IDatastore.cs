/*
 * Exposes the firmware, document and product-info repositories as read-only properties of one
 * disposable datastore object.
 */
using System;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Repositories;

namespace Zallevia.MyProjects.Datastore
{
    public interface IDatastore : IDisposable
    {
        IFirmwareRepository FirmwareRepository { get;  }
        IDocumentRepository DocumentRepository { get;  }
        IProductInfoRepository ProductInfoRepository { get; }
    }
}
