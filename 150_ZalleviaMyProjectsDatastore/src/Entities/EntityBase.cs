/*
 * Base class for stored entities that keeps a set of localised text entries, keyed by the entity's
 * Id, a culture and a lower-cased key, plus a last-update time set to UTC now on construction.
 * Subclasses fill the set with AddLocalisedString or UpdateAddLocalisedString and read it with
 * GetLocalisedString. ToModel and ToModels throw unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Helpers;
using log4net;
using NHibernate.Mapping.ByCode;
using Zallevia.MyProjects.Datastore.Session;

namespace Zallevia.MyProjects.Datastore.Entities
{
	public abstract class EntityBase : EqualityAndHashCodeProvider<EntityBase, string>
	{
	    /// <summary>
	    /// One logger is shared by every subclass and is named after EntityBase.
	    /// </summary>
	    protected static readonly ILog Log = LogManager.GetLogger(typeof(EntityBase));
        /// <summary>
        /// Set only by the second constructor; the parameterless one leaves it null.
        /// </summary>
        protected readonly ISessionManager sessionManager;

	    protected EntityBase()
	    {
            LocalisedStrings = new HashSet<LocalisedTextEntity>();
            LastUpdate       = DateTime.UtcNow;
	    }

        protected EntityBase(ISessionManager sessionManager)
            : this()
        {
            this.sessionManager = sessionManager;
        }

	    public virtual DateTime LastUpdate { get; set; }
        public virtual ISet<LocalisedTextEntity> LocalisedStrings { get; set; }

        /// <summary>
        /// Reads Id at call time, so Id must be set first. If an entry's key already equals the new
        /// one (entity and key ignoring case, same culture), that entry is kept and the new text is
        /// dropped with a warning.
        /// </summary>
        public virtual void AddLocalisedString(CultureInfo language, string key, string text)
        {
            var entity = new LocalisedTextEntity
            {
                Id = new LocalisedTextCompositeKey()
                {
                    Entity      = Id,
                    Language    = language,
                    Key         = key.ToLower()
                },
                Text = text
            };
            if (LocalisedStrings.Any(i => i.Id.Equals(entity.Id)))
            {
                if (Log.IsWarnEnabled) Log.Warn("AddLocalisedString(string, string, string, string): void - Entity exists!");
                return;
            }
            LocalisedStrings.Add(entity);
        }

        /// <summary>
        /// With a language, entries are filtered by two-letter code, and the key comparison ignores
        /// case. Null text returns an empty string, so null means that no entry was found.
        /// </summary>
        public virtual string GetLocalisedString(string key, CultureInfo language = null)
        {
            foreach (var item in LocalisedStrings)
            {
                if (language != null)
                {
                    if (!item.Id.Language.TwoLetterISOLanguageName.Equals(language.TwoLetterISOLanguageName))
                    {
                        continue;
                    }
                }

                if (item.Id.Key.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item.Text ?? string.Empty;
                }
            }

            return null;
        }

		/// <summary>
		/// The key is lower-cased for the lookup, matching how stored keys are kept.
		/// </summary>
		public virtual bool UpdateAddLocalisedString(string key, string text, CultureInfo language )
		{
			if (language == null)
			{
				return false;
			}
			// Unlike GetLocalisedString, this needs an exact culture match, so an update for de-AT
			// adds a new entry beside an existing de-DE one.
			var item = LocalisedStrings.FirstOrDefault(i => i.Id.Key == key.ToLower() && i.Id.Language.Equals(language));
			if (item != null)
			{
				item.Text = text;
			}
			else
			{
				AddLocalisedString(language, key, text);
			}

		    return true;
		}

	    public virtual ModelBase ToModel(CultureInfo language = null)
	    {
            throw new NotImplementedException("This method must be overridden!");
        }

        public virtual IList<ModelBase> ToModels()
	    {
            throw new NotImplementedException("This method must be overridden!");
        }
    }

}
