/*
 * Shows a Profibus master option card that has only the controls inherited from BaseCard, sized by
 * its designer code to 1353 by 547. The constructor builds that layout, points the help file at
 * the class name and then disables the card address through the base class. It adds no grid and
 * does not override InitSP or resizing.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Hmi.DataProviders;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Hmi.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Services;
using Params = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;


#region Namespace
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
#endregion
    /// <summary>
    /// Summary description for ProfibusMasterCard.
    /// </summary>
    public class ProfibusMasterCard : BaseCard
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Profibus master card constructor.
        /// </summary>
        /// <param name="cardConfiguration"></param>
        public ProfibusMasterCard(OptionCardConfiguration cardConfiguration)
          :base(cardConfiguration)
        {
          InitializeComponent();

          // Set HelpFile...
          HelpInfo.HelpFile = this.GetType().Name;

          // Runs last in the constructor, after the designer layout and help file are in place.
          DisableCardAddress();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          // The designer container is released only on managed disposal; base disposal always
          // runs.
          if(disposing)
          {
            if(components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).BeginInit();
            this.SuspendLayout();
            //
            // cardPicture
            //
            this.cardPicture.HelpInfo.Bookmark = "";
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            this.cardPicture.HelpInfo.HelpFile = null;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfibusMasterCard";
            this.Size = new System.Drawing.Size(1353, 547);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
