/*
 * Binds six value panels to the controller's message parameters and sets up their units, labels
 * and help, in three groups: following error, standstill warning and motion complete. Each group
 * pairs a window panel, which uses the Position unit, with a delay panel, which uses the Time
 * unit. The overridden setup methods each fill in one aspect for the same six panels. The
 * CommunicationAdapter property wraps those panels for synchronisation, and the Enter handlers
 * change the picture to match the group that has focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    public partial class MessagesPage : CmmoBaseMainPage
    {
        /// <summary>
        /// The three illustrations are loaded once in the constructor, and the Enter handlers
        /// switch between them, so the picture always shows the last group that took focus.
        /// </summary>
        private readonly Image imageFollowingError;
        private Image imageDeviceHaltedWindow;
        private Image imageToleranceTime;

        public MessagesPage()
        {
            // This must run first, because it creates pictureBox, which is assigned below, and it
            // wires the Enter handlers that use these images.
            InitializeComponent();

            imageFollowingError = Properties.Resources.ParameterPage_Messages_FollowingError;
            imageDeviceHaltedWindow = Properties.Resources.ParameterPage_MessageStandstill;
            imageToleranceTime = Properties.Resources.ParameterPage_Messages_TargetWindow;            

            // The following error image is shown at the start, matching the group placed highest
            // among the three, at y 60 with TabIndex 1.
            pictureBox.Image = imageFollowingError;
        }

        protected override void SetupDataBinding() 
        {
            // Each panel is linked to the variable of its own group: Window or PositionWindow for
            // the window panels, and Delay for the delay panels.
            valuePanelMaxFollowingError.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.FollowingError.Window;
            valuePanelMessageDelayOffset.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.FollowingError.Delay;
            
            valuePanelMessageWindowVelocityZero.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.Standstillwarning.Window;
            valuePanelMessageDelayVelocityZero.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.Standstillwarning.Delay;
            
            valuePanelMessageWindowPosition.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.MotionComplete.PositionWindow;
            valuePanelMessageDelayMotionComplete   .LimitedValueVarLink = Params.CmmoBase.Data.Controller.Messages.MotionComplete.Delay;
                        
        }



        protected override void SetupUnitTypes() 
        {
            // Unit types follow the same pairing as the bindings, so a window value is shown as a
            // position and a delay as a time.
            valuePanelMaxFollowingError.UnitType = "Position";
            valuePanelMessageDelayOffset.UnitType = "Time";

            valuePanelMessageWindowVelocityZero.UnitType = "Position";
            valuePanelMessageDelayVelocityZero.UnitType = "Time";

            valuePanelMessageWindowPosition.UnitType = "Position";
            valuePanelMessageDelayMotionComplete.UnitType = "Time";

            
        }

        protected override void SetupTranslations() 
        {
            // Each group box gets a key for its caption, and each panel gets a key for its label
            // text.
            groupBoxMessageOffset.TranslationKey = Translations.ParameterPageControllerMessagesFollwoingError.ID;

            valuePanelMaxFollowingError.LabelTranslationKey = Translations.ParameterPageControllerMessagesFollowingErrorValue.ID;
            valuePanelMessageDelayOffset.LabelTranslationKey = Translations.ParameterPageControllerMessagesFollowingErrorDelay.ID;


            groupBoxMessageVelocityZero.TranslationKey = Translations.ParameterPageControllerMessagesVelocityZero.ID;

            valuePanelMessageWindowVelocityZero.LabelTranslationKey = Translations.ParameterPageControllerMessagesVelocityZeroWindow.ID;
            valuePanelMessageDelayVelocityZero.LabelTranslationKey = Translations.ParameterPageControllerMessagesVelocityZeroDelay.ID;


            groupBoxMessageMotionComplete.TranslationKey = Translations.ParameterPageControllerMessagesMotionComplete.ID;

            valuePanelMessageWindowPosition.LabelTranslationKey = Translations.ParameterPageControllerMessagesMotionCompleteWindowPosition.ID;
            valuePanelMessageDelayMotionComplete.LabelTranslationKey = Translations.ParameterPageControllerMessagesMotionCompleteDelay.ID;
        }

        protected override void SetupHelp() 
        {
            // The page names one help file, and each panel adds a bookmark inside it for its own
            // parameter.
            HelpInfo.HelpFile = "Messages";

            valuePanelMaxFollowingError.Bookmark = "MessageMaxFollowingError";
            valuePanelMessageDelayOffset.Bookmark = "MessageMaxFollowingDelay";

            valuePanelMessageWindowVelocityZero.Bookmark = "MessageWindowVelocityZero";
            valuePanelMessageDelayVelocityZero.Bookmark = "MessageDelayVelocityZero";

            valuePanelMessageWindowPosition.Bookmark = "MessageWindowPosition";
            valuePanelMessageDelayMotionComplete.Bookmark = "MessageDelayMotionComplete";
        }

        /// <summary>
        /// Validity is read from the whole Messages variable, not checked one panel at a time.
        /// </summary>
        public override bool IsValid() { return Params.CmmoBase.Data.Controller.Messages.GetVar().Valid; }


        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and a new adapter are built on every get, with one synchronisation
                // unit for each of the six bound panels.
                var fcpSync = new List<SynchronisationUnit>
                                  {
                    new SynchronisationUnitCmmoBase(valuePanelMaxFollowingError),
                    new SynchronisationUnitCmmoBase(valuePanelMessageDelayOffset),
                    
                    new SynchronisationUnitCmmoBase(valuePanelMessageWindowVelocityZero),
                    new SynchronisationUnitCmmoBase(valuePanelMessageDelayVelocityZero),
                    
                    new SynchronisationUnitCmmoBase(valuePanelMessageWindowPosition),
                    new SynchronisationUnitCmmoBase(valuePanelMessageDelayMotionComplete),               
                
                    
                };    

                return new CommunicationAdapter(Translations.ParameterPageControllerMessages.ID,
                        new [] { "UploadControllerMessages" },
                        new [] { "DownloadControllerMessages" },
                        fcpSync.ToArray()
                    );
            }
        }

        #region handling page activation
        /// <summary>
        /// In the designer, both panels of a group use the same handler, so the following error
        /// delay panel also shows this image.
        /// </summary>
        private void valuePanelMaxFollowingError_Enter(object sender, EventArgs e)
        {
            pictureBox.Image = imageFollowingError;
        }


        /// <summary>
        /// Both standstill warning panels, window and delay, are wired to this handler.
        /// </summary>
        private void valuePanelMessageWindowVelocityZero_Enter(object sender, EventArgs e)
        {
            pictureBox.Image = imageDeviceHaltedWindow;
        }

        /// <summary>
        /// Both motion complete panels, window and delay, are wired to this handler.
        /// </summary>
        private void valuePanelMessageWindowPosition_Enter(object sender, EventArgs e)
        {
            pictureBox.Image = imageToleranceTime;
        }
        #endregion
    }
}
