using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK
{
	/// <summary>
	/// Represents an editor service provider interface.
	/// </summary>
	public interface IEditorServiceProvider : IServiceProvider
	{
		/// <summary>
		/// Gets the global variable collection
		/// </summary>
		VariableCollection GlobalVariables
		{
			// Variables shared by all editors served by this provider.
			get;
		}

		/// <summary>
		/// Gets the translation table.
		/// </summary>
		/// <value>The translation table.</value>
		TranslationTable TransTable
		{
			get;
		}

		/// <summary>
		/// Gets the unit type table class.
		/// </summary>
		/// <value>The unit table.</value>
		UnitTypeTable UnitTable
		{
			get;
		}

		/// <summary>
		/// Gets the help object.
		/// </summary>
		/// <value>The help object.</value>
		EditorHelp Help
		{
			get;
		}

		/// <summary>
		/// Gets the calculator factory.
		/// </summary>
		/// <value>The calc factory.</value>
		CalculatorFactory CalcFactory
		{
			get;
		}

		/// <summary>
		/// Gets the factory for creating variant instances.
		/// </summary>
		/// <value>The variant factory.</value>
		VariantFactory VariantFactory
		{
			// Factory for creating variant instances for this provider.
			get;
		}

		/// <summary>
		/// Registers a command delegate for a specified comment.
		/// </summary>
		/// <param name="command">The command identifier.</param>
		/// <param name="handler">The handler which should be called.</param>
		void RegCommandHandler(string command, CommandEventHandler handler);

		/// <summary>
		/// Registers a command delegate for a collection of commands.
		/// </summary>
		/// <param name="commands">List of commands.</param>
		/// <param name="handler">The handler which should be called.</param>
		void RegCommandHandler(string[] commands, CommandEventHandler handler);

		/// <summary>
		/// Unregisters a command delegate for a specified command.
		/// </summary>
		/// <param name="command">The command identifier.</param>
		/// <param name="handler">The handler which should be unregistered.</param>
		void UnregCommandHandler(string command, CommandEventHandler handler);

		/// <summary>
		/// Unregisters a command delegate for a collection of commands.
		/// </summary>
		/// <param name="commands">The command.</param>
		/// <param name="handler">The handler.</param>
		void UnregCommandHandler(string[] commands, CommandEventHandler handler);

		/// <summary>
		/// Sends the specified command.
		/// </summary>
		/// <remarks>
		/// This methods executes all handlers which are registered for this command sequentially
		/// in order, when they are registered.
		/// This method does not return until all handlers are called.
		/// </remarks>
		/// <param name="command">The command.</param>
		/// <param name="e">The event args that contain the command event data.</param>
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", 
			MessageId="0#", Justification="Param name 'command' is necessary.")]
		void SendCommand(string command, CommandEventArgs e);

		/// <summary>
		/// Sends a command that carries no data (CommandEventArgs.Empty) to all registered handlers.
		/// </summary>
		/// <param name="command">The command.</param>
		void SendCommand(string command);
	}

	/// <summary>
	/// Represents an editor service interface.
	/// </summary>
	public interface IEditorService
	{
		/// <summary>
		/// Gets the service provider.
		/// </summary>
		/// <value>The service provider.</value>
		IEditorServiceProvider ServiceProvider
		{
			// Set by the host before the service is used; getters on the provider are reached
			// through this property.
			get;
			set;
		}
	}
}
