/*
 * Product-info repository that adds a lookup of one product by GUID and culture.
 */
using System;
using System.Globalization;
using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    public interface IProductInfoRepository : IRepository<ProductInfoEntity>
    {
        ProductInfoEntity GetLocalised(Guid productInfoId, CultureInfo language);
    }
}
