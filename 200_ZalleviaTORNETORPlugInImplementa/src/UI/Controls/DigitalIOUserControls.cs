// The EXCM undock mapping list opens these controls in undocked windows. Each shows one LED for every signal of the
// controller's I/O image (the CMMO base variables Device.Status.IOBus.Inputs / Outputs), named after the signal and lit
// by its variable.
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.UI.Controls
{
    /// <summary>The digital inputs of the EXCM controller, one LED per input.</summary>
    public class DigitalInputsUserControl : UndockableUserControl
    {
        private readonly FlowLayoutPanel leds = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };

        public DigitalInputsUserControl()
        {
            Size = new System.Drawing.Size(320, 400);
            Controls.Add(leds);
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            AddLeds(leds, Params.CmmoBase.Device.Status.IOBus.Inputs);
        }

        /// <summary>One LED per BoolVar of the image: the signal's name beside it, lit by the variable.</summary>
        internal static void AddLeds(FlowLayoutPanel panel, object image)
        {
            panel.Controls.Clear();
            foreach (PropertyInfo property in image.GetType().GetProperties())
            {
                if (!typeof(BoolVar).IsAssignableFrom(property.PropertyType)) continue;
                var signal = (BoolVar)property.GetValue(image, null);
                panel.Controls.Add(new LEDStateControl { Width = 280, Height = 20, LabelText = property.Name, LEDOnOffVarName = signal.FullName });
            }
        }
    }

    /// <summary>The digital outputs of the EXCM controller, one LED per output.</summary>
    public class DigitalOutputsUserControl : UndockableUserControl
    {
        private readonly FlowLayoutPanel leds = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };

        public DigitalOutputsUserControl()
        {
            Size = new System.Drawing.Size(320, 400);
            Controls.Add(leds);
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            DigitalInputsUserControl.AddLeds(leds, Params.CmmoBase.Device.Status.IOBus.Outputs);
        }
    }
}
