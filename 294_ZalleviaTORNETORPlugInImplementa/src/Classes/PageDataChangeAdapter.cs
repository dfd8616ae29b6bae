/*
 * Base for single-page change adapters: it keeps the page type and the service provider and leaves
 * the changed flag to subclasses. Changing the provider calls CleanSP while the old one is still
 * set, then calls InitSP after the new one is stored.
 */
using System;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public abstract class PageDataChangeAdapter : IPageDataChangeAdapter
    {
        private Type pageType;
        private IEditorServiceProvider serviceProvider;

        public abstract bool DataChanged { get; }

        public abstract void SetDataChanged();

        public abstract void ResetDataChanged();

        public PageDataChangeAdapter(Type pageType)
        {
            this.pageType = pageType;
        }

        protected ICMAXVarsT Params
        {
            // Casts the provider's global variables to ICMAXVarsT, so a service provider must be
            // set before this is read.
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        } 

        public Type PageType
        {
            get { return this.pageType; }
        }

        public Type[] ChildPageTypes
        {
            // Returns null, not an empty array, for a page without children.
            get { return null; }
        }

        public IEditorServiceProvider ServiceProvider
        {
            get { return this.serviceProvider; }
            set
            {
                if (this.serviceProvider != null)
                {
                    this.CleanSP();
                }
                this.serviceProvider = value;
                if (this.serviceProvider != null)
                {
                    this.InitSP();
                }
            }
        }

        protected virtual void InitSP()
        {
        }

        protected virtual void CleanSP()
        {
        }
    }
}
