/*
 * Customizes a standard command, the one whose GUID OriginalCommandGuid returns. When the selected
 * device is a CBUS master, running the command starts a scan on that device's system configuration
 * page. For any other device, and for every name, icon, state and UI hook, the call is passed to
 * the original command supplied by the caller. The class keeps no state of its own beyond that
 * fixed GUID.
 */
using System;
using System.Drawing;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.CPXControlEditor;
using _3S.CoDeSys.DeviceEditorCPX;


namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
	[TypeGuid("31DBF628-BB6D-4A79-9A64-F5C5D93A6767")]
	class ScanCommand : ICustomizedStandardCommand
	{
		#region ICustomizedStandardCommand Members

		public string[] CreateBatchArguments(bool bInvokedByContextMenu, IStandardCommand originalCommand)
		{
			// Commands that implement IStandardCommand2 receive the context-menu flag; other
			// commands get the parameterless call, so the flag is dropped.
			if (originalCommand as IStandardCommand2 != null)
			{
				return (originalCommand as IStandardCommand2).CreateBatchArguments(bInvokedByContextMenu);
			}
			else
			{
				return originalCommand.CreateBatchArguments();
			}
		}

		#endregion

		#region ICustomizedCommand Members

		public void AddedToUI(ICommand originalCommand)
		{
			originalCommand.AddedToUI();
		}

		public void ExecuteBatch(string[] arguments, ICommand originalCommand)
		{
			IDeviceObject device = AP_Tools.GetSelectedDevice();
			if (AP_Tools.IsCBUSMaster(device))
			{
				// Apply mode is true only when the first argument equals "ApplyInstantly"; an
				// empty argument array gives false.
				bool applyMode = arguments.Length > 0 && arguments[0] == "ApplyInstantly";
				AP_Tools.OpenDevice(device);
				// If, after opening the device, no page is registered under its object GUID, the
				// command does nothing and reports nothing.
				if(CPXSystemConfigurationPage.Instances.ContainsKey(device.MetaObject.ObjectGuid))
				{
					CPXSystemConfigurationPage.Instances[device.MetaObject.ObjectGuid].ScanSystem(applyMode);
				}
				
			}
			else
			{
				originalCommand.ExecuteBatch(arguments);
			}
		}

		public string[] GetBatchCommand(ICommand originalCommand)
		{
			return originalCommand.BatchCommand;
		}

		public Guid GetCategory(ICommand originalCommand)
		{
			return originalCommand.Category;
		}

		public string GetDescription(ICommand originalCommand)
		{
			return originalCommand.Description;
		}

		public bool GetEnabled(ICommand originalCommand)
		{
			return originalCommand.Enabled;
		}

		public Icon GetLargeIcon(ICommand originalCommand)
		{
			return originalCommand.LargeIcon;
		}

		public string GetName(ICommand originalCommand)
		{
			return originalCommand.Name;
		}

		public Icon GetSmallIcon(ICommand originalCommand)
		{
			return originalCommand.SmallIcon;
		}

		public string GetToolTipText(ICommand originalCommand)
		{
			return originalCommand.ToolTipText;
		}

		public bool IsVisible(bool bContextMenu, ICommand originalCommand)
		{
			return originalCommand.IsVisible(bContextMenu);
		}

		/// <summary>
		/// Tells the framework which standard command this customization replaces.
		/// </summary>
		public Guid OriginalCommandGuid
		{
			get { return GUID_SCANDEVICESCOMMAND; }
		}
		public void RemovedFromUI(ICommand originalCommand)
		{
			originalCommand.RemovedFromUI();
		}

		#endregion

		static readonly Guid GUID_SCANDEVICESCOMMAND = new Guid("{73B2CA6F-8B4E-45cb-9533-EAA108AAF7F7}");

	}
}
