/*
 * Sets device support rules and adds editor extras for the device family identified here. Supports
 * and IsCECC decide, from a parent's identification, whether child object types are mandatory,
 * optional or not supported, and the ID-based predicates split the family into variants. A static
 * constructor hooks the frame's ViewOpened event so that each opened editor of a matching device
 * gets one button opening the GPL license dialog. The ManagementBase overrides limit supported
 * devices and, for one variant, the devices allowed under one parent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.VisualObject;
using Zallevia.CoDeSys.Management;
using Zallevia.CoDeSys.Shared;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.CECC
{
	[TypeGuid("{E09F1E64-8126-483A-AF34-D262818F5239}")]
	public class Management : ManagementBase
	{
		public const string DEVICEIDENTIFICATION_GUID = "{05ee0b98-6639-4276-bc32-b75578b819ef}";

		#region Device Type Support
		/// <summary>
		/// Exact identification ID strings of the variants; IsCECCDevice and the IsCECC_*
		/// predicates compare against them verbatim.
		/// </summary>
		public const string CECC_LK_ID = "103D 9C41";
		public const string CECC_S_ID = "103D 9C42";
		public const string CECC_D_ID = "103D 9C43";
		public const string CECC_X_M1_MV_ID = "103D 9C4D";
		public const string PMC_ID = "103D 9C46";

		/// <summary>
		/// Every result other than NotSupported requires a parent that passes IsCECC. Type -1 is
		/// matched by object name, and only IWebVisualizationObject is mandatory. Types 160 and
		/// 33200 are optional on LK, S and X and mandatory on the rest, such as D or PMC. Type
		/// 33300 is optional on S and X only, so it is mandatory on LK. Unlisted types are not
		/// supported.
		/// </summary>
		public static DeviceSupport Supports(IDeviceIdentification parentDevice, int type, string id)
		{
			if (!IsCECC(parentDevice))
			{
				return DeviceSupport.NotSupported;
			}

			switch (type)
			{
				case -1:
					if (id == typeof(IWebVisualizationObject).Name)
					{
						return DeviceSupport.Mandatory;
					}
					break;

				// Mandatory on PMC, optional on every other matching device.
				case 16:
					if (IsPMC(parentDevice))
					{
						return DeviceSupport.Mandatory;
					}
					return DeviceSupport.Optional;

				case 17:
				case 34001:
				case 34010:
					return DeviceSupport.Mandatory;

				case 160:
				case 33200:
					if (IsCECC_LK(parentDevice) || IsCECC_S(parentDevice) || IsCECC_X(parentDevice))
					{
						return DeviceSupport.Optional;
					}
					else
					{
						return DeviceSupport.Mandatory;
					}

				case 33300:
					if (IsCECC_S(parentDevice) || IsCECC_X(parentDevice))
					{
						return DeviceSupport.Optional;
					}
					else
					{
						return DeviceSupport.Mandatory;
					}
			}
			return DeviceSupport.NotSupported;
		}

		#endregion

		/// <summary>
		/// Runs once, on first use of Management. Without a frame the handler is never attached, so
		/// no GPL button is ever added.
		/// </summary>
		static Management()
		{
			if (SystemInstances.Engine.Frame != null)
				SystemInstances.Engine.Frame.ViewOpened += new ViewEventHandler(Management_ViewOpened);
		}

		static void Management_ViewOpened(object sender, ViewEventArgs e)
		{
			AddGPLButton(e.View as IDeviceEditorFrame);
		}

		/// <summary>
		/// Requires type 4096 or 4102, then a GetDeviceId value in 40001–40009 or 40013–40014; for
		/// example, 40010 is rejected, and null gives false.
		/// </summary>
		public static bool IsCECC(IDeviceIdentification device)
		{
			if (device == null ||
				(device.Type != 4096 && device.Type != 4102)) return false;

			int iDeviceId = GetDeviceId(device);
			return (iDeviceId >= 40001 && iDeviceId <= 40009) ||
					(iDeviceId >= 40013 && iDeviceId <= 40014);
		}

		public static bool IsCECC_LK(IDeviceIdentification device)
		{
			return device != null && device.Id == CECC_LK_ID;
		}

		public static bool IsCECC_S(IDeviceIdentification device)
		{
			return device != null && device.Id == CECC_S_ID;
		}

		public static bool IsCECC_X(IDeviceIdentification device)
		{
			return device != null && device.Id == CECC_X_M1_MV_ID;
		}

		public static bool IsPMC(IDeviceIdentification device)
		{
			return device != null && device.Id == PMC_ID;
		}

		/// <summary>
		/// Fixed-width button that opens the license dialog modally, owned by the main frame form.
		/// </summary>
		private class GPLButton : Button
		{
			public GPLButton()
			{
				this.Width = 130;
				this.Text = "GNU GPL Information";
			}

			protected override void OnClick(EventArgs e)
			{
				new GPL().ShowDialog(_3S.CoDeSys.Core.SystemInstances.FrameForm);
			}
		}

		/// <summary>
		/// Immutable identification used to build the allowed-device list in GetAllowedDevices.
		/// </summary>
		class DeviceIdentification : IDeviceIdentification
		{
			public DeviceIdentification(int type, string id, string version)
			{
				this.Type = type;
				this.Id = id;
				this.Version = version;
			}

			public int Type { get; private set; }
			public string Id { get; private set; }
			public string Version { get; private set; }
		}

		/// <summary>
		/// Adds the button only to editors of devices that pass IsCECC. The scan stops at the first
		/// existing GPLButton, so reopening the editor doesn't stack duplicates. If the information
		/// page isn't found, a warning box is shown instead.
		/// </summary>
		static void AddGPLButton(IDeviceEditorFrame deviceEditorFrame)
		{
			if (deviceEditorFrame == null) return;
			if (!IsCECC(deviceEditorFrame.GetDeviceObject(false).DeviceIdentification)) return;
			Control deviceInformationControl = FindControl(deviceEditorFrame.Control, "_3S.CoDeSys.DeviceEditor.DeviceInformationControl", 0, 4);

			if (deviceInformationControl != null)
			{
				GPLButton button = null; ;
				for (int i = 0; i < deviceInformationControl.Controls.Count && button == null; i++)
				{
					button = deviceInformationControl.Controls[i] as GPLButton;
				}
				// button exists already; don't add it a second time
				if (button == null)
				{
					button = new GPLButton() { Left = 310, Top = 32 };
					deviceInformationControl.Controls.Add(button);
					button.BringToFront();

				}
			}
			else
			{
				MessageBox.Show("Device information page not found!!", "Unable to show GNU GPL Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		public override bool IsSupported(IDeviceObject device)
		{
			return IsCECC(device.DeviceIdentification);
		}

		/// <summary>
		/// For an X-variant root and a parent whose key equals "110/0000 0002", the only allowed
		/// child is type 120, ID "0000 1016", with an empty version. Every other case uses the base
		/// rules.
		/// </summary>
		public override IList<IDeviceIdentification> GetAllowedDevices(IDeviceIdentification root, IDeviceIdentification parent)
		{
			if (IsCECC_X(root) && Helper.GetDeviceKey(parent) == "110/0000 0002")
			{
				return new IDeviceIdentification[]{ new DeviceIdentification(120,"0000 1016",string.Empty) };
			}
			return base.GetAllowedDevices(root, parent);
		}
	}
}
