/*
 * Defines a message category labelled "HMI" with no icon, shared through one lazily created
 * instance.
 */
namespace Zallevia.DeviceEditorHMI.Messages
{
	using _3S.CoDeSys.Core.Components;
	using _3S.CoDeSys.Core.Messages;
	using System.Drawing;
	
	[TypeGuid("{C4EAB445-B02D-47C4-85DB-7E95FABC0FDE}")]
	public class HMIMessageCategory : IMessageCategory
	{
		private static HMIMessageCategory instance;
		
		public static HMIMessageCategory Instance
		{
			get
			{
				// The first read of Instance creates the object, and every later read returns that
				// same object.
				if (instance == null)
				{
					instance = new HMIMessageCategory();
				}
				return instance;
			}
		}
		
		public Icon Icon
		{
			get { return null; }
		}
		
		public string Text
		{
			get
			{
				return "HMI";
			}
		}
	}
}
