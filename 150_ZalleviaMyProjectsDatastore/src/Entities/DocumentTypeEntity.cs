using System;

using Zallevia.Cloud.Interfaces;

using System.Globalization;
using System.Linq;

namespace Zallevia.MyProjects.Datastore.Entities
{
	/// <summary>
	/// The document type entity.
	/// </summary>
	public class DocumentTypeEntity : EntityBase
	{
		/// <summary>
		/// Initialises a new instance of the <see cref="DocumentTypeEntity"/> class.
		/// </summary>
		public DocumentTypeEntity() : base()
		{
			// New entities start with a current UTC LastUpdate and an empty InvariantName, never
			// null.
			this.LastUpdate = DateTime.UtcNow;
            this.InvariantName = string.Empty;
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="DocumentTypeEntity"/> class.
		/// </summary>
		/// <param name="documentType">The document type.</param>
		public DocumentTypeEntity(DocumentTypeInfo documentType)
			: this()
		{
			// The Guid is stored in its default lower-case form, which matches the lower-case
			// lookup in GetLocalised.
			this.Id = documentType.Id.ToString();

			// Assign the localised strings.
			this.AddLocalisedString(documentType.Language, nameof(documentType.Name), documentType.Name);
			this.AddLocalisedString(documentType.Language, nameof(documentType.Description), documentType.Description);
		}
		#region Properties

		/// <inheritdoc />
		public override string Id { get; set; }

		/// <summary>
		/// Gets or sets the language-invariant name.
		/// </summary>
		public virtual string InvariantName { get; set; }

		#endregion Properties

		/// <inheritdoc />
		public override ModelBase ToModel(CultureInfo language = null)
		{
			// Language comes from the first localised string only, whatever language is passed in,
			// and is null when there are none.
			var model = new DocumentTypeInfo() { Language = LocalisedStrings.FirstOrDefault()?.Id.Language };
			// new Guid throws FormatException when Id is not a valid Guid string, including the
			// empty or null Id of a blank entity.
			model.Id = new Guid(this.Id);

			model.Name = this.GetLocalisedString(nameof(model.Name), language);
			model.Description = this.GetLocalisedString(nameof(model.Description), language);

			return model;
		}
	}
}
