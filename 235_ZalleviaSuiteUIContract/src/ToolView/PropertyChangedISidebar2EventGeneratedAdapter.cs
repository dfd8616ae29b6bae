/*
 * Relays PropertyChanged from the real ISidebar2 to an event remote object. Handler wraps each
 * PropertyChangedEventArgs in a SerializeablePropertyChangedEventArgs before passing it on, and
 * ignores the real sender.
 */
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class PropertyChangedISidebar2EventGeneratedAdapter
	{
		private readonly PropertyChangedISidebar2EventGeneratedRemoteObject _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		/// <summary>
		/// Holds a lifetime token on the event remote object while this adapter exists; it stays
		/// null if no remote object was given.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;

		public PropertyChangedISidebar2EventGeneratedAdapter(PropertyChangedISidebar2EventGeneratedRemoteObject wrappedObject, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}

		public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			_wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
		}
	}
}
