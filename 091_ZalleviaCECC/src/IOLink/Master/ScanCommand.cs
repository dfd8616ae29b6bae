/*
 * Customizes the standard command identified by GUID_SCANDEVICESCOMMAND and forwards every query
 * and action to the original command. Only batch execution differs: when DeviceCheck.IsIOLMaster
 * returns true, the user must confirm before the original command runs.
 */
using System;
using System.Drawing;
using Zallevia.CECC.IO_Link.Master;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using static _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.CECC.IOLink.Master
{
	[TypeGuid("A7AFEB2C-E238-41D7-9F38-85364A07DB45")]
	class ScanCommand : ICustomizedStandardCommand
	{
		/// <summary>
		/// Identifies the wrapped command and is returned by OriginalCommandGuid.
		/// </summary>
		private static readonly Guid GUID_SCANDEVICESCOMMAND = new Guid("{73B2CA6F-8B4E-45cb-9533-EAA108AAF7F7}");

		public string[] CreateBatchArguments(bool bInvokedByContextMenu, IStandardCommand originalCommand)
		{
			// The IStandardCommand2 overload is told whether the call came from the context menu.
			// Other commands get the call without that flag.
			if (originalCommand is IStandardCommand2)
				return ((IStandardCommand2)originalCommand).CreateBatchArguments(bInvokedByContextMenu);
			else
				return originalCommand.CreateBatchArguments();
		}

		public void AddedToUI(ICommand originalCommand)
		{
			originalCommand.AddedToUI();
		}

		public void ExecuteBatch(string[] arguments, ICommand originalCommand)
		{
			if (DeviceCheck.IsIOLMaster() == true)
			{
				// Shows the ScanQuestion string from the Strings resources as a Yes/No prompt with
				// Yes as the default. Any answer other than Yes returns without running the
				// original command.
				if (Engine.MessageService.Prompt(Engine.ResourceManager.GetString(typeof(Strings), "ScanQuestion"), PromptChoice.YesNo, PromptResult.Yes) != PromptResult.Yes)
					return;

			}
			originalCommand.ExecuteBatch(arguments);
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

		public Guid OriginalCommandGuid
		{
			get { return GUID_SCANDEVICESCOMMAND; }
		}

		public void RemovedFromUI(ICommand originalCommand)
		{
			originalCommand.RemovedFromUI();
		}
	}
}
