/*
 * Combines several page change adapters into one adapter for a parent page and forwards each call
 * and the service provider to every child in array order. The combined changed flag is true as
 * soon as any child reports a change, and setting or resetting the flag is passed on to all
 * children.
 */
using System;
using System.Collections;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	public class MultipageDataChangeAdapter : IPageDataChangeAdapter
	{
		private readonly IPageDataChangeAdapter[] m_childPageAdapters;
		private readonly Type m_pageType;
		private IEditorServiceProvider m_serviceProvider;

		/// <summary>
		/// With no child adapters the array is empty, so DataChanged stays false and the other
		/// calls do nothing.
		/// </summary>
		public MultipageDataChangeAdapter(Type pageType, params IPageDataChangeAdapter[] childPageAdapters)
		{
			this.m_pageType = pageType;
			this.m_childPageAdapters = childPageAdapters;
		}

		public Type PageType
		{
			get { return m_pageType; }
		}

		public Type[] ChildPageTypes
		{
			get
			{
				ArrayList pageTypes = new ArrayList();
				foreach (IPageDataChangeAdapter adapter in m_childPageAdapters)
				{
					pageTypes.Add(adapter.PageType);
				}
				// A new array is built on every read, in the same order as the children.
				return (Type[])pageTypes.ToArray(typeof(Type));
			}
		}

		public bool DataChanged
		{
			get
			{
				foreach (IPageDataChangeAdapter child in this.m_childPageAdapters)
				{
					// Returns at the first changed child, so later children are not queried.
					if (child.DataChanged)
						return true;
				}

				return false;
			}
		}

		public IEditorServiceProvider ServiceProvider
		{
			get { return m_serviceProvider; }

			set
			{
				m_serviceProvider = value;
				foreach (IPageDataChangeAdapter child in this.m_childPageAdapters)
				{
					child.ServiceProvider = m_serviceProvider;
				}
			}
		}

		public void SetDataChanged()
		{
			foreach (IPageDataChangeAdapter child in this.m_childPageAdapters)
			{
				child.SetDataChanged();
			}
		}

		public void ResetDataChanged()
		{
			foreach (IPageDataChangeAdapter child in this.m_childPageAdapters)
			{
				child.ResetDataChanged();
			}
		}
	}
}
