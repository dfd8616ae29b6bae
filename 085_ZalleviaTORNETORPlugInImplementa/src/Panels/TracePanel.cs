/*
 * Shows drive trace recordings for one controller in a trace view hosted by a page. The page's
 * setup step points the trace manager at the path variables, registers handlers for the
 * "TraceReceived" and "SavePersistentTraceData" commands and opens stored trace data; its cleanup
 * step unregisters the handlers and saves that data. When a trace arrives, the handler marshals it
 * onto the form's thread. It then maps each of the two channels' configured signal types to a
 * physical value and scales the raw integers into physical units. Finally it hands the channels to
 * the trace manager and asks for the trace page to be selected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
    /// <summary>
    /// Carries the device family short name, which the TracePanel constructor copies onto the trace
    /// control once the designer setup has run.
    /// </summary>
    public class TracePanelConfiguration : DrivesMainPageConfiguration {
        public TracePanelConfiguration(string deviceFamilyShortName) {
            DeviceFamilyShortName = deviceFamilyShortName;
        }

        public string DeviceFamilyShortName { get; }
    }

    /// <summary>
    /// The user control container trace control.
    /// </summary>
    internal class TracePanel : CmmxBaseMainPage {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the TracePanel class.
        /// </summary>
        public TracePanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so that traceControl exists before its
        /// device family name is assigned.
        /// </summary>
        public TracePanel(TracePanelConfiguration configuration)
            : this() {
            traceControl.DeviceFamilyShortName = configuration.DeviceFamilyShortName;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Square root of two, computed once and used only as part of the divisor for current
        /// samples in ConvertValue.
        /// </summary>
        private readonly double _sqrtTwo = Math.Sqrt( 2.0 );
        /// <summary>
        /// Created in InitializeComponent and docked to fill the whole panel; every trace operation
        /// of this page goes through it.
        /// </summary>
        Zallevia.EditorSDK.Forms.Trace.TraceControl traceControl;
        #endregion

        #region Properties

        /// <summary>
        /// Exposes the trace control's manager so other code can reach the same manager this page
        /// configures in InitSP.
        /// </summary>
        public ITraceManager TraceManager => traceControl.TraceManager;

        #endregion

        #region Methods
        protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initializes the service provider.
		/// </summary>
		protected override void InitSP() {
			base.InitSP();
            // The manager receives the full names of the variables that hold the trace data path
            // and the persistence path, not the paths themselves. Both are assigned before
            // OpenPersistentTraceData runs at the end of this method.
            traceControl.TraceManager.TraceDataPathVariableName = Params.Cmmx.TraceDataPath.FullName;
            traceControl.TraceManager.TracePersistencePathVariableName = Params.Cmmx.TracePersistencePath.FullName;

            // Hides the trace control's open-trace button on this page.
            traceControl.ShowButtonOpenTrace( false );

            // The handlers are registered as method groups. CleanupSP passes the same method
            // groups on the same instance, and delegates compare equal by method and target, so
            // unregistration matches these registrations.
            ServiceProvider.RegCommandHandler( "TraceReceived", this.TraceReceivedCommand );
            ServiceProvider.RegCommandHandler( "SavePersistentTraceData", this.SavePersistentTraceData );

            // Loads previously stored trace data into the view as the last setup step, after the
            // command handlers are in place.
            traceControl.OpenPersistentTraceData();
		}

		/// <summary>
		/// Releases the ressources of the service provider.
		/// </summary>
		protected override void CleanupSP() {
            // Handlers are removed before the data is saved, so no trace delivery or save command
            // runs through this page during cleanup.
            ServiceProvider.UnregCommandHandler( "TraceReceived", this.TraceReceivedCommand );
            ServiceProvider.UnregCommandHandler( "SavePersistentTraceData", this.SavePersistentTraceData );

            // Saves the persistent trace data while the trace control is still set up, before the
            // base cleanup runs.
            traceControl.SavePersistentTraceData();
			// must do cleanup too (is maybe called a 2nd time, when the page is dismissed)
			base.CleanupSP();
		}

        /// <summary>
        /// Initializes the help.
        /// </summary>
        protected override void SetupHelp() {
            // Points the page's help at the same help file the designer assigns to the trace
            // control.
            base.HelpInfo.HelpFile = "TraceControl";
        }

        /// <summary>
        /// Command handler for "SavePersistentTraceData"; it ignores the command name and arguments
        /// and only tells the trace control to save.
        /// </summary>
        private void SavePersistentTraceData(string command, CommandEventArgs e) {
            traceControl.SavePersistentTraceData();
        }


        void TraceReceivedCommand( string command, CommandEventArgs e ) {
            // The cast requires callers of "TraceReceived" to send a TraceDeliverCommandEventArgs;
            // any other argument type throws InvalidCastException here.
            TraceDeliverCommandEventArgs tdceArgs = (TraceDeliverCommandEventArgs)e;
            // Control.Invoke runs DeliverTrace synchronously on the thread that owns the supplied
            // form, so the trace view is updated on its UI thread. Axis index 0 is passed, so
            // channel names, legend prefixes, colours and unit lookups all use the first axis.
            tdceArgs.TornetorForm.Invoke( new DeliverTraceEventHandler( DeliverTrace ), 0, tdceArgs.TraceData );
        }

        private void DeliverTrace( int axisIndex, int[,] traceData ) {
            // Channel index 0 takes the axis default colour and index 1 the complement colour. A
            // null result means the signal type has no mapping, and that channel is left out of
            // the delivered trace.
            PhysicalValue channel1Physical = GetPhysicalValue( axisIndex, Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType, 0 );
            PhysicalValue channel2Physical = GetPhysicalValue( axisIndex, Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType, 1 );

            // Holds only the channels that mapped to a physical value, in channel order. It is
            // converted to a typed TraceContainer array when delivered, so zero, one or two
            // containers can be sent.
            ArrayList traceContainers = new ArrayList();
            if ( channel1Physical != null ) {
                //channel 1
                TraceContainer channel1 = new TraceContainer() {
                    SampleInterval = Params.Cmmx.Axis.Controller.TraceConfiguration.TimePerSample.Value * 1000 // conversion factor from ms to us
                };
                // The 256 samples match the second dimension documented for
                // TraceDeliverCommandEventArgs.TraceData; an array with fewer columns makes the
                // loop below throw IndexOutOfRangeException.
                double[] channel1data = new double[256];
                // The name is the text value of the channel's signal-type variable with the axis
                // index appended. For example, text "Speed" and axis 0 give "Speed0".
                channel1.Name = ( (SimpleVar)ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.FullName] ).TextValue + axisIndex;
                // The legend prefix is 1-based: axis index 0 yields "[1]: ".
                channel1.InternationalLegendPrefix = String.Format( "[{0}]: ", axisIndex + 1 );

                // Digital types get the channel number appended to their translation key ("1"
                // here, "2" for channel 2), so two digital channels get different keys.
                string physicalType = channel1Physical.PhysicalType.TranslationKey;
                if ( channel1Physical.PhysicalType.IsDigital ) {
                    physicalType += "1";
                }

                // Current signals are plotted in amperes; every other type uses its SI default
                // unit. Both branches use time in milliseconds as the horizontal axis.
                if ( channel1Physical.PhysicalType.Equals( traceControl.PhysicalSet.TypeSet.Current ) ) {
                    channel1.SetPhysicalBasis( channel1Physical, traceControl.PhysicalSet.UnitSet.Ampere, traceControl.PhysicalSet.TypeSet.Time, traceControl.PhysicalSet.UnitSet.Millisecond, physicalType );
                } else {
                    channel1.SetPhysicalBasis( channel1Physical, channel1Physical.PhysicalType.DefaultPhysicalUnitSI, traceControl.PhysicalSet.TypeSet.Time, traceControl.PhysicalSet.UnitSet.Millisecond, physicalType );
                }

                channel1.XMin = Params.Cmmx.Axis.Controller.TraceConfiguration.Delay.DisplayValue.Value * 1000; // conversion factor from ms to us

                for ( int i = 0; i < 256; i++ ) {
                    // Row 0 of the raw trace array feeds channel 1, and row 1 feeds channel 2
                    // below.
                    channel1data[i] = this.ConvertValue( axisIndex, traceData[0, i], channel1Physical );
                }
                channel1.SetValues( channel1data );
                traceContainers.Add( channel1 );
            }

            if ( channel2Physical != null ) {
                //channel 2
                TraceContainer channel2 = new TraceContainer();
                channel2.SampleInterval = Params.Cmmx.Axis.Controller.TraceConfiguration.TimePerSample.Value * 1000; // conversion factor from ms to us
                double[] channel2data = new double[256];

                channel2.Name = ( (SimpleVar)ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.FullName] ).TextValue + axisIndex;
                channel2.InternationalLegendPrefix = String.Format( "[{0}]: ", axisIndex + 1 );
                channel2.Name = ( (SimpleVar)ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.FullName] ).TextValue;

                string physicalType = channel2Physical.PhysicalType.TranslationKey;
                if ( channel2Physical.PhysicalType.IsDigital ) {
                    physicalType += "2";
                }

                if ( channel2Physical.PhysicalType.Equals( traceControl.PhysicalSet.TypeSet.Current ) ) {
                    channel2.SetPhysicalBasis( channel2Physical, traceControl.PhysicalSet.UnitSet.Ampere, traceControl.PhysicalSet.TypeSet.Time, traceControl.PhysicalSet.UnitSet.Millisecond, physicalType );
                } else {
                    channel2.SetPhysicalBasis( channel2Physical, channel2Physical.PhysicalType.DefaultPhysicalUnitSI, traceControl.PhysicalSet.TypeSet.Time, traceControl.PhysicalSet.UnitSet.Millisecond, physicalType );
                }

                channel2.XMin = Params.Cmmx.Axis.Controller.TraceConfiguration.Delay.DisplayValue.Value * 1000; // conversion factor from ms to us

                for ( int i = 0; i < 256; i++) {
                    channel2data[i] = this.ConvertValue( axisIndex, traceData[1, i], channel2Physical );
                }
                channel2.SetValues( channel2data );
                traceContainers.Add( channel2 );
            }

            // The target setting and the override setting together choose the view mode. "NewPage"
            // always opens a new page regardless of the override mode. Otherwise "Overlay" shows
            // data while it is transferred, and any other override value shows it when the
            // transfer is finished.
            CMMXBaseVarsT.TraceTargetEnum target = Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.Target.Value;
            CMMXBaseVarsT.TraceOverrideModeEnum overrideMode = Params.Cmmx.Axis.Controller.TraceConfiguration.DisplayMode.OverrideMode.Value;

            TraceParameters.ViewMode mode;
            if ( target == CMMXBaseVarsT.TraceTargetEnum.NewPage ) {
                mode = TraceParameters.ViewMode.AlwaysNewPage;
            } else {
                mode = overrideMode == CMMXBaseVarsT.TraceOverrideModeEnum.Overlay
                    ? TraceParameters.ViewMode.WhileTransfer : TraceParameters.ViewMode.WhenFinished;
            }

            // The trace is stamped with the current local time and titled with translated device
            // and view names; the additional information and controller details fields are left
            // empty.
            TraceParameters tp = new TraceParameters( DateTime.Now, Translations.TraceDeviceName.TranslatedMsg, Translations.TraceViewTitle.TranslatedMsg, mode ) {
                AdditionalInformation = string.Empty,
                ControllerDetails = string.Empty
            };

            // Delivery happens on the UI thread because DeliverTrace is reached through Invoke.
            traceControl.TraceManager.DeliverTrace( (TraceContainer[])traceContainers.ToArray( typeof( TraceContainer ) ), tp );
            // Sent after delivery so the trace page is selected once it already holds the new
            // data.
            ServiceProvider.SendCommand( "SelectTracePage", CommandEventArgs.Empty );
        }

        PhysicalValue GetPhysicalValue( int axisIndex, CMMXBaseVarsT.TypeTraceSignalT traceSignal, int channel ) {
            // DefaultColors is indexed by axis, so it must have an entry for every axis index
            // passed in. Only analogue signals use this colour; digital signals and the following
            // error take the digital type's default colour.
            Color c = channel == 0 ? ColorPair.DefaultColors[axisIndex].DefaultColor : ColorPair.DefaultColors[axisIndex].ComplementColor;
            switch ( traceSignal.Value ) {
                case CMMXBaseVarsT.TraceSignalEnum.ControllerEnable:
                    // Each digital status signal maps to a digital physical value with its own
                    // translated name. ConvertValue later reduces these samples to 0 or 1.
                    return new PhysicalValue( Translations.TraceSignalControllerEnable.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.DigitalInLimitSwitch0:
                    return new PhysicalValue( Translations.TraceSignalDigitalInLimitSwitch0.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.DigitalInLimitSwitch1:
                    return new PhysicalValue( Translations.TraceSignalDigitalInLimitSwitch1.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.FollowingErrorMessage:
                    return new PhysicalValue( Translations.TraceSignalFollowingErrorMessage.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.HomingRunActive:
                    return new PhysicalValue( Translations.TraceSignalHomingRunActive.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.OutputStageActive:
                    return new PhysicalValue( Translations.TraceSignalOutputStageActive.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.PositioningStarted:
                    return new PhysicalValue( Translations.TraceSignalPositioningStarted.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                case CMMXBaseVarsT.TraceSignalEnum.TargetReached:
                    return new PhysicalValue( Translations.TraceSignalTargetReached.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );


                case CMMXBaseVarsT.TraceSignalEnum.ErrorOfAnyKind:
                    // Error, actual position and position setpoint reuse predefined values from
                    // the trace control's value set instead of building new ones.
                    return traceControl.PhysicalSet.ValueSet.Error;

                case CMMXBaseVarsT.TraceSignalEnum.FollowingError:
                    // A linear axis reports the following error as position, and any other axis as
                    // rotative position. Either choice sends its samples through the position
                    // scaling in ConvertValue.
                    if ( Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ) {
                        return new PhysicalValue( Translations.TraceSignalFollowingError.ID, traceControl.PhysicalSet.TypeSet.Position, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                    } else {
                        return new PhysicalValue( Translations.TraceSignalFollowingError.ID, traceControl.PhysicalSet.TypeSet.PositionRotative, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor );
                    }
                case CMMXBaseVarsT.TraceSignalEnum.DCBusVoltage:
                    return new PhysicalValue( Translations.TraceSignalDCBusVoltage.ID, traceControl.PhysicalSet.TypeSet.Voltage, c );
                case CMMXBaseVarsT.TraceSignalEnum.PhaseCurrent:
                    return new PhysicalValue( Translations.TraceSignalPhaseCurrent.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                case CMMXBaseVarsT.TraceSignalEnum.PositionActualValue:
                    return traceControl.PhysicalSet.ValueSet.ActualPosition;
                case CMMXBaseVarsT.TraceSignalEnum.PositionSetpoint:
                    return traceControl.PhysicalSet.ValueSet.NominalPosition;
                case CMMXBaseVarsT.TraceSignalEnum.RotorPosition:
                    return new PhysicalValue( Translations.TraceSignalRotorPosition.ID, traceControl.PhysicalSet.TypeSet.Angle, c );
                case CMMXBaseVarsT.TraceSignalEnum.ActiveCurrentActualValue:
                    return new PhysicalValue( Translations.TraceSignalActiveCurrentActualValue.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                case CMMXBaseVarsT.TraceSignalEnum.ActiveCurrentSetpoint:
                    return new PhysicalValue( Translations.TraceSignalActiveCurrentSetpoint.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                case CMMXBaseVarsT.TraceSignalEnum.ReactiveCurrentActualValue:
                    // With an encoder installed the signal is labelled as reactive current;
                    // without one, the same current type is labelled as motor current.
                    if ( Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value ) {
                        return new PhysicalValue( Translations.TraceSignalReactiveCurrentActualValue.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                    }

                    return new PhysicalValue( Translations.TraceSignalMotorCurrentActualValue.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                case CMMXBaseVarsT.TraceSignalEnum.ReactiveCurrentSetpoint:
                    if ( Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value ) {
                        return new PhysicalValue( Translations.TraceSignalReactiveCurrentSetpoint.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                    }

                    return new PhysicalValue( Translations.TraceSignalMotorCurrentSetpoint.ID, traceControl.PhysicalSet.TypeSet.Current, c );
                case CMMXBaseVarsT.TraceSignalEnum.RevolutionFiltered:
                    // Linear axes plot velocity, and other axes plot rotative velocity;
                    // ConvertValue scales both the same way.
                    if ( Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ) {
                        return new PhysicalValue( Translations.TraceSignalRevolutionFiltered.ID, traceControl.PhysicalSet.TypeSet.Velocity, c );
                    } else {
                        return new PhysicalValue( Translations.TraceSignalRevolutionFiltered.ID, traceControl.PhysicalSet.TypeSet.VelocityRotative, c );
                    }
                case CMMXBaseVarsT.TraceSignalEnum.RevolutionRaw:
                    if ( Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ) {
                        return new PhysicalValue( Translations.TraceSignalRevolutionRaw.ID, traceControl.PhysicalSet.TypeSet.Velocity, c );
                    } else {
                        return new PhysicalValue( Translations.TraceSignalRevolutionRaw.ID, traceControl.PhysicalSet.TypeSet.VelocityRotative, c );
                    }
                case CMMXBaseVarsT.TraceSignalEnum.RevolutionSetpoint:
                    if ( Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ) {
                        return new PhysicalValue( Translations.TraceSignalRevolutionSetpoint.ID, traceControl.PhysicalSet.TypeSet.Velocity, c );
                    } else {
                        return new PhysicalValue( Translations.TraceSignalRevolutionSetpoint.ID, traceControl.PhysicalSet.TypeSet.VelocityRotative, c );
                    }
                default:
                    // Signal types without a case return null, and DeliverTrace drops that
                    // channel.
                    return null;
            }
        }

        private double ConvertValue( int axisIndex, int sourceValue, PhysicalValue physicalValue ) {
            // Digital samples become 1.0 when positive and 0.0 otherwise, so negative raw values
            // also read as 0.
            if ( physicalValue.PhysicalType.IsDigital ) {
                if ( sourceValue > 0 ) {
                    return 1.0;
                }

                return 0.0;
            } else if ( physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.Position
                    || physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.PositionRotative ) {
                // Position samples are divided by the axis position factor times the unit-table
                // factor for that axis. For example, factor 10 and unit factor 1 turn raw 500 into
                // 50.
                double factor = Params.Cmmx.Axis.FactorGroup.Position.Value;
                double unitFactor = ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType( axisIndex )].Factor;
                double totalFactor = factor * unitFactor;
                //protecting against division by 0
                if ( Math.Abs( totalFactor - 0 ) < 0.00001 ) {
                    totalFactor = 1.0;
                }
                return sourceValue / totalFactor;
            } else if ( physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.Velocity
                || physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.VelocityRotative ) {
                    // Velocity uses the same scheme as position, with the velocity factor and the
                    // velocity unit type of the axis.
                    double factor = Params.Cmmx.Axis.FactorGroup.Velocity.Value;
                    double unitFactor = ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType( axisIndex )].Factor;
                    double totalFactor = factor * unitFactor;

                //protecting against division by 0
                if ( Math.Abs( totalFactor - 0 ) < 0.00001 ) {
                    totalFactor = 1.0;
                }
                    return sourceValue / totalFactor;

            }
            // current
            else if ( physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.Current ) {
                // The divisor is 65536 times the square root of two, about 92681.9, so a raw 92682
                // gives about 1.0.
                return sourceValue / ( 65536.0 * this._sqrtTwo );
            }
            // voltage
            else if ( physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.Voltage ) {
                // Voltage samples are divided by 65536, so a raw 655360 gives 10.0.
                return sourceValue / 65536.0;
            } else if ( physicalValue.PhysicalType == traceControl.PhysicalSet.TypeSet.Angle ) {
                // The full signed 32-bit range maps linearly onto -180 to 180: a raw 1073741824
                // gives 90.0, and int.MinValue gives exactly -180.0.
                return 180.0 * (double)sourceValue / 2147483648.0;
            } else {
                // Any other physical type, such as the error value, passes the raw integer through
                // unchanged.
                return sourceValue;
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Creates and configures traceControl and adds it to the panel. Layout is suspended while
        /// properties are set and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
		{
            this.traceControl = new Zallevia.EditorSDK.Forms.Trace.TraceControl();
            this.SuspendLayout();
            // 
            // traceControl
            // 
            this.traceControl.AutoScroll = true;
            this.traceControl.Command = null;
            this.traceControl.DefaultMeasurementSystem = TraceControl.MeasurementSystem.STANDARD_METRIC;
            this.traceControl.DeviceFamilyShortName = null;
            this.traceControl.Dock = DockStyle.Fill;
            this.traceControl.HelpInfo.Bookmark = "TraceControl";
            this.traceControl.HelpInfo.HelpFile = "TraceControl";
            this.traceControl.HelpInfoConfigDialogHelpFile = "TraceConfigDialog";
            this.traceControl.HelpInfoGeneralHelpFile = "TraceControl";
            this.traceControl.HelpInfoMemoDialogHelpFile = "TraceMemoDialog";
            this.traceControl.LinkedVar = null;
            this.traceControl.Location = new System.Drawing.Point(0, 0);
            this.traceControl.Name = "traceControl";
            this.traceControl.Size = new System.Drawing.Size( 1434, 704 );
            this.traceControl.TabIndex = 0;
            this.traceControl.UploadTraceCommand = null;

            // 
            // TracePanel
            // 
            this.Controls.Add( this.traceControl );
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "TraceControl";
            this.Name = "TracePanel";
            this.Size = new System.Drawing.Size( 1434, 704 );
            this.ResumeLayout( false );
        }
		#endregion

		#region Delegates and Events
		/// <summary>
		/// Signature used to marshal DeliverTrace through Control.Invoke; the axis index and trace
		/// array are passed as the invoke arguments.
		/// </summary>
		private delegate void DeliverTraceEventHandler(int axisIndex,int[,] traceData);
		#endregion
	}
}
