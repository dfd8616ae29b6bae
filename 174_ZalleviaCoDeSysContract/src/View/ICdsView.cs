using System;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>  
	/// Proxy interface for the object IDEFrame 
	/// </summary>
	public interface ICdsView : IBaseObject, IContentViewReference
	{
		/// <summary>
		/// Title of this dockable window
		/// </summary>
		string Caption { get; }
		/// <summary>
		/// Description of the purpose of this window
		/// </summary>
		string Description { get; }
		/// <summary>
		/// Indicates whether the view should initially be minimized
		/// </summary>
		/// <remarks>This is only used within the IDE</remarks>
		bool CollapseByDefault { get; }
		/// <summary>
		/// Initial position of the view when opening it for the first time
		/// </summary>
		/// <remarks>This is only used within the IDE</remarks>
		CdsDockingPosition DefaultDockingPosition { get; }
		/// <summary>
		/// Indicates all allowed positions for this view
		/// </summary>
		/// <remarks>This is only used within the IDE</remarks>
		CdsDockingPosition PossibleDockingPositions { get; }

		/// <summary>
		/// Checks the availability of standard commands from the IDEFrame
		/// </summary>
		/// <param name="commandGuid">GUID of the standard command</param>
		/// <returns>Is the command available in this view</returns>
		bool CanExecuteStandardCommand(Guid commandGuid);
		/// <summary>
		/// Executes a standard command from the IDEFrame if it is available in this view
		/// </summary>
		/// <param name="commandGuid">GUID of the standard command</param>
		void ExecuteStandardCommand(Guid commandGuid);

		/// <summary>
		/// Returns all type names of supported possible icons
		/// </summary>
		string[] GetSupportedIconTypes();
		/// <summary>
		/// Returns the icon of this view
		/// </summary>
		/// <typeparam name="T">Type of the returned icon</typeparam>
		T GetIcon<T>();
		/// <summary>
		/// Returns the large icon of this view
		/// </summary>
		/// <typeparam name="T">Type of the returned icon</typeparam>
		T GetLargeIcon<T>();
		/// <summary>
		/// Returns the small icon of this view
		/// </summary>
		/// <typeparam name="T">Type of the returned icon</typeparam>
		T GetSmallIcon<T>();
		/// <summary>
		/// Closes this view
		/// </summary>
		void Close();
	}
}
