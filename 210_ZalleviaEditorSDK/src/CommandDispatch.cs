/*
 * Routes string commands to registered handlers. Each named command's handlers are combined into
 * one multicast delegate, kept in a Hashtable keyed by the command string. A handler registered
 * with a null or empty command is a catch-all that receives every command. SendCommand runs the
 * named synchronous handlers, then the catch-all synchronous ones, then starts the named and
 * catch-all asynchronous ones without waiting for them. CommandEventArgs carries the caller's
 * parameter and a writable ReturnValue that synchronous handlers can fill for the sender.
 */
using System;
using System.ComponentModel.Design;
using Zallevia.EditorSDK;
using System.Collections;

namespace Zallevia.EditorSDK
{
	/// <summary>
	/// The same signature serves synchronous and asynchronous handlers. The command string is
	/// passed in so that one handler registered for several commands, or as a catch-all, can tell
	/// them apart.
	/// </summary>
	public delegate void CommandEventHandler(string command, CommandEventArgs e);

	public class CommandDispatch 
    {
        public CommandDispatch()
		{
        }

        /// <summary>
        /// Returns the dispatcher that the provider holds under the CommandDispatch type, or null
        /// when the provider itself is null.
        /// </summary>
        public static CommandDispatch GetCommandDispatcher(IServiceProvider provider) 
        {
            if (provider != null)
                return (CommandDispatch)provider.GetService(typeof(CommandDispatch));
            else
                return null;				
        }


        /// <summary>
        /// Maps each command string to the combined delegate of its handlers; the table is created
        /// on the first named registration.
        /// </summary>
        private Hashtable commandList;
        private Hashtable asyncCommandList;
        /// <summary>
        /// Catch-all handlers, registered with a null or empty command, run for every command sent.
        /// </summary>
        private event CommandEventHandler unspecificCommand;
        private event CommandEventHandler unspecificAsyncCommand;


		public void RegHandler(string command, CommandEventHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException("handler");

			if ((command == null) || (command.Length == 0))
			{
				unspecificCommand += handler;
			}
			else
			{
				if (commandList == null)
					commandList = new Hashtable();
				
				// AddHandler combines the handler with any existing delegate, so registering the
				// same handler twice makes it run twice per send.
				AddHandler(command, handler, commandList);
			}
		}

		public void RegAsyncHandler(string command, CommandEventHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException("handler");

			if ((command == null) || (command.Length == 0))
			{
				unspecificAsyncCommand += handler;
			}
			else
			{
				if (asyncCommandList == null)
					asyncCommandList = new Hashtable();

				AddHandler(command, handler, asyncCommandList);
			}
		}


		/// <summary>
		/// Removing a handler that was never registered leaves the stored delegate unchanged.
		/// </summary>
		public void UnregHandler(string command, CommandEventHandler handler)
		{
			if ((command == null) || (command.Length == 0))
			{
				unspecificCommand -= handler;
			}
			else
			{
				RemoveHandler(command, handler, commandList);
			}
		}

		public void UnregAsyncHandler(string command, CommandEventHandler handler)
		{
			if ((command == null) || (command.Length == 0))
			{
				unspecificAsyncCommand -= handler;
			}
			else
			{
				RemoveHandler(command, handler, asyncCommandList);
			}
		}

		public void SendCommand(string command, CommandEventArgs e)
		{
			// send "sync" commands
			if (commandList != null)
			{
				CommandEventHandler namedCommand = (CommandEventHandler)commandList[command];

				if (namedCommand != null)
					namedCommand(command, e);
			}

			// Catch-all handlers run after the named ones, so they can read a ReturnValue that a
			// named handler has set.
			if (unspecificCommand != null)
				unspecificCommand(command, e);
			
			
			// send "async" commands
			if (asyncCommandList != null)
			{
				CommandEventHandler namedCommand = (CommandEventHandler)asyncCommandList[command];

				if (namedCommand != null)
				{
					// Each handler in the invocation list is started on its own with BeginInvoke.
					// SendCommand returns without waiting, and no callback or EndInvoke collects
					// their results.
					foreach (CommandEventHandler handler in namedCommand.GetInvocationList())
						handler.BeginInvoke(command, e, null, null);						
				}
			}

			if (unspecificAsyncCommand != null)
			{
				foreach (CommandEventHandler handler in unspecificAsyncCommand.GetInvocationList())
				{
					handler.BeginInvoke(command, e, null, null);	
				}
			}
		}

		private static void AddHandler(string command, CommandEventHandler handler, Hashtable commandTable)
		{
			// A missing key yields null, and null plus the handler gives the handler alone, so the
			// first registration needs no special case.
			CommandEventHandler commandEvent = (CommandEventHandler)commandTable[command];
			commandEvent += handler;

			commandTable[command] = commandEvent;
		}

		private static void RemoveHandler(string command, CommandEventHandler handler, Hashtable commandTable)
		{
			if (commandTable != null)
			{
				CommandEventHandler commandEvent = (CommandEventHandler)commandTable[command];
				// Removing the last handler leaves null, which is stored back under the key;
				// SendCommand's null check then skips that command.
				commandEvent -= handler;

				commandTable[command] = commandEvent;
			}
		}
	}

	public class CommandEventArgs : EventArgs
	{
		#region members

		private object parameter;
		private object returnValue;

		#endregion members

		#region constructor

		/// <summary>
		/// Shared by every SendCommand(string) call with a null parameter, so a ReturnValue set on
		/// it stays visible to later users.
		/// </summary>
		public readonly static CommandEventArgs  Empty = new CommandEventArgs(null);

		/// <summary>
		/// Constructor for class CommandEventArgs 
		/// </summary>
		/// <param name="parameter">
		/// parameter
		/// </param>
		public CommandEventArgs(object parameter)
		{
			this.parameter = parameter;
		}

		#endregion constructor

		#region properties

		public object Parameter
		{
			get 
			{
				return this.parameter;
			}
		}

		/// <summary>
		/// Only synchronous handlers are sure to have finished writing this by the time SendCommand
		/// returns.
		/// </summary>
		public object ReturnValue
		{
			get
			{
				return returnValue;
			}
			set
			{
				returnValue = value;
			}
		}				
	
		#endregion properties
	}
}
