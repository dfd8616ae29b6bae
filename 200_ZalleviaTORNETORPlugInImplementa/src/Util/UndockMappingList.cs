/*
 * Builds a fixed list of five undock mappings, each pairing a user control type with a docking
 * status value read from the service provider's global variables, and lets callers enumerate them.
 * The list is filled once in the constructor and not changed afterwards. Disposing the list
 * disposes each mapping, while the finalizer path does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Util {
	/// <summary>
	/// List of mappings of undocked windows.
	/// </summary>
	public class UndockMappingList : IEnumerable<UndockMapping>, IDisposable {
		#region Member variables

		private readonly List<UndockMapping> mappings;

		#endregion

		#region Properties

		private EditorSDK.IEditorServiceProvider ServiceProvider { get; set; }

		private ICMMOBaseVarsT Params {
			// The cast goes through object to ICMMOBaseVarsT, so a GlobalVariables value of
			// another type throws InvalidCastException here.
			get { return (ICMMOBaseVarsT)(object)ServiceProvider.GlobalVariables; }
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="UndockMappingList"/> class.
		/// </summary>
		/// <param name="serviceProvider"></param>
		public UndockMappingList(EditorSDK.IEditorServiceProvider serviceProvider) {
			// This must be set before the list initializer runs, because each Params read goes
			// through ServiceProvider.
			ServiceProvider = serviceProvider;
			mappings = new List<UndockMapping> {
				new UndockMapping(
					ServiceProvider,
					typeof (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DynamicDataUserControl),
					Params.CmmoBase.Plugin.Status.Docking.DynamicData),
				new UndockMapping(
					ServiceProvider,
					typeof (Zallevia.TORNETOR.PlugInImplementation.Excm.UI.Controls.DigitalInputsUserControl),
					Params.CmmoBase.Plugin.Status.Docking.DigitalInputs),
				new UndockMapping(
					ServiceProvider,
					typeof (Zallevia.TORNETOR.PlugInImplementation.Excm.UI.Controls.DigitalOutputsUserControl),
					Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs),
				new UndockMapping(
					ServiceProvider,
					typeof (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseTestModeUserControl),
					Params.CmmoBase.Plugin.Status.Docking.TestMode),
				new UndockMapping(
					ServiceProvider,
					typeof (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DiagnosticMemoryUserControl),
					Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory)
			};
		}

		~UndockMappingList() {
			// Passing false means the mappings are not touched during finalization, since they may
			// already have been finalized.
			Dispose(false);
		}

		#region Implementation of IEnumerable

		public IEnumerator<UndockMapping> GetEnumerator() {
			return mappings.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return mappings.GetEnumerator();
		}

		#endregion

		#region Implementation of IDisposable

		public void Dispose() {
			Dispose(true);
			// After an explicit dispose, the finalizer would only repeat a no-op, so it is
			// skipped.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Mappings are disposed only on the explicit Dispose path.
			if (!disposing) return;
			foreach (UndockMapping mapping in mappings) {
				mapping.Dispose();
			}
		}

		#endregion
	}
}
