using System;
using System.Linq;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using System.Drawing;

namespace Zallevia.CoDeSys.Management
{
    [TypeGuid("{5328D9CB-0F7D-415d-A20B-573A959C84BC}")]
    public class CustomizationProvider : IOEMCustomizationProvider
    {
        private static Font _font;

        static CustomizationProvider()
        {
            if (SystemInstances.Engine != null)
            {
                //SystemInstances is already initialized -
                SystemInstances.Engine.UIReady += Engine_UIReady;                
            }
            else
            {
                // or SystemInstances are get initialized afterwards
                ComponentManager.Singleton.AllSystemInstancesCreated += Engine_Created;                
            }
        }

        private static void Engine_Created(object sender, EventArgs e)
        {
            ComponentManager.Singleton.AllSystemInstancesCreated -= Engine_Created;
            SystemInstances.Engine.UIReady += Engine_UIReady;
        }

        private static void Engine_UIReady()
        {
            SystemInstances.Engine.UIReady -= Engine_UIReady;
            if (!OptionHelper.UseDefaultFontOption)
            {
                _font = OptionHelper.FontOption;                
            }
            SystemInstances.OptionStorage.OptionChanged += OptionStorage_OptionChanged;
            Application.Idle += Application_Idle;
            UpdateFont(true);
        }

        //This event handler is called each time the option store
        //fires the OptionChanged event
        private static void OptionStorage_OptionChanged(object sender, _3S.CoDeSys.Core.Options.OptionEventArgs e)
        {
            //Check if the change involves the font option
            if (OptionHelper.IsFontOptionKey(e.OptionKey.Name))
            {
                if (OptionHelper.UseDefaultFontOption)
                {
                    _font = null; //use default font
                }
                else
                {
                    _font = OptionHelper.FontOption;
                }
                // Notify all open forms about the new font
                UpdateFont(true);
            }            
        }

        //Use this handler to notify all open forms each time the
        //application run out of idle state
        private static void Application_Idle(object sender, EventArgs e)
        {
            UpdateFont(false);
        }
        
        //Update all Forms if either the FontOption changed (force = true)
        //or the application got idle (force = false).
        private static void UpdateFont(bool force)
        {
            //If no font has been specified, the UI helpers will
            //use their defauft font, thus we may return here.
            if (_font == null && !force) return;

            //Get all open forms. Where you test if their font has been changed.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(form => !Equals(form.Font, _font)))
            {
                var currentForm = form;
                //Check if this form is inside of a worker thread
                if (form.InvokeRequired)
                {
                    //Marshall the new font setting assignment to the context of the UI thread
                    form.BeginInvoke(new Action(() => { currentForm.Font = _font; }));
                }
                else
                {
                    form.Font = _font;
                } 
            }
        }
        #region IOEMCustomizationProvider Members
        public bool HasValue(string stSection, string stKey)
        {
            return false;
        }

        public object GetValue(string stSection, string stKey)
        {
            return null;
        }
        #endregion
    }
}
