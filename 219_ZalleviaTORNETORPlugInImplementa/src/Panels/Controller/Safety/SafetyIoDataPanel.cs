using System.Drawing;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    /// <summary>The I/O tab of the safety module in option slot 3: the states of its inputs and outputs (read from the device).</summary>
    public class SafetyIoDataPanel : SafetyBasePanel
    {
        private readonly Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox();
        private readonly Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox();
        private Zallevia.EditorSDK.Forms.CheckBox[] inputs;
        private Zallevia.EditorSDK.Forms.CheckBox[] outputs;

        public SafetyIoDataPanel()
        {
            inputs = CreateCheckBoxes(groupBoxInputs, new Point(10, 260), "DIN40", "DIN41", "DIN42", "DIN43", "DIN44", "DIN45", "DIN46", "DIN47", "DIN48", "DIN49");
            outputs = CreateCheckBoxes(groupBoxOutputs, new Point(280, 260), "DOUT40", "DOUT41", "DOUT42", "C");
        }

        private Zallevia.EditorSDK.Forms.CheckBox[] CreateCheckBoxes(Zallevia.EditorSDK.Forms.GroupBox groupBox, Point location, params string[] names)
        {
            groupBox.Location = location;
            groupBox.Size = new Size(250, 30 + 22 * names.Length);
            var boxes = new Zallevia.EditorSDK.Forms.CheckBox[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                boxes[i] = new Zallevia.EditorSDK.Forms.CheckBox
                {
                    Text = names[i],
                    Location = new Point(10, 20 + 22 * i),
                    Size = new Size(220, 20),
                    Enabled = false
                };
                groupBox.Controls.Add(boxes[i]);
            }
            Controls.Add(groupBox);
            return boxes;
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            var module = Params.CmmpAs.Controller.Safety.S3;
            Variable[] inputVars =
            {
                module.ModuleSafetyIODin40, module.ModuleSafetyIODin41, module.ModuleSafetyIODin42, module.ModuleSafetyIODin43,
                module.ModuleSafetyIODin44, module.ModuleSafetyIODin45, module.ModuleSafetyIODin46, module.ModuleSafetyIODin47,
                module.ModuleSafetyIODin48, module.ModuleSafetyIODin49
            };
            Variable[] outputVars = { module.ModuleSafetyIODout40, module.ModuleSafetyIODout41, module.ModuleSafetyIODout42, module.ModuleSafetyIOC };
            for (int i = 0; i < inputs.Length; i++) inputs[i].CheckedVarLink = inputVars[i];
            for (int i = 0; i < outputs.Length; i++) outputs[i].CheckedVarLink = outputVars[i];
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            groupBoxInputs.TranslationKey = "SafetyIODataInputs";
            groupBoxOutputs.TranslationKey = "SafetyIODataOutputs";
        }
    }
}
