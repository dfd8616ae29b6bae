using System.Reflection;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Reads a control's own enabled state, which Control.Enabled hides when a parent is disabled.
	/// </summary>
	internal static class ReflectControl
	{
		private const int StateEnabled = 0x4; // .NET Framework: Control.STATE_ENABLED
		private static readonly MethodInfo getState = typeof(Control).GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[] { typeof(int) }, null);
		private static readonly FieldInfo monoEnabled = typeof(Control).GetField("is_enabled", BindingFlags.NonPublic | BindingFlags.Instance);

		public static bool GetInnerEnable(Control control)
		{
			if (getState != null)
				return (bool)getState.Invoke(control, new object[] { StateEnabled });
			if (monoEnabled != null)
				return (bool)monoEnabled.GetValue(control);
			return control.Enabled;
		}
	}
}
