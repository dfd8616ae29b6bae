/*
 * Base implementation of a feature that can be enabled, described in translated text, and
 * optionally switched between named options identified by Guids. Descriptions and switch texts are
 * stored untranslated and passed through the service provider's translation table on each read.
 * OnSwitched raises Switched with the chosen Guid, and setting Enabled raises EnabledChanged;
 * subclasses override these to react.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.Scan
{
    public class Feature : IFeature
    {
        public delegate void SwitchedEventHandler(object sender, FeatureEventArgs e);
        public event SwitchedEventHandler Switched;

        public event EventHandler EnabledChanged;

        public Guid Id { get; private set; }
        
        public virtual bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // EnabledChanged fires on every assignment, even when the value does not change.
                enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, new EventArgs());
            }
        }
        
        private readonly string description;
        public virtual string Description
        {
            get
            {
                // The description field stays null when only the first two constructors run, so
                // such subclasses override this property, as PingFeature does.
                return TranslationParams != null ? ServiceProvider.TransTable.Translate(description, TranslationParams) : ServiceProvider.TransTable.Translate(description);
            }
        }
        
        public bool Switchable
        {
            get 
            {
                // This goes through the Switches getter, which builds a translated copy just to
                // test the count.
                return Switches != null && Switches.Count > 0;
            }
        }

        private Dictionary<Guid, string> switches;
        public Dictionary<Guid, string> Switches
        {
            get
            {
                // A null dictionary and an empty one both yield null. Otherwise a new translated
                // copy is returned, so edits to it do not reach the feature.
                if (switches != null && switches.Count > 0)
                {
                    var resultDic = new Dictionary<Guid, string>();

                    foreach (var switche in switches)
                        resultDic.Add(switche.Key, ServiceProvider.TransTable.Translate(switche.Value));

                    return resultDic;
                }
                else
                    return null;

            }
            protected set { switches = value; }
        }

        public string GetSwitchText(Guid switchGuid)
        {
            string switchText = "";
            // This reads the raw field, so switches must have been set; an unknown Guid gives an
            // empty string.
            if(switches.TryGetValue(switchGuid, out switchText))
                return ServiceProvider.TransTable.Translate(switchText);

            return string.Empty;
        }

        public virtual void OnSwitched(Guid guid)
        {
            if (Switched != null)
                Switched(this, new FeatureEventArgs(guid));
        }

        public virtual Image Image16x16
        {
            get;
            private set;
        }

        public IScanHandler ScanHandler
        {
            get;
            private set;
        }

        protected IEditorServiceProvider ServiceProvider { get; set; }

        public string[] TranslationParams { get; private set; }

        /// <summary>
        /// Features start enabled unless a setter changes that.
        /// </summary>
        private bool enabled = true;

        protected Feature(IEditorServiceProvider serviceProvider)
        {
            // Each instance gets a new Id, so two features with identical content still differ.
            this.Id = System.Guid.NewGuid();
            this.ServiceProvider = serviceProvider;
            this.ScanHandler = null;
            this.TranslationParams = null;
        }

        public Feature(IEditorServiceProvider serviceProvider, IScanHandler scanHandler)
            : this(serviceProvider)
        {
            this.ScanHandler = scanHandler;
        }

        public Feature(IEditorServiceProvider serviceProvider, string description, Image image16x16, IScanHandler scanHandler)
            : this(serviceProvider, scanHandler)
        {
            this.Image16x16 = image16x16;
            this.description = description;
        }

        public Feature(IEditorServiceProvider serviceProvider, string description, Image image16x16, string[] translationParams, IScanHandler scanHandler)
            : this(serviceProvider, description, image16x16, scanHandler)
        {
            TranslationParams = translationParams;
        }
    }
}
