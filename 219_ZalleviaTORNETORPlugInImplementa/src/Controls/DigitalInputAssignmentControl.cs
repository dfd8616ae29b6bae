/*
 * Shows which functions are mapped to one selected digital input. Whenever the selected input, the
 * digital-input configuration or the language changes, UpdateStatus clears the display and runs
 * CheckMapping for every function mapping. Each match appends a translated function name to a
 * read-only text box and moves the LED one colour further. When two or more functions match, the
 * ';'-separated text is split into a drop-down list that replaces the text box. InitSP subscribes
 * to the change events and CleanupSP removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Base;
using Zallevia.EditorSDK;
using Zallevia.Common.Translation;
using CMMPASVarsT = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// Combines a label LED, a read-only text box and a combo box. The text box and the combo box
    /// take the same spot to the right of the LED.
    /// </summary>
    public class DigitalInputAssignmentControl : CmmpAsUserControl
    {
        #region -- Control declarations ---------------------------------------

        /// <summary>
        /// Holds the accumulated, ';'-separated list of matching function names. It is visible when
        /// there is at most one match.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox textBoxDigitalInput;
        /// <summary>
        /// Its colour counts the matches: gray for none, green for one, yellow for two, red for
        /// three or more.
        /// </summary>
        private CmmxLEDStateControl ledDigitalInput;
        /// <summary>
        /// Placed at the same location and width as the text box. It is shown instead of the text
        /// box only when more than one function matches.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboBox cBDigitalInput;
        #endregion -------------------------------------------------------------

        /// <summary>
        /// Starts as NotAssigned, so UpdateStatus shows nothing until a caller sets DigitalInput.
        /// </summary>
        private CMMPASVarsT.DigitalInputsEnum m_digitalInput = CMMPASVarsT.DigitalInputsEnum.NotAssigned;

        public DigitalInputAssignmentControl() : base()
        {
            // Builds the child controls. The combo box is added first, but Clear and CheckMapping
            // control which of the two overlapping controls is visible.
            InitializeComponent();
        }

        #region -- Component Designer generated code --

        private void InitializeComponent()
        {
            this.textBoxDigitalInput = new Zallevia.EditorSDK.Forms.TextBox();
            this.ledDigitalInput = new CmmxLEDStateControl();
            this.cBDigitalInput = new Zallevia.EditorSDK.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // TextBoxDigitalInput
            // 
            this.textBoxDigitalInput.Location = new System.Drawing.Point(95, 0);
            this.textBoxDigitalInput.Name = "textBoxDigitalInput";
            this.textBoxDigitalInput.ReadOnly = true;
            this.textBoxDigitalInput.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput.TabIndex = 1;
            this.textBoxDigitalInput.TabStop = false;
            this.textBoxDigitalInput.Text = "";
            this.textBoxDigitalInput.ValueVarLink = null;
            // 
            // ledDigitalInput
            // 
            this.ledDigitalInput.Command = null;
            this.ledDigitalInput.LabelText = "DIN";
            this.ledDigitalInput.LabelTranslationKey = null;
            this.ledDigitalInput.LabelWidth = 68;
            this.ledDigitalInput.LEDColor = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmxLedPictureBox.LED_STATI.YELLOW;
            this.ledDigitalInput.LEDType = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmxLedPictureBox.LED_TYPES.SQUARE;
            this.ledDigitalInput.LinkedVar = null;
            this.ledDigitalInput.Location = new System.Drawing.Point(0, 0);
            this.ledDigitalInput.Name = "ledDigitalInput";
            this.ledDigitalInput.Size = new System.Drawing.Size(96, 20);
            this.ledDigitalInput.TabIndex = 2;
            // 
            // cBDigitalInput
            // 
            this.cBDigitalInput.BackColor = System.Drawing.SystemColors.Control;
            this.cBDigitalInput.ComboBoxFilter = null;
            this.cBDigitalInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBDigitalInput.Location = new System.Drawing.Point(95, 0);
            this.cBDigitalInput.Name = "cBDigitalInput";
            this.cBDigitalInput.Size = new System.Drawing.Size(200, 21);
            this.cBDigitalInput.TabIndex = 3;
            this.cBDigitalInput.Translate = false;
            //
            // Add controls to DigitalInputAssignmentControl
            //
            this.Controls.Add(this.cBDigitalInput);
            this.Controls.Add(this.ledDigitalInput);
            this.Controls.Add(this.textBoxDigitalInput);
            this.Name = "DigitalInputAssignmentControl";
            this.Size = new System.Drawing.Size(300, 24);
            this.ResumeLayout(false);
        }
        #endregion -------------------------------------------------------------

        #region -- Check help info -------------------------------------------

        /// <summary>
        /// Write-only. It passes one help bookmark to all three child controls, so help is the same
        /// whichever control is visible.
        /// </summary>
        public string Bookmark
        {
            set
            {
                this.ledDigitalInput.HelpInfo.Bookmark = value;
                this.textBoxDigitalInput.HelpInfo.Bookmark = value;
                this.cBDigitalInput.HelpInfo.Bookmark = value;
            }
        }
        #endregion ---------------------------------------------------------------

        #region -- SuspendingUserControlAdapter implementation -------------------------

        /// <summary>
        /// Subscribes to changes of the digital-input configuration and to language switches. It
        /// then refreshes once, so the display matches the current mappings without waiting for an
        /// event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.GetVar().ValueChanged += new EventHandler(DigitalInputs_ValueChanged);

            ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);

            UpdateStatus();
        }

        /// <summary>
        /// Removes the handlers subscribed in InitSP. This works with new delegate instances
        /// because C# delegates compare equal by target and method. Removal happens before base
        /// cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.GetVar().ValueChanged -= new EventHandler(DigitalInputs_ValueChanged);

            ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);

            base.CleanupSP();
        }
        #endregion

        #region -- Variables wndtrace related methods --

        /// <summary>
        /// Setting the input immediately rebuilds the whole display for the new input.
        /// </summary>
        public CMMPASVarsT.DigitalInputsEnum DigitalInput
        {
            get
            {
                return this.m_digitalInput;
            }
            set
            {
                this.m_digitalInput = value;
                this.UpdateStatus();
            }
        }

        /// <summary>
        /// Passes straight through to the LED's label. No state is stored in this control.
        /// </summary>
        public string LabelTranslationKey
        {
            get
            {
                return ledDigitalInput.LabelTranslationKey;
            }
            set
            {
                ledDigitalInput.LabelTranslationKey = value;
            }
        }

        /// <summary>
        /// Sets the baseline state that CheckMapping builds on: empty text, gray LED, an empty
        /// hidden combo box and a visible text box.
        /// </summary>
        private void Clear()
        {
            // Clear text and reset colors
            textBoxDigitalInput.Text = string.Empty;
            textBoxDigitalInput.Show();
            ledDigitalInput.LEDColor = CmmxLedPictureBox.LED_STATI.GRAY;

            // Clear combo box and hide it
            this.cBDigitalInput.Items.Clear();
            this.cBDigitalInput.Hide();
        }

        /// <summary>
        /// Rebuilds the display from scratch by resetting it and then checking every known function
        /// mapping against DigitalInput. The order of the calls sets the order of the names in the
        /// text and the combo list.
        /// </summary>
        private void UpdateStatus()
        {
            // Runs before the early returns, so a missing ServiceProvider or an unassigned input
            // still leaves an empty, gray display instead of stale text.
            Clear();

            // Check if translation table is injected already
            if (ServiceProvider == null) return;

            // If nothing assigned, exit
            if (this.m_digitalInput == CMMPASVarsT.DigitalInputsEnum.NotAssigned) return;

            // The number argument is appended to the name. Position-selector bits pass 0 to 7,
            // matching their index. Cam selectors pass their index plus one, 1 to 16. A value of
            // -1 appends nothing.
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[0].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 0);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[1].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[2].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 2);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[3].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 3);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[4].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 4);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[5].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 5);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[6].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 6);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[7].Mapping.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorBit.ID, 7);

            // Jog inputs have no index, so -1 keeps the name bare.
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogNegative.FullName, Translations.IOConfigurationDigitalInputsJogNegative.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogPositive.FullName, Translations.IOConfigurationDigitalInputsJogPositive.ID, -1);

            // Cam selector numbering is one-based. For example, CamSelector[0] mapped to this
            // input appends the cam curve text followed by " 1".
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[0].Mapping.FullName, Translations.CamCourveNumber.ID, 1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[1].Mapping.FullName, Translations.CamCourveNumber.ID, 2);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[2].Mapping.FullName, Translations.CamCourveNumber.ID, 3);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[3].Mapping.FullName, Translations.CamCourveNumber.ID, 4);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[4].Mapping.FullName, Translations.CamCourveNumber.ID, 5);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[5].Mapping.FullName, Translations.CamCourveNumber.ID, 6);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[6].Mapping.FullName, Translations.CamCourveNumber.ID, 7);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[7].Mapping.FullName, Translations.CamCourveNumber.ID, 8);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[8].Mapping.FullName, Translations.CamCourveNumber.ID, 9);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[9].Mapping.FullName, Translations.CamCourveNumber.ID, 10);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[10].Mapping.FullName, Translations.CamCourveNumber.ID, 11);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[11].Mapping.FullName, Translations.CamCourveNumber.ID, 12);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[12].Mapping.FullName, Translations.CamCourveNumber.ID, 13);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[13].Mapping.FullName, Translations.CamCourveNumber.ID, 14);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[14].Mapping.FullName, Translations.CamCourveNumber.ID, 15);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[15].Mapping.FullName, Translations.CamCourveNumber.ID, 16);

            // These functions each use a single mapping variable read by name, so no number is
            // appended.
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Start.FullName, Translations.IOConfigurationDigitalInputsPositionSelectorStart.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.TeachPosition.FullName, Translations.IOConfigurationDigitalInputsAssignmentTeachPosition.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.SavePosition.FullName, Translations.IOConfigurationDigitalInputsAssignmentSavePosition.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.SampleInput.FullName, Translations.IOConfigurationDigitalInputsSampleInput.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.DigitalHalt.FullName, Translations.IOConfigurationDigitalInputsDigitalHalt.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.InitialMode.FullName, Translations.IOConfigurationDigitalInputsInitialMode.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Brake.FullName, Translations.IOConfigurationDigitalInputsBrake.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Sync.FullName, Translations.IOConfigurationDigitalInputsSync.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.HomingSwitch.FullName, Translations.IOConfigurationDigitalInputsHomingSwitch.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.HomingStart.FullName, Translations.IOConfigurationDigitalInputsHomingStart.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.Stop.FullName, Translations.IOConfigurationDigitalInputsStop.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.CombinedStartStop.FullName, Translations.IOConfigurationDigitalInputsCombinedStartStop.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToSTARTPosition.FullName, Translations.IOConfigurationDigitalInputsGoToSTARTPosition.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToHOMEPosition.FullName, Translations.IOConfigurationDigitalInputsGoToHOMEPosition.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition1.FullName, Translations.IOConfigurationDigitalInputsGoToFollowingPosition1.ID, -1);
            CheckMapping(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition2.FullName, Translations.IOConfigurationDigitalInputsGoToFollowingPosition2.ID, -1);
            // These four calls pass fixed enum values instead of reading a configured mapping.
            // DigitalInput4 to DigitalInput7 therefore always list these functions, in addition to
            // any configured ones.
            CheckMapping(CMMPASVarsT.DigitalInputsEnum.DigitalInput4, Translations.IOConfigurationDigitalInputsPowerStageEnable.ID, -1);
            CheckMapping(CMMPASVarsT.DigitalInputsEnum.DigitalInput5, Translations.IOConfigurationDigitalInputsControllerEnable.ID, -1);
            CheckMapping(CMMPASVarsT.DigitalInputsEnum.DigitalInput6, Translations.IOConfigurationDigitalInputsLimitSwitchLeft.ID, -1);
            CheckMapping(CMMPASVarsT.DigitalInputsEnum.DigitalInput7, Translations.IOConfigurationDigitalInputsLimitSwitchRight.ID, -1);
        }

        /// <summary>
        /// Looks up the named global variable and casts its integer value to the input enum. It
        /// then uses the enum overload for the comparison and display update.
        /// </summary>
        private void CheckMapping(string variableName, string translationKey, int number)
        {
            CheckMapping((CMMPASVarsT.DigitalInputsEnum)ServiceProvider.GlobalVariables[variableName].Value.IntValue, translationKey, number);
        }

        /// <summary>
        /// Moves the LED one step per match: gray, then green, then yellow, then red. Red is left
        /// unchanged, so four or more matches still show red.
        /// </summary>
        private void UpdateLED()
        {
            if (ledDigitalInput.LEDColor == CmmxLedPictureBox.LED_STATI.GRAY)
            {
                ledDigitalInput.LEDColor = CmmxLedPictureBox.LED_STATI.GREEN;
            }
            else if (ledDigitalInput.LEDColor == CmmxLedPictureBox.LED_STATI.GREEN)
            {
                ledDigitalInput.LEDColor = CmmxLedPictureBox.LED_STATI.YELLOW;
            }
            else if (ledDigitalInput.LEDColor == CmmxLedPictureBox.LED_STATI.YELLOW)
            {
                ledDigitalInput.LEDColor = CmmxLedPictureBox.LED_STATI.RED;
            }
        }

        /// <summary>
        /// If the mapping targets the displayed input, this appends the translated name to the
        /// text. In every case it then decides between text box and combo box from the current
        /// text.
        /// </summary>
        private void CheckMapping(CMMPASVarsT.DigitalInputsEnum input, string translationKey, int number)
        {
            if (input == DigitalInput)
            {
                // The LED is advanced before the separator check. After this step, the colour
                // tells whether this is the first match.
                UpdateLED();

                // Yellow or red here means an earlier match already wrote text, so a ';' is needed
                // before the new name. For example, first match "A" turns the LED green with text
                // "A". A second match "B" turns it yellow, giving "A;B".
                if (ledDigitalInput.LEDColor == CmmxLedPictureBox.LED_STATI.YELLOW ||
                    ledDigitalInput.LEDColor == CmmxLedPictureBox.LED_STATI.RED)
                {
                    textBoxDigitalInput.Text += ";";
                }

                // The name is looked up in the active language, which is why a language change
                // triggers a full rebuild.
                string translated = ServiceProvider.TransTable[translationKey].TranslatedMsg;
                if (number == -1)
                {
                    textBoxDigitalInput.Text += translated;
                }
                else
                {
                    textBoxDigitalInput.Text += translated + " " + number;
                }

                // Filter from all ":"
                textBoxDigitalInput.Text = textBoxDigitalInput.Text.Replace(":", "");
            }

            // This runs on every call, including calls that did not match, so the visible control
            // always matches the text accumulated so far. With n separators there are n+1 entries.
            string[] splitToCreateComboInput = textBoxDigitalInput.Text.Split(';');

            if (splitToCreateComboInput != null)
            {
                switch (splitToCreateComboInput.Length)
                {
                    case 0:
                    // A single entry, such as one name or empty text, stays in the plain text box.
                    case 1:
                        {
                            this.textBoxDigitalInput.Show();
                            this.cBDigitalInput.Hide();
                        }
                        break;
                    default:
                        {
                            // The list is rebuilt from the full text each time, so repeated calls
                            // do not duplicate items. Selecting index 0 makes the closed drop-down
                            // show the first matching function.
                            this.cBDigitalInput.Items.Clear();
                            this.cBDigitalInput.Items.AddRange(textBoxDigitalInput.Text.Split(';'));
                            this.cBDigitalInput.SelectedIndex = 0;
                            this.textBoxDigitalInput.Hide();
                            this.cBDigitalInput.Show();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Any change to the digital-input configuration can move mappings onto or off this input,
        /// so the whole display is recomputed.
        /// </summary>
        private void DigitalInputs_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Recomputing rebuilds the text from the translation table, so the names appear in the new
        /// language.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }
        #endregion
    }
}
