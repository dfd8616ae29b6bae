using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using NHibernate;
using NHibernate.Criterion;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>   Repository for product information. </summary>
    public class ProductInfoRepository : RepositoryBase<ProductInfoEntity>, IProductInfoRepository
    {
        /// <summary>   The log. </summary>
        private static readonly ILog Log = LogManager.GetLogger(nameof(ProductInfoRepository));

        /// <summary>   Constructor. </summary>
        /// <param name="sessionManager">   Manager for the session. </param>
        /// <param name="criticalRegion">       (optional) the critical region. </param>
        public ProductInfoRepository(Session.ISessionManager sessionManager, ICriticalRegion criticalRegion)
            : base(sessionManager, criticalRegion)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("ProductInfoRepository(ISessionManager) - Entered constructor.");
            }
        }

        /// <summary>   Gets the count. </summary>
        /// <value> The count. </value>
        public override int Count => GetCount(new ProductInfoEntity());


        /// <summary>   Clears this object to its blank/initial state. </summary>
        public override void Clear()
        {
            DoClear();
        }


        /// <summary>   Gets a localised. </summary>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        ///                                                 unsupported or illegal values. </exception>
        /// <exception cref="ArgumentNullException">        Thrown when one or more required arguments
        ///                                                 are null. </exception>
        /// <exception cref="InvalidOperationException">    Thrown when the requested operation is
        ///                                                 invalid. </exception>
        /// <param name="productInfoId">    Identifier for the product information. </param>
        /// <param name="language">         The language. </param>
        /// <returns>   The localised. </returns>
        public ProductInfoEntity GetLocalised(Guid productInfoId, CultureInfo language)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetLocalised(Guid, CultureInfo): ProductInfoEntity - Entered method.");
            }
            var entity = CriticalRegion.Invoke(new Func<CriticalRegionState, (Guid productInfoId, CultureInfo language), ProductInfoEntity>((enterState, p) =>
            {
                using (ISession session = SessionFactory.OpenSession())
                {
                    try
                    {
                        var c = session.CreateCriteria<ProductInfoEntity>();
                        // Ids are matched as lowercase Guid strings, the same form
                        // FirmwareRepository uses.
                        c.Add(Restrictions.Eq("Id", p.productInfoId.ToString().ToLower()));
                        // A left outer join keeps the product even when it has no strings for the
                        // language; its LocalisedStrings may then be empty.
                        c.CreateCriteria("LocalisedStrings", "s", NHibernate.SqlCommand.JoinType.LeftOuterJoin, Restrictions.Eq("s.Id.Language", p.language));
                        // UniqueResult gives null for an unknown id, and then null is returned.
                        var e = c.UniqueResult<ProductInfoEntity>();
                        // LastUpdate is set on an entity whose session is disposed without a
                        // flush, so the new time stays in memory and is not persisted.
                        if (e != null)
                        {
                            e.LastUpdate = DateTime.UtcNow;
                        }

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info("GetLocalised(Guid, CultureInfo): ProductInfoEntity - Added item and committed transaction.");
                        }
                        return e;
                    }
                    catch (Exception e)
                    {
                        Log.Error($"GetLocalised(Guid, CultureInfo): ProductInfoEntity - Unable to retrieve document type information for language {p.language.Name}.", e);
                        throw;
                    }
                }
            }), (productInfoId, language ?? new CultureInfo("en-US")));

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetLocalised(Guid, CultureInfo): ProductInfoEntity - Leaving method.");
            }
            return entity;
        }
    }
}
