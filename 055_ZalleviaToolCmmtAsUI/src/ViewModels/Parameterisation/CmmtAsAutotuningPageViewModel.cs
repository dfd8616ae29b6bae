/*
 * A drive-specific autotuning page model that binds each autotuning setting of the base
 * AutotuningPageViewModel to one drive parameter ID. Each of its 22 overridden properties holds a
 * ToolParameterWrapper in a private field and carries a RepresentsParameter attribute naming the
 * parameter ID, with EssentialType.ControllerGain and an empty description. Each setter stores the
 * wrapper and then raises a change notification under the property's own name, so bound views
 * refresh. OpenLoopEnabled is fixed to false. Nothing here creates the wrappers, so each property
 * is null until an outside caller assigns it.
 */
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using System.Composition;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
	public class CmmtAsAutotuningPageViewModel : AutotuningPageViewModel
	{
		/// <summary>
		/// Backing fields, one per overridden property. None is initialised here, so each holds
		/// null until its setter runs.
		/// </summary>
		private ToolParameterWrapper _kppStartWrapper;

		private ToolParameterWrapper _kpvStartWrapper;

		private ToolParameterWrapper _kivStartWrapper;

		private ToolParameterWrapper _filterTimeVelocityFilterWrapper;

		private ToolParameterWrapper _kppWrapper;

		private ToolParameterWrapper _kpvWrapper;

		private ToolParameterWrapper _kivWrapper;

		private ToolParameterWrapper _movementAllowedWrapper;

		private ToolParameterWrapper _measurementCyclesWrapper;

		private ToolParameterWrapper _strokeAtunWrapper;

		private ToolParameterWrapper _maxVatunWrapper;

		private ToolParameterWrapper _maxAatunWrapper;

		private ToolParameterWrapper _maxDatunWrapper;

		private ToolParameterWrapper _maxJatunWrapper;

		private ToolParameterWrapper _testCyclesWrapper;

		private ToolParameterWrapper _strokeTestWrapper;

		private ToolParameterWrapper _maxVtestWrapper;

		private ToolParameterWrapper _maxAtestWrapper;

		private ToolParameterWrapper _maxDtestWrapper;

		private ToolParameterWrapper _maxJtestWrapper;

		private ToolParameterWrapper _pureOpenLoopWrapper;

		private ToolParameterWrapper _amplitudeNoiseWrapper;

		/// <summary>
		/// The attribute links the property to the parameter ID string exactly as written. Every
		/// property in this class is tagged ControllerGain, including settings such as cycle counts
		/// and the movement flag.
		/// </summary>
		[RepresentsParameter(iD: "P1.8611.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KppStartWrapper
		{
			// The getter only returns the field and does no lazy creation. A read before any
			// assignment yields null.
			get
			{
				return _kppStartWrapper;
			}
			set
			{
				// The setter has no equality check, so assigning the same wrapper again still
				// raises a notification.
				_kppStartWrapper = value;
				// This string must equal the property name. If a property is renamed without
				// updating this literal, listeners keyed on the new name are never told of
				// changes. The same rule holds for every setter below.
				OnPropertyChanged("KppStartWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8612.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KpvStartWrapper
		{
			get
			{
				return _kpvStartWrapper;
			}
			set
			{
				_kpvStartWrapper = value;
				OnPropertyChanged("KpvStartWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8613.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KivStartWrapper
		{
			get
			{
				return _kivStartWrapper;
			}
			set
			{
				_kivStartWrapper = value;
				OnPropertyChanged("KivStartWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8614.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper FilterTimeVelocityFilterWrapper
		{
			get
			{
				return _filterTimeVelocityFilterWrapper;
			}
			set
			{
				_filterTimeVelocityFilterWrapper = value;
				OnPropertyChanged("FilterTimeVelocityFilterWrapper");
			}
		}

		/// <summary>
		/// The running gains use IDs P1.8601 to P1.8603, while their start-value counterparts above
		/// use P1.8611 to P1.8613.
		/// </summary>
		[RepresentsParameter(iD: "P1.8601.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KppWrapper
		{
			get
			{
				return _kppWrapper;
			}
			set
			{
				_kppWrapper = value;
				OnPropertyChanged("KppWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8603.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KpvWrapper
		{
			get
			{
				return _kpvWrapper;
			}
			set
			{
				_kpvWrapper = value;
				OnPropertyChanged("KpvWrapper");
			}
		}

		/// <summary>
		/// Kiv is tagged P1.8602.0.0 and Kpv is tagged P1.8603.0.0, so the IDs do not follow the
		/// property order. Keep each ID paired with its property when editing.
		/// </summary>
		[RepresentsParameter(iD: "P1.8602.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper KivWrapper
		{
			get
			{
				return _kivWrapper;
			}
			set
			{
				_kivWrapper = value;
				OnPropertyChanged("KivWrapper");
			}
		}

		/// <summary>
		/// MovementAllowed, MeasurementCycles and the autotuning motion limits below take
		/// consecutive IDs from P1.8619 to P1.8625.
		/// </summary>
		[RepresentsParameter(iD: "P1.8619.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MovementAllowedWrapper
		{
			get
			{
				return _movementAllowedWrapper;
			}
			set
			{
				_movementAllowedWrapper = value;
				OnPropertyChanged("MovementAllowedWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8620.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MeasurementCyclesWrapper
		{
			get
			{
				return _measurementCyclesWrapper;
			}
			set
			{
				_measurementCyclesWrapper = value;
				OnPropertyChanged("MeasurementCyclesWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8621.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper StrokeAtunWrapper
		{
			get
			{
				return _strokeAtunWrapper;
			}
			set
			{
				_strokeAtunWrapper = value;
				OnPropertyChanged("StrokeAtunWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8622.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxVatunWrapper
		{
			get
			{
				return _maxVatunWrapper;
			}
			set
			{
				_maxVatunWrapper = value;
				OnPropertyChanged("MaxVatunWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8623.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxAatunWrapper
		{
			get
			{
				return _maxAatunWrapper;
			}
			set
			{
				_maxAatunWrapper = value;
				OnPropertyChanged("MaxAatunWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8624.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxDatunWrapper
		{
			get
			{
				return _maxDatunWrapper;
			}
			set
			{
				_maxDatunWrapper = value;
				OnPropertyChanged("MaxDatunWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8625.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxJatunWrapper
		{
			get
			{
				return _maxJatunWrapper;
			}
			set
			{
				_maxJatunWrapper = value;
				OnPropertyChanged("MaxJatunWrapper");
			}
		}

		/// <summary>
		/// The test-run group uses P1.8630 to P1.8635. Its members line up one for one with the
		/// autotuning group's cycles, stroke and V/A/D/J limits.
		/// </summary>
		[RepresentsParameter(iD: "P1.8630.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper TestCyclesWrapper
		{
			get
			{
				return _testCyclesWrapper;
			}
			set
			{
				_testCyclesWrapper = value;
				OnPropertyChanged("TestCyclesWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8631.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper StrokeTestWrapper
		{
			get
			{
				return _strokeTestWrapper;
			}
			set
			{
				_strokeTestWrapper = value;
				OnPropertyChanged("StrokeTestWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8632.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxVtestWrapper
		{
			get
			{
				return _maxVtestWrapper;
			}
			set
			{
				_maxVtestWrapper = value;
				OnPropertyChanged("MaxVtestWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8633.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxAtestWrapper
		{
			get
			{
				return _maxAtestWrapper;
			}
			set
			{
				_maxAtestWrapper = value;
				OnPropertyChanged("MaxAtestWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8634.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxDtestWrapper
		{
			get
			{
				return _maxDtestWrapper;
			}
			set
			{
				_maxDtestWrapper = value;
				OnPropertyChanged("MaxDtestWrapper");
			}
		}

		[RepresentsParameter(iD: "P1.8635.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper MaxJtestWrapper
		{
			get
			{
				return _maxJtestWrapper;
			}
			set
			{
				_maxJtestWrapper = value;
				OnPropertyChanged("MaxJtestWrapper");
			}
		}

		/// <summary>
		/// This property uses an ID from the P1.4001 range rather than the P1.86xx block shared by
		/// the other properties.
		/// </summary>
		[RepresentsParameter(iD: "P1.4001.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper PureOpenLoopWrapper
		{
			get
			{
				return _pureOpenLoopWrapper;
			}
			set
			{
				_pureOpenLoopWrapper = value;
				OnPropertyChanged("PureOpenLoopWrapper");
			}
		}

		/// <summary>
		/// AmplitudeNoise is tagged P1.8616.0.0, which falls between the start-value block and the
		/// MovementAllowed ID.
		/// </summary>
		[RepresentsParameter(iD: "P1.8616.0.0", essentialType: EssentialType.ControllerGain, description: "")]
		public override ToolParameterWrapper AmplitudeNoiseWrapper
		{
			get
			{
				return _amplitudeNoiseWrapper;
			}
			set
			{
				_amplitudeNoiseWrapper = value;
				OnPropertyChanged("AmplitudeNoiseWrapper");
			}
		}

		/// <summary>
		/// Returns a constant false regardless of any wrapper's value, including
		/// PureOpenLoopWrapper, so the base class sees open loop as disabled for this drive.
		/// </summary>
		public override bool OpenLoopEnabled => false;

		/// <summary>
		/// The parameterless constructor does no setup, so all wrappers stay null until they are
		/// assigned from outside.
		/// </summary>
		public CmmtAsAutotuningPageViewModel()
		{
		}
	}
}
