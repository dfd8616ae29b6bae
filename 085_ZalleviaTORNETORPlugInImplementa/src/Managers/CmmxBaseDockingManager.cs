/*
 * Listens to two global boolean docking variables and shows or hides a floating dialog for each,
 * holding either the dynamic data control or the test mode control. The first time a variable
 * becomes true, its dialog and hosted control are built; later changes only show or hide that same
 * instance. The dynamic data path also sends start and stop communication commands around showing
 * and hiding. Dispose unsubscribes both handlers and disposes whichever dialogs were created.
 */
using System;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	/// <summary>
	/// Manages the docking things.
	/// </summary>
	public class CmmxBaseDockingManager : IDisposable
	{
		#region Dialogs

		/// <summary>
		/// Dialog for DynamicData control
		/// </summary>
		private UndockDialog _dynamicDataDialog;
		/// <summary>
		/// Dialog for TestMode control.
		/// </summary>
		private UndockDialog _testModeDialog;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public CmmxBaseDockingManager(IEditorServiceProvider serviceProvider)
		{
			// This must be assigned before the subscriptions below, because Params reads the
			// global variables through ServiceProvider.
			ServiceProvider = serviceProvider;

			//RegisterEvents
			Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.ValueChanged += DynamicDataControlUndocked_ValueChanged;
			Params.Runtime.Plugin.Docking.TestModeControlUndocked.ValueChanged += TestModeControlUndocked_ValueChanged;
		}

		#endregion

		#region Properties

		#region ServiceProvider

		/// <summary>
		/// Service provider for editor services.
		/// </summary>
		public IEditorServiceProvider ServiceProvider { get; set; }

		#endregion

		#region Params

		/// <summary>
		/// Alias to global Variables
		/// </summary>
		private ICMMXBaseVarsT Params
		{
			// Dispose unsubscribes through this property, so if ServiceProvider is replaced after
			// construction, the handlers are removed from whatever variables the new provider
			// returns, not necessarily the ones subscribed to.
			get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
		}

		#endregion

		#region Translations

		/// <summary>
		/// Alias to the translation table.
		/// </summary>
		private CMMXBaseTranslationTable Translations
		{
			get { return (CMMXBaseTranslationTable)ServiceProvider.TransTable; }
		}

		#endregion

		#endregion

		#region Implementation of IDisposable

		/// <summary>
		/// Clean up.
		/// </summary>
		public void Dispose()
		{
			//UnRegister events
			Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.ValueChanged -= DynamicDataControlUndocked_ValueChanged;
			Params.Runtime.Plugin.Docking.TestModeControlUndocked.ValueChanged -= TestModeControlUndocked_ValueChanged;

			//Dispose
			_dynamicDataDialog?.Dispose();
			_testModeDialog?.Dispose();
		}

		#endregion

		#region Events

		#region DynamicDataControlUndocked_ValueChanged

		/// <summary>
		/// Reacts to changes of <see cref="ICMMXBaseDockingVars.DynamicDataControlUndocked"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DynamicDataControlUndocked_ValueChanged(object sender, EventArgs e)
		{
			// The handler ignores sender and rereads the variable, so it acts on the current
			// value.
			bool undock = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.Value;

			if (undock)
			{
				if (_dynamicDataDialog == null)
				{
					// Built only on the first undock. The dialog is sized from this control: 256
					// by 268 gives a dialog of 266 by 300.
					DynamicDataControl dynControl = new DynamicDataControl
					{
						Size = new Size(256, 268),
						Location = new Point(2, 2),
						Customizable = false,
						ServiceProvider = ServiceProvider
					};
					_dynamicDataDialog = new UndockDialog(ServiceProvider)
					{
						Size = new Size(dynControl.Width + 10, dynControl.Height + 32),
						TitleTranslationKey = Translations.DynamicDataGroupBox.ID,
						UndockedVar = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked
					};

					_dynamicDataDialog.Controls.Add(dynControl);
				}
				// The start command goes out on every undock, before Show, including reshowing an
				// existing dialog.
				ServiceProvider.SendCommand("StartDynamicDataUndockedCommunication", CommandEventArgs.Empty);
				_dynamicDataDialog.Show();
			}
			else
			{
				// If the dialog was never created, no stop command is sent, so a stop only follows
				// an earlier start.
				if (_dynamicDataDialog != null)
				{
					// The dialog is only hidden, not disposed, so its control is kept for the next
					// undock.
					_dynamicDataDialog.Hide();
					ServiceProvider.SendCommand("StopDynamicDataUndockedCommunication", CommandEventArgs.Empty);
				}
			}
		}

		#endregion

		#region TestModeControlUndocked_ValueChanged

		/// <summary>
		/// Reacts to changes of <see cref="ICMMXBaseDockingVars.TestModeControlUndocked"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TestModeControlUndocked_ValueChanged(object sender, EventArgs e)
		{
			bool undock = Params.Runtime.Plugin.Docking.TestModeControlUndocked.Value;
			if (undock)
			{
				if (_testModeDialog == null)
				{
					// A 256 by 256 control gives a dialog of 266 by 288.
					TestModeControl testControl = new TestModeControl
					{
						ServiceProvider = ServiceProvider,
						Size = new Size(256, 256),
						Location = new Point(2, 2)
					};
					_testModeDialog = new UndockDialog(ServiceProvider)
					{
						Size = new Size(testControl.Width + 10, testControl.Height + 32),
						TitleTranslationKey = Translations.TestModeUserControlGroupBoxTitle.ID,
						UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked
					};
					_testModeDialog.Controls.Add(testControl);
				}
				_testModeDialog.Show();
			}
			else
			{
				// Unlike the dynamic data path, no communication command is sent here, and nothing
				// happens if the dialog was never created.
				_testModeDialog?.Hide();
			}
		}

		#endregion

		#endregion
	}
}
