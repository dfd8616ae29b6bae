/*
 * Groups references to the identification, parameter, observation and diagnosis menus. The
 * four-argument constructor stores its arguments as given, null included. Each property setter
 * instead throws ArgumentNullException on null, so optional menus can be left null through the
 * constructor but cannot be reset to null afterwards.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class MenuSetT
	{

		//minOccurs 0, maxOccurs 1
		private UIMenuRefSimpleT diagnosisMenu;

		//minOccurs 1, maxOccurs 1
		private UIMenuRefSimpleT identificationMenu;

		//minOccurs 0, maxOccurs 1
		private UIMenuRefSimpleT observationMenu;

		//minOccurs 0, maxOccurs 1
		private UIMenuRefSimpleT parameterMenu;

		public MenuSetT()
		{
		}

		/// <summary>
		/// Arguments come in the order identification, parameter, observation, diagnosis, not in
		/// field order. Only the identification menu is required (minOccurs 1).
		/// </summary>
		public MenuSetT(
			UIMenuRefSimpleT identificationMenu,
			UIMenuRefSimpleT parameterMenu,
			UIMenuRefSimpleT observationMenu,
			UIMenuRefSimpleT diagnosisMenu
		)
		{
			this.identificationMenu = identificationMenu;
			this.parameterMenu = parameterMenu;
			this.observationMenu = observationMenu;
			this.diagnosisMenu = diagnosisMenu;
		}

		public UIMenuRefSimpleT IdentificationMenu { get => identificationMenu; set {
				if (value == null) {
					throw new ArgumentNullException("IdentificationMenu");
				}
				identificationMenu = value;
			} }

		public UIMenuRefSimpleT ParameterMenu { get => parameterMenu; set {
				if (value == null) {
					throw new ArgumentNullException("ParameterMenu");
				}
				parameterMenu = value;
			} }

		public UIMenuRefSimpleT ObservationMenu { get => observationMenu; set {
				if (value == null) {
					throw new ArgumentNullException("ObservationMenu");
				}
				observationMenu = value;
			} }

		public UIMenuRefSimpleT DiagnosisMenu { get => diagnosisMenu; set {
				if (value == null) {
					throw new ArgumentNullException("DiagnosisMenu");
				}
				diagnosisMenu = value;
			} }
	}
}
