/*
 * Tracks, for each editor page type, whether the data shown on that page has been changed. The
 * constructor builds one change adapter per page: controller, axis X (index 0) and axis Y (index
 * 1). It stores each adapter in a hashtable keyed by page type, so a page's Type finds its
 * adapter. Parameter-based adapters are given parameter full names read from the global variables
 * and share one ParameterChangeObserver; other adapters wrap per-axis observer objects. The set,
 * reset and query methods then only look up the adapter for a page type, or walk all stored
 * adapters.
 */
using System;
using System.Collections;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Represents the manager class for data change notification of the plug-in.
	/// </summary>
	public class PageDataChangeObserver : IDisposable
	{
		/// <summary>
		/// Must be assigned before any adapter is built, because Params reads the global variables
		/// through it.
		/// </summary>
		private IEditorServiceProvider serviceProvider;
		/// <summary>
		/// One instance is shared by every PageParameterChangeAdapter created here.
		/// </summary>
		private ParameterChangeObserver parameterChangeObserver;

		/// <summary>
		/// Maps a page Type to its IPageDataChangeAdapter. A multipage adapter is stored once under
		/// its own page type and again under each child page type, so Values can hold the same
		/// adapter more than once.
		/// </summary>
		private Hashtable adapters = new Hashtable();

		/// <summary>
		/// Initializes a new instance of the <see cref="PageDataChangeObserver"/> class
		/// </summary>
		/// <param name="serviceProvider">
		/// Provides access to an object that provides editor specific services.
		/// </param>
		public PageDataChangeObserver(IEditorServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;

			// Created before the Init methods run, since every parameter adapter built there
			// receives this reference.
			parameterChangeObserver = new ParameterChangeObserver(serviceProvider);

			// The controller page is watched through one parameter, the device instance name.
			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ControllerPage),
				parameterChangeObserver, 
				new string[]{Params.System.DeviceInstanceName.FullName}));

			// X is registered before Y, but the hashtable does not keep insertion order, so the
			// loops over Values do not follow it.
			InitDataChangeAdaptersAxisX();
			InitDataChangeAdaptersAxisY();
		}

		/// <summary>
		/// Gets the plug-in global data
		/// </summary>
		private ICMAXVarsT Params
		{
			get
			{
				// Casts the editor's global variable collection to the plug-in's typed interface.
				// A collection of another type makes this cast throw InvalidCastException.
				return (ICMAXVarsT)serviceProvider.GlobalVariables;
			}
		}
		/// <summary>
		/// Sets the data changed state of the page to a true state
		/// </summary>
		/// <param name="page">
		/// Specifies the page instance.
		/// </param>
		public void SetDataChanged(Type page)
		{
			((IPageDataChangeAdapter)adapters[page]).SetDataChanged();
		}
		/// <summary>
		/// Sets the data changed state of the page to the false state
		/// </summary>
		/// <param name="page">
		/// Specifies the page instance.
		/// </param>
		public void ResetDataChanged(Type page)
		{
			((IPageDataChangeAdapter)adapters[page]).ResetDataChanged();
		}

		/// <summary>
		/// Sets the data changed state of all pages to the false state
		/// </summary>
		public void ResetDataChanged()
		{
			// Because a multipage adapter appears under several keys, it is reset once per key.
			// Repeating the reset has the same result as doing it once.
			foreach (IPageDataChangeAdapter adapter in adapters.Values) 
			{
				adapter.ResetDataChanged();
			}
		}
		/// <summary>
		/// Queries the data changed state of the page with a certain page type.
		/// </summary>
		/// <param name="page">
		/// Specifies the page instance.
		/// </param>
		/// <returns>
		/// True if the data has changed; otherwise, false 
		/// </returns>
		public bool IsDataChanged(Type page)
		{
			// Unlike SetDataChanged and ResetDataChanged(Type), this overload guards the lookup. A
			// page type that was never registered yields false instead of a NullReferenceException
			// from the null that Hashtable returns for a missing key.
			if (adapters.Contains(page))
			{
				return ((IPageDataChangeAdapter)adapters[page]).DataChanged;
			}
			return false;
		}
		/// <summary>
		/// Queries the data changed state of all pages
		/// </summary>
		/// <returns>
		/// True if one of the pages has its data changed.
		/// </returns>
		public bool IsDataChanged()
		{
			// Returns at the first adapter reporting a change, so the order of Values only affects
			// how many adapters are checked, not the result.
			foreach (IPageDataChangeAdapter adapter in adapters.Values)
			{
				if (adapter.DataChanged)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Each registration reads its parameter full names from Axis[0]. Page types must be
		/// distinct across both axes and across all child pages, because Hashtable.Add throws
		/// ArgumentException on a duplicate key.
		/// </summary>
		private void InitDataChangeAdaptersAxisX()
		{
			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ConfigurationPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Configuration.GetVar().FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(AxisLineXPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[0].Name.FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ConfigurationXPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[0].Configuration.GetVar().FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ApplicationDataXPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[0].ApplicationData.GetVar().FullName}));

			// The homing page also lists the zero-point offset, which the measure position page
			// below lists too.
			AddChangeAdapter(new PageParameterChangeAdapter(typeof(HomingXPage), 
				parameterChangeObserver, 
				new string[]
				{Params.CMAX.Axis[0].HomingData.Method.FullName, 
				 Params.CMAX.Axis[0].HomingData.Velocity.FullName, 
				 Params.CMAX.Axis[0].MeasureData.Position.OffsetAxisZeroPoint.FullName}));

			// The measure page groups two child pages, position and force. Each child has its own
			// parameter list, and all three page types are keyed to this one adapter.
			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(MeasureXPage), 
				new PageDataChangeAdapter[]{
					new PageParameterChangeAdapter(typeof(MeasurePositionXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].MeasureData.Position.OffsetAxisZeroPoint.FullName,
						Params.CMAX.Axis[0].MeasureData.Position.ProjectZeroPoint.FullName,
						Params.CMAX.Axis[0].MeasureData.Position.SoftwareLimitPositive.FullName,
						Params.CMAX.Axis[0].MeasureData.Position.SoftwareLimitNegative.FullName}),
					new PageParameterChangeAdapter(typeof(MeasureForceXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].MeasureData.Force.NegativeDirection.PermissibleForce.FullName,
						Params.CMAX.Axis[0].MeasureData.Force.PositiveDirection.PermissibleForce.FullName})
				}));

			// The drive records page is tracked through a position table observer for axis index 0
			// rather than through parameter names.
			AddChangeAdapter(new PageDataObserverChangeAdapter(typeof(DriveRecordsXPage), 
				new PositionTableObserverAdapter(0)));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(JogModeXPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[0].JogData.GetVar().FullName}));

			// The two direct mode child pages use observer adapters constructed with axis index 0.
			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(DirectModeXPage), 
				new PageDataChangeAdapter[]{
					new PageDataObserverChangeAdapter(typeof(DirectModePositionXPage), 
					new DirectDataPositionObserverAdapter(0)),
					new PageDataObserverChangeAdapter(typeof(DirectModeForceXPage), 
					new DirectDataForceObserverAdapter(0))
				}));

			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(ControllerDataXPage), 
				new PageDataChangeAdapter[]{
					new PageDataObserverChangeAdapter(typeof(ControllerDataPositionXPage), 
					new ControllerDataPositionObserverAdapter(0)),
					new PageDataObserverChangeAdapter(typeof(ControllerDataForceXPage), 
					new ControllerDataForceObserverAdapter(0))
				}));

			// Three diagnosis child pages share the same Diagnosis variable name, but they are
			// separate page types, so they do not collide as keys.
			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(OptionsXPage), 
				new PageDataChangeAdapter[]{
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisConfigXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisConfigureMessagesXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsIODataXPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[0].OptionsData.IOData.GetVar().FullName
					}),
				}));
		}

		/// <summary>
		/// Mirrors InitDataChangeAdaptersAxisX with Axis[1] and axis index 1. Unlike X, there is no
		/// axis-independent configuration page here, so the adapter for ConfigurationPage exists
		/// only once.
		/// </summary>
		private void InitDataChangeAdaptersAxisY()
		{
				AddChangeAdapter(new PageParameterChangeAdapter(typeof(AxisLineYPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[1].Name.FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ConfigurationYPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[1].Configuration.GetVar().FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(ApplicationDataYPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[1].ApplicationData.GetVar().FullName}));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(HomingYPage), 
				parameterChangeObserver, 
				new string[]
				{Params.CMAX.Axis[1].HomingData.Method.FullName, 
				 Params.CMAX.Axis[1].HomingData.Velocity.FullName, 
				 Params.CMAX.Axis[1].MeasureData.Position.OffsetAxisZeroPoint.FullName}));

			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(MeasureYPage), 
				new PageDataChangeAdapter[]{
					new PageParameterChangeAdapter(typeof(MeasurePositionYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].MeasureData.Position.OffsetAxisZeroPoint.FullName,
						Params.CMAX.Axis[1].MeasureData.Position.ProjectZeroPoint.FullName,
						Params.CMAX.Axis[1].MeasureData.Position.SoftwareLimitPositive.FullName,
						Params.CMAX.Axis[1].MeasureData.Position.SoftwareLimitNegative.FullName}),
					new PageParameterChangeAdapter(typeof(MeasureForceYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].MeasureData.Force.NegativeDirection.PermissibleForce.FullName,
						Params.CMAX.Axis[1].MeasureData.Force.PositiveDirection.PermissibleForce.FullName})
				}));

			// Axis index 1 selects the Y axis position table.
			AddChangeAdapter(new PageDataObserverChangeAdapter(typeof(DriveRecordsYPage), 
				new PositionTableObserverAdapter(1)));

			AddChangeAdapter(new PageParameterChangeAdapter(typeof(JogModeYPage), 
				parameterChangeObserver, 
				new string[]{Params.CMAX.Axis[1].JogData.GetVar().FullName}));

			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(DirectModeYPage), 
				new PageDataChangeAdapter[]{
					new PageDataObserverChangeAdapter(typeof(DirectModePositionYPage), 
					new DirectDataPositionObserverAdapter(1)),
					new PageDataObserverChangeAdapter(typeof(DirectModeForceYPage), 
					new DirectDataForceObserverAdapter(1))
				}));

			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(ControllerDataYPage), 
				new PageDataChangeAdapter[]{
					new PageDataObserverChangeAdapter(typeof(ControllerDataPositionYPage), 
					new ControllerDataPositionObserverAdapter(1)),
					new PageDataObserverChangeAdapter(typeof(ControllerDataForceYPage), 
					new ControllerDataForceObserverAdapter(1))
				}));

			AddChangeAdapter(new MultipageDataChangeAdapter(typeof(OptionsYPage), 
				new PageDataChangeAdapter[]{
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisConfigYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsDiagnosisConfigureMessagesYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].OptionsData.Diagnosis.GetVar().FullName
					}),
					new PageParameterChangeAdapter(typeof(OptionsIODataYPage), 
					parameterChangeObserver, 
					new string[]
					{
						Params.CMAX.Axis[1].OptionsData.IOData.GetVar().FullName
					}),
				}));
		}

		/// <summary>
		/// Hands the service provider to the adapter, then registers it under its page type and
		/// under every child page type it reports.
		/// </summary>
		private void AddChangeAdapter(IPageDataChangeAdapter adapter)
		{
			adapter.ServiceProvider = serviceProvider;
			// Hashtable.Add throws on a duplicate key, so registering the same page type twice
			// fails during construction.
			adapters.Add(adapter.PageType, adapter);

			// Adapters without child pages may report null, which is skipped here.
			if (adapter.ChildPageTypes != null)
			{
				foreach (Type childPageType in adapter.ChildPageTypes)
				{
					// Stores the parent adapter under the child type, so a lookup by a child
					// page's Type works on the whole group.
					adapters.Add(childPageType, adapter);
				}
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by the instance.
		/// </summary>
		public void Dispose()
		{
			// release references of hold child adapters
			foreach(IPageDataChangeAdapter adapter in adapters.Values) 
			{
				// Shared multipage adapters are visited once per key, so their provider is cleared
				// several times.
				adapter.ServiceProvider = null;
			}

			// release references of this object
			serviceProvider = null;
		}

		#endregion
	}
}
