namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
	public abstract class ImportBaseConfiguration : IWizardConfiguration
	{
		private string[] availableProjects;
		private string[] selectedElements;
		private string[] collisions;

		public abstract WizardType WizardType { get; }

		/// <summary>
		/// Gets the translations for the import wizards.
		/// </summary>
		public abstract IWizardTranslation Translations { get; }

		/// <summary>
		/// Gets or sets the elements, which are avilable for import.
		/// </summary>
		public string[] AvailableProjects
		{
			get { return this.availableProjects; }
			set { this.availableProjects = value; }
		}

		/// <summary>
		/// Gets or sets the elements, which are selected for import.
		/// </summary>
		public string[] SelectedElements
		{
			get { return this.selectedElements; }
			set { this.selectedElements = value; }
		}

		/// <summary>
		/// Gets or sets the elements, which are causing a collision with existing elements.
		/// </summary>
		public string[] Collisions
		{
			get { return this.collisions; }
			set { this.collisions = value; }
		}
	}
}
