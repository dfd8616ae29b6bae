using System;

namespace Zallevia.ProjectModel.Core
{
	/// <summary>
	/// The ProjectDescriptor class is used to hold values for a simple description of a project without loading the complete projects.
	/// </summary>
	public class ProjectDescriptor
	{
		/// <summary>
		/// Immutable summary, so a project can be listed without loading it.
		/// </summary>
		public ProjectDescriptor(Uri location, string name)
		{
			Location = location;
			Name     = name;
		}

		public Uri    Location   { get; }
		public string Name       { get; }
	}
}
