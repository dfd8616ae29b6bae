/*
 * Relays PropertyChanged from the real ISidebar to an event remote object. Handler wraps each
 * PropertyChangedEventArgs in a SerializeablePropertyChangedEventArgs before passing it on, and
 * discards the real sender.
 */
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class PropertyChangedISidebarEventGeneratedAdapter
	{
		private readonly PropertyChangedISidebarEventGeneratedRemoteObject _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		/// <summary>
		/// Holds a lifetime token on the event remote object for this adapter's lifetime; it stays
		/// null when no remote object was given.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;

		public PropertyChangedISidebarEventGeneratedAdapter(PropertyChangedISidebarEventGeneratedRemoteObject wrappedObject, [NotNull] ServiceTypeLibrary serviceLibrary)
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
