/*
 * Base online page: a user control that can be selected as a tab and keeps a table of cyclic
 * commands, one per communication method, each with its polling interval. Subclasses fill the
 * table by overriding SetupCyclicCommands, which InitSP calls after the base initialization, and
 * may add or remove entries through the protected helpers. Callers read the table back as two
 * arrays, method names and intervals, built from the same dictionary.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public class CmmoBaseOnlinePage : CmmoBaseUserControl, ITabSelection
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Keyed by CommunicationMethod, so the table never holds two commands for the same method.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, CyclicCommand> _cyclicCommands = new System.Collections.Generic.Dictionary<string, CyclicCommand>();

        public CmmoBaseOnlinePage()
		{
			InitializeComponent();
            // add this to avoid a font scaling issue
            this.AutoScaleMode = AutoScaleMode.None;  
		}
        
        /// <summary>
        /// Subclasses that override SetupCyclicCommands get it called only after base.InitSP has
        /// finished.
        /// </summary>
        protected override void InitSP()
		{
			base.InitSP();

		    SetupCyclicCommands();
		}

        
        /// <summary>
        /// The tab selection hooks do nothing here; derived pages override them.
        /// </summary>
        public virtual void OnSelection()
        {
        }

        public virtual void OnDeselection()
        {
        }

        /// <summary>
        /// Both this method and GetCyclicIntervals walk the same Values collection. Index i of the
        /// two arrays therefore pairs one method with its interval, as long as no command is added
        /// or removed between the two calls. An empty table gives empty arrays, not null.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            string[] cyclicCommands = new string[_cyclicCommands.Count];
            int idx = 0;
            foreach (CyclicCommand cyclicCommand in _cyclicCommands.Values)
            {
                cyclicCommands[idx++] = cyclicCommand.CommunicationMethod;
            }

            return cyclicCommands;
        }

        public int[] GetCyclicIntervals()
        {
            int[] cyclicIntervals = new int[_cyclicCommands.Count];
            int idx = 0;
            foreach (CyclicCommand cyclicCommand in _cyclicCommands.Values)
            {
                cyclicIntervals[idx++] = cyclicCommand.Interval;
            }

            return cyclicIntervals;
        }

        /// <summary>
        /// By default a page always reports itself valid.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        protected virtual void SetupCyclicCommands()
        {

        }

        protected CyclicCommand AddCyclicCommand(string communicationMethod, int interval)
        {
            CyclicCommand cyclicCommand = new CyclicCommand(communicationMethod, interval);

            AddCyclicCommand(cyclicCommand);

            // The created command is returned so the caller can later remove it by reference.
            return cyclicCommand;
        }

        protected void AddCyclicCommand(CyclicCommand cyclicCommand)
        {
            // a page that polls a method its base page polls already (the EMCA's homing page, the limit switch position)
            // keeps one command of it, its own
            _cyclicCommands[cyclicCommand.CommunicationMethod] = cyclicCommand;
        }

        protected void RemoveCyclicCommand(CyclicCommand cyclicCommand)
        {
            // ContainsValue compares against the stored commands. If a later command for the same
            // method has replaced this one, nothing is removed, so a replaced command cannot take
            // its successor with it.
            if (_cyclicCommands.ContainsValue(cyclicCommand))
            {
                _cyclicCommands.Remove(cyclicCommand.CommunicationMethod);
            }
        }

        protected void RemoveCyclicCommand(string communicationMethod)
        {
            if (_cyclicCommands.ContainsKey(communicationMethod))
            {
                _cyclicCommands.Remove(communicationMethod);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // CmmoBaseOnlinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "CmmoBaseOnlinePage";
            this.Size = new System.Drawing.Size(800, 216);
            this.ResumeLayout(false);
        } 
        #endregion
    }
}
