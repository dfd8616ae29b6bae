/*
 * Builds the axis part of a nested CMXH variable tree out of composite variables, and declares the
 * trigger and configuration interfaces of the trace section. Each composite class follows one
 * scheme. Its name-and-factory constructor creates every child under a fixed string name,
 * registers it with Add, keeps a typed private reference to it and sets Fixed last. Its two copy
 * constructors pass source to the base constructor and then call SetFields, which looks each child
 * up in Members by that same string and casts it back into the typed field. Callers reach the
 * children only through explicitly implemented interfaces, whose properties return the stored
 * fields and whose GetVar returns the object itself as its concrete class. The varFactory argument
 * is handed unchanged to each child a constructor creates, so one factory serves the whole
 * subtree.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, CMXHVarsT.ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IDataT
            {

                public partial class TraceT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.ITraceT
                {
                    public partial class ConfigurationT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT
                    {
                        /// <summary>
                        /// Read-only view of one trace trigger. Every member is a get-only
                        /// property, so the interface lets a caller reach each child variable but
                        /// never replace it, and GetVar returns the TriggerT type for callers that
                        /// need more than this view.
                        /// </summary>
                        public interface ITriggerT
                        {
                            /// <summary>
                            ///     Daten-Typ des Triggers
                            /// </summary>
                            CMXHVarsT.TraceDataTypesT DataType { get; }

                            /// <summary>
                            ///     Digitale Daten
                            /// </summary>
                            CMXHVarsT.TraceDigitalDataT DigitalData { get; }

                            /// <summary>
                            ///     Numerische Daten
                            /// </summary>
                            CMXHVarsT.TraceNumericDataT NumericData { get; }

                            /// <summary>
                            ///     Schwelle (für Digital und NumericData)
                            /// </summary>
                            Zallevia.EditorSDK.Data.DoubleVar Threshold { get; }

                            /// <summary>
                            ///     Flanke (für DataType = NumericData)
                            /// </summary>
                            CMXHVarsT.TraceTriggerEdgesT Edge { get; }

                            /// <summary>
                            ///     Modus der Trigger-Instanz 
                            /// </summary>
                            CMXHVarsT.TraceTriggerModesT Mode { get; }

                            /// <summary>
                            ///     gibt diese Instanz zurück
                            /// </summary>
                            /// <returns>Instanz des Trigger-Typen</returns>
                            CMXHVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.TriggerT GetVar();
                        }
                    }

                    /// <summary>
                    /// Read-only view of the trace configuration. Channel, trace settings and
                    /// trigger come back as nested interface types, while display mode and the
                    /// activation flag come back directly as variable objects, and GetVar returns
                    /// the ConfigurationT that carries them.
                    /// </summary>
                    public interface IConfigurationT
                    {
                        /// <summary>
                        /// Typed as the nested IChannelT interface rather than a class, in the same
                        /// way the axis groups below expose their child groups.
                        /// </summary>
                        ConfigurationT.IChannelT Channel { get; }

                        ConfigurationT.ITraceSettingsT TraceSettings { get; }

                        /// <summary>
                        /// This is the ITriggerT declared in the ConfigurationT class above. By its
                        /// own comments, Threshold serves both digital and numeric data, while Edge
                        /// only applies when DataType selects numeric data.
                        /// </summary>
                        ConfigurationT.ITriggerT Trigger { get; }

                        /// <summary>
                        ///     Anzeige Modus
                        /// </summary>
                        CMXHVarsT.TraceDisplayModeT DisplayMode { get; }

                        /// <summary>
                        ///     true bedeutet Aufzeichnung aktivieren , 
                        ///     false bedeutet eine laufende Aufzeichnung stoppen
                        /// </summary>
                        Zallevia.EditorSDK.Data.BoolVar TraceActive { get; }

                        /// <summary>
                        ///     returns the current instance
                        /// </summary>
                        ConfigurationT GetVar();
                    }

                }

                /// <summary>
                ///     Klasse AxisT. Benutze diese Klasse, um auf die Achsdaten zuzugreifen.
                /// </summary>
                public partial class AxisT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.IAxisT
                {
                    /// <summary>
                    /// Typed handles to the four child groups. The same objects are also registered
                    /// in Members under the names used in the constructor, and these fields let the
                    /// interface getters return them without a lookup or cast.
                    /// </summary>
                    private CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT setpoints;
                    private CMXHVarsT.CmmoBaseT.DataT.AxisT.OptionsT options;
                    private CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT homing;
                    private CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT measurements;

                    /// <summary>
                    ///     Standard-Konstruktor
                    /// </summary>
                    /// <param name="name">Name des Datums</param>
                    /// <param name="varFactory">Variablenfabrik</param>
                    public AxisT(string name, VariantFactory varFactory) : base(name)
                    {
                        // Assigned before any child is created, and only in this constructor; the
                        // copy constructors below do not assign it.
                        DefaultSaveData = true;

                        // Each line creates a child, stores it in its field and passes it to Add
                        // in one expression. The string given here is the key SetFields later
                        // looks up, so renaming it here without changing SetFields would make the
                        // copy constructors ask Members for a name this constructor never
                        // registered.
                        Add(setpoints = new CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT("Setpoints", varFactory));
                        Add(options = new CMXHVarsT.CmmoBaseT.DataT.AxisT.OptionsT("Options", varFactory));
                        Add(homing = new CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT("Homing", varFactory));
                        Add(measurements = new CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT("Measurements", varFactory));

                        // Set only after the last Add, so all four groups are registered before
                        // the flag is raised. A new child created in this constructor belongs
                        // above this line to keep that order.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor. The base constructor receives source, and SetFields then
                    /// fills the typed fields from this object's own Members, not from source's
                    /// fields, so the handles always match whatever Members holds after the base
                    /// constructor has run.
                    /// </summary>
                    public AxisT(CMXHVarsT.CmmoBaseT.DataT.AxisT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Works like the public copy constructor but also forwards beginInit and
                    /// excludeExpressions to the base constructor. Being protected, it can only be
                    /// called from this class, its nested types and derived classes.
                    /// </summary>
                    protected AxisT(CMXHVarsT.CmmoBaseT.DataT.AxisT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Rebinds all four fields by name after a copy. Each explicit cast throws
                    /// InvalidCastException if the entry under that name has another type, and
                    /// assigns null if the entry is null, so a wrong key shows up here or at the
                    /// first use of the field.
                    /// </summary>
                    private void SetFields()
                    {
                        setpoints = (CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT)Members["Setpoints"];
                        options = (CMXHVarsT.CmmoBaseT.DataT.AxisT.OptionsT)Members["Options"];
                        homing = (CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT)Members["Homing"];
                        measurements = (CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT)Members["Measurements"];
                    }

                    /// <summary>
                    /// Explicit implementation, reachable only through an IAxisT reference. It
                    /// returns the SetpointsT field typed as ISetpointsT, so callers get the
                    /// group's interface rather than its class.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT CMXHVarsT.CmmoBaseT.DataT.IAxisT.Setpoints
                    {
                        get { return setpoints; }
                    }

                    CMXHVarsT.CmmoBaseT.DataT.AxisT.IOptionsT CMXHVarsT.CmmoBaseT.DataT.IAxisT.Options
                    {
                        get { return options; }
                    }

                    CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT CMXHVarsT.CmmoBaseT.DataT.IAxisT.Homing
                    {
                        get { return homing; }
                    }

                    CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT CMXHVarsT.CmmoBaseT.DataT.IAxisT.Measurements
                    {
                        get { return measurements; }
                    }

                    /// <summary>
                    /// Returns this instance as the concrete AxisT. Code holding only an IAxisT can
                    /// then use members the interface does not declare, for example to pass the
                    /// object to the public copy constructor above.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.DataT.AxisT CMXHVarsT.CmmoBaseT.DataT.IAxisT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Composite of eleven measurement values: origin, axis and project zero
                    /// points, negative and positive software limits, and feed constants. It is
                    /// built and copied by the same scheme as AxisT.
                    /// </summary>
                    public class MeasurementsT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT
                    {
                        /// <summary>
                        /// The X and Y variants of the project zero point and of each software
                        /// limit have separate types, so each field can only hold the object meant
                        /// for its own axis.
                        /// </summary>
                        private CMXHVarsT.PointOfOriginT pointOfOrigin;
                        private CMXHVarsT.TypePositionAxisZeroPointLimitedT axisZeroPoint;
                        private CMXHVarsT.TypeProjectZeroPointLimitedXT projectZeroPointX;
                        private CMXHVarsT.TypeProjectZeroPointLimitedYT projectZeroPointY;
                        private CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedXT softwareLimitNegativeX;
                        private CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedYT softwareLimitNegativeY;
                        private CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedXT softwareLimitPositiveX;
                        private CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedYT softwareLimitPositiveY;
                        private CMXHVarsT.TypeFeedConstantLimitedT feedConstant;
                        /// <summary>
                        /// FeedConstantMeasuredM1 and FeedConstantMeasuredM2 are the only two
                        /// fields in this class that share a type, so only their name keys tell
                        /// them apart.
                        /// </summary>
                        private CMXHVarsT.TypeFeedConstantMeasuredLimitedT feedConstantMeasuredM1;
                        private CMXHVarsT.TypeFeedConstantMeasuredLimitedT feedConstantMeasuredM2;

                        /// <summary>
                        ///     Standard-Konstruktor
                        /// </summary>
                        /// <param name="name">Name des Datums</param>
                        /// <param name="varFactory">Variablenfabrik</param>
                        public MeasurementsT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            // Eleven Add calls, one per field, each with the name that SetFields
                            // uses as its key.
                            Add(pointOfOrigin = new PointOfOriginT("PointOfOrigin", varFactory));
                            Add(axisZeroPoint = new TypePositionAxisZeroPointLimitedT("AxisZeroPoint", varFactory));
                            Add(projectZeroPointX = new TypeProjectZeroPointLimitedXT("ProjectZeroPointX", varFactory));
                            Add(projectZeroPointY = new TypeProjectZeroPointLimitedYT("ProjectZeroPointY", varFactory));
                            Add(softwareLimitNegativeX = new TypePositionSoftwareLimitNegativeLimitedXT("SoftwareLimitNegativeX", varFactory));
                            Add(softwareLimitNegativeY = new TypePositionSoftwareLimitNegativeLimitedYT("SoftwareLimitNegativeY", varFactory));
                            Add(softwareLimitPositiveX = new TypePositionSoftwareLimitPositiveLimitedXT("SoftwareLimitPositiveX", varFactory));
                            Add(softwareLimitPositiveY = new TypePositionSoftwareLimitPositiveLimitedYT("SoftwareLimitPositiveY", varFactory));
                            Add(feedConstant = new TypeFeedConstantLimitedT("FeedConstant", varFactory));
                            // M1 and M2 are created from the same type with the same factory and
                            // differ only in the name string, which becomes their key in Members.
                            Add(feedConstantMeasuredM1 = new TypeFeedConstantMeasuredLimitedT("FeedConstantMeasuredM1", varFactory));
                            Add(feedConstantMeasuredM2 = new TypeFeedConstantMeasuredLimitedT("FeedConstantMeasuredM2", varFactory));

                            // As in AxisT, set only after all eleven children are registered.
                            Fixed = true;
                        }

                        /// <summary>
                        /// After the base constructor copies from source, SetFields points the
                        /// fields at this object's own entries in Members.
                        /// </summary>
                        public MeasurementsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT source) : base(source)
                        {
                            SetFields();
                        }

                        protected MeasurementsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Looks up all eleven children by the names used in the constructor. If
                        /// two X and Y names were swapped, the cast would throw
                        /// InvalidCastException because those types differ. If
                        /// FeedConstantMeasuredM1 and FeedConstantMeasuredM2 were swapped, both
                        /// casts would still succeed and the two fields would be silently crossed.
                        /// </summary>
                        private void SetFields()
                        {
                            pointOfOrigin = (CMXHVarsT.PointOfOriginT)Members["PointOfOrigin"];
                            axisZeroPoint = (CMXHVarsT.TypePositionAxisZeroPointLimitedT)Members["AxisZeroPoint"];
                            projectZeroPointX = (CMXHVarsT.TypeProjectZeroPointLimitedXT)Members["ProjectZeroPointX"];
                            projectZeroPointY = (CMXHVarsT.TypeProjectZeroPointLimitedYT)Members["ProjectZeroPointY"];
                            softwareLimitNegativeX = (CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedXT)Members["SoftwareLimitNegativeX"];
                            softwareLimitNegativeY = (CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedYT)Members["SoftwareLimitNegativeY"];
                            softwareLimitPositiveX = (CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedXT)Members["SoftwareLimitPositiveX"];
                            softwareLimitPositiveY = (CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedYT)Members["SoftwareLimitPositiveY"];
                            feedConstant = (CMXHVarsT.TypeFeedConstantLimitedT)Members["FeedConstant"];
                            feedConstantMeasuredM1 = (CMXHVarsT.TypeFeedConstantMeasuredLimitedT)Members["FeedConstantMeasuredM1"];
                            feedConstantMeasuredM2 = (CMXHVarsT.TypeFeedConstantMeasuredLimitedT)Members["FeedConstantMeasuredM2"];
                        }

                        /// <summary>
                        /// Unlike the AxisT getters, these return the concrete CMXHVarsT value
                        /// types directly, with no child interface in between.
                        /// </summary>
                        CMXHVarsT.PointOfOriginT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.PointOfOrigin
                        {
                            get { return pointOfOrigin; }
                        }

                        CMXHVarsT.TypePositionAxisZeroPointLimitedT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.AxisZeroPoint
                        {
                            get { return axisZeroPoint; }
                        }

                        CMXHVarsT.TypeProjectZeroPointLimitedXT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.ProjectZeroPointX
                        {
                            get { return projectZeroPointX; }
                        }

                        CMXHVarsT.TypeProjectZeroPointLimitedYT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.ProjectZeroPointY
                        {
                            get { return projectZeroPointY; }
                        }

                        CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedXT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitNegativeX
                        {
                            get { return softwareLimitNegativeX; }
                        }

                        CMXHVarsT.TypePositionSoftwareLimitNegativeLimitedYT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitNegativeY
                        {
                            get { return softwareLimitNegativeY; }
                        }

                        CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedXT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitPositiveX
                        {
                            get { return softwareLimitPositiveX; }
                        }

                        CMXHVarsT.TypePositionSoftwareLimitPositiveLimitedYT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.SoftwareLimitPositiveY
                        {
                            get { return softwareLimitPositiveY; }
                        }

                        CMXHVarsT.TypeFeedConstantLimitedT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.FeedConstant
                        {
                            get { return feedConstant; }
                        }

                        CMXHVarsT.TypeFeedConstantMeasuredLimitedT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.FeedConstantMeasuredM1
                        {
                            get { return feedConstantMeasuredM1; }
                        }

                        CMXHVarsT.TypeFeedConstantMeasuredLimitedT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.FeedConstantMeasuredM2
                        {
                            get { return feedConstantMeasuredM2; }
                        }

                        /// <summary>
                        /// Returns this as MeasurementsT, for callers that hold only an
                        /// IMeasurementsT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.AxisT.MeasurementsT CMXHVarsT.CmmoBaseT.DataT.AxisT.IMeasurementsT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Composite of three setpoint groups, each of them a composite class declared
                    /// inside this one. Like AxisT, it exposes those groups through interfaces
                    /// declared at the end of this class.
                    /// </summary>
                    public class SetpointsT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT
                    {
                        /// <summary>
                        /// Typed handles to the common restrictions, stop decelerations and direct
                        /// mode groups, bound either by the first constructor or by SetFields.
                        /// </summary>
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT commonRestrictions;
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT stopDecelerations;
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT directMode;

                        /// <summary>
                        ///     Standard-Konstruktor
                        /// </summary>
                        /// <param name="name">Name des Datums</param>
                        /// <param name="varFactory">Variablenfabrik</param>
                        public SetpointsT(string name, VariantFactory varFactory) : base(name)
                        {
                            // As in AxisT, assigned before the children are created and only in
                            // this constructor.
                            DefaultSaveData = true;

                            // Each group receives the same varFactory and passes it on to its own
                            // children. This is how one factory reaches the velocity, acceleration
                            // and jerk values two levels below SetpointsT.
                            Add(commonRestrictions = new CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT("CommonRestrictions", varFactory));
                            Add(stopDecelerations = new CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT("StopDecelerations", varFactory));
                            Add(directMode = new CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT("DirectMode", varFactory));

                            // Set only after the three groups are registered.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The base constructor receives source, and SetFields
                        /// then binds the fields to this object's Members.
                        /// </summary>
                        public SetpointsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT source) : base(source)
                        {
                            SetFields();
                        }

                        protected SetpointsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Looks up the three groups by name and casts each back to its nested
                        /// class. The three types all differ, so a wrong key throws
                        /// InvalidCastException instead of silently crossing two fields.
                        /// </summary>
                        private void SetFields()
                        {
                            commonRestrictions = (CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT)Members["CommonRestrictions"];
                            stopDecelerations = (CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT)Members["StopDecelerations"];
                            directMode = (CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT)Members["DirectMode"];
                        }

                        /// <summary>
                        /// Returns the group as ICommonRestrictionsT, declared below inside this
                        /// class. The two getters that follow do the same for IStopDecelerationsT
                        /// and IDirectModeT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.ICommonRestrictionsT CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT.CommonRestrictions
                        {
                            get { return commonRestrictions; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IStopDecelerationsT CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT.StopDecelerations
                        {
                            get { return stopDecelerations; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IDirectModeT CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT.DirectMode
                        {
                            get { return directMode; }
                        }

                        /// <summary>
                        /// Returns this as the concrete SetpointsT, for callers that hold only an
                        /// ISetpointsT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT CMXHVarsT.CmmoBaseT.DataT.AxisT.ISetpointsT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Holds the common velocity and acceleration restrictions, both of
                        /// technically limited types. DirectModeT below pairs the same velocity
                        /// type with a user-limited acceleration.
                        /// </summary>
                        public class CommonRestrictionsT : GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.ICommonRestrictionsT
                        {
                            private CMXHVarsT.TypeVelocityTechnicalLimitedT velocity;
                            private CMXHVarsT.TypeAccelerationTechnicalLimitedT acceleration;

                            /// <summary>
                            ///     Standard-Konstruktor
                            /// </summary>
                            /// <param name="name">Name des Datums</param>
                            /// <param name="varFactory">Variablenfabrik</param>
                            public CommonRestrictionsT(string name, VariantFactory varFactory) : base(name)
                            {
                                // Assigned before the two children are added, as in the enclosing
                                // classes.
                                DefaultSaveData = true;

                                // These keys are the same words that DirectModeT uses for its own
                                // children, but each is added through a different object's Add.
                                Add(velocity = new CMXHVarsT.TypeVelocityTechnicalLimitedT("Velocity", varFactory));
                                Add(acceleration = new CMXHVarsT.TypeAccelerationTechnicalLimitedT("Acceleration", varFactory));

                                // Raised after both children are registered.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. The base constructor copies from source, and
                            /// SetFields rebinds velocity and acceleration.
                            /// </summary>
                            public CommonRestrictionsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            protected CommonRestrictionsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The two casts go to different types, so swapping the Velocity and
                            /// Acceleration keys throws InvalidCastException instead of crossing
                            /// the fields.
                            /// </summary>
                            private void SetFields()
                            {
                                velocity =
                                    (CMXHVarsT.TypeVelocityTechnicalLimitedT)Members["Velocity"];
                                acceleration =
                                    (CMXHVarsT.TypeAccelerationTechnicalLimitedT)Members["Acceleration"];
                            }

                            /// <summary>
                            /// Returns the velocity field typed as TypeVelocityTechnicalLimitedT,
                            /// the type ICommonRestrictionsT requires.
                            /// </summary>
                            CMXHVarsT.TypeVelocityTechnicalLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.
                                ICommonRestrictionsT.Velocity
                            {
                                get { return velocity; }
                            }

                            /// <summary>
                            /// Returns the technically limited acceleration. Its type differs from
                            /// the Acceleration in DirectModeT even though the two share the
                            /// property name.
                            /// </summary>
                            CMXHVarsT.TypeAccelerationTechnicalLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.
                                ICommonRestrictionsT.Acceleration
                            {
                                get { return acceleration; }
                            }


                            /// <summary>
                            /// Returns this as CommonRestrictionsT, for callers that hold only the
                            /// interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.ICommonRestrictionsT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Holds a single child, the quick-stop deceleration, typed as a
                        /// user-limited acceleration.
                        /// </summary>
                        public class StopDecelerationsT : GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IStopDecelerationsT
                        {
                            private CMXHVarsT.TypeAccelerationUserLimitedT quickStop;

                            /// <summary>
                            ///     Standard-Konstruktor
                            /// </summary>
                            /// <param name="name">Name des Datums</param>
                            /// <param name="varFactory">Variablenfabrik</param>
                            public StopDecelerationsT(string name, VariantFactory varFactory) : base(name)
                            {
                                // Assigned before the single child is added.
                                DefaultSaveData = true;

                                // QuickStop is the only key this group registers, and SetFields
                                // must use the same string.
                                Add(quickStop =
                                    new CMXHVarsT.TypeAccelerationUserLimitedT("QuickStop", varFactory));

                                // Raised after the only child is registered.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. The base constructor copies from source, and
                            /// SetFields rebinds quickStop.
                            /// </summary>
                            public StopDecelerationsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            protected StopDecelerationsT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The cast throws InvalidCastException if the QuickStop entry has
                            /// another type, and leaves quickStop null if the entry is null.
                            /// </summary>
                            private void SetFields()
                            {
                                quickStop =
                                   (CMXHVarsT.TypeAccelerationUserLimitedT)Members["QuickStop"];
                            }

                            /// <summary>
                            /// Returns the stored quick-stop deceleration through
                            /// IStopDecelerationsT.
                            /// </summary>
                            CMXHVarsT.TypeAccelerationUserLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.
                                IStopDecelerationsT.QuickStop
                            {
                                get { return quickStop; }
                            }

                            /// <summary>
                            /// Returns this as StopDecelerationsT, for callers that hold only the
                            /// interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IStopDecelerationsT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Direct-mode setpoints: a technically limited velocity, a user-limited
                        /// acceleration and a jerk value, each of a different type.
                        /// </summary>
                        public class DirectModeT : GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IDirectModeT
                        {
                            /// <summary>
                            /// These three handles are bound either by the first constructor or by
                            /// SetFields after a copy.
                            /// </summary>
                            private CMXHVarsT.TypeVelocityTechnicalLimitedT velocity;
                            private CMXHVarsT.TypeAccelerationUserLimitedT acceleration;
                            private CMXHVarsT.TypeJerkLimitedT jerk;

                            /// <summary>
                            ///     Standard-Konstruktor
                            /// </summary>
                            /// <param name="name">Name des Datums</param>
                            /// <param name="varFactory">Variablenfabrik</param>
                            public DirectModeT(string name, VariantFactory varFactory) : base(name)
                            {
                                // Assigned before the children are created, as in the sibling
                                // groups.
                                DefaultSaveData = true;

                                // Velocity uses the same technically limited type as in
                                // CommonRestrictionsT, while the Acceleration on the next line
                                // uses the user-limited type instead.
                                Add(velocity = new CMXHVarsT.TypeVelocityTechnicalLimitedT("Velocity", varFactory));
                                Add(acceleration =
                                    new CMXHVarsT.TypeAccelerationUserLimitedT("Acceleration", varFactory));
                                Add(jerk = new CMXHVarsT.TypeJerkLimitedT("Jerk", varFactory));

                                // Raised after velocity, acceleration and jerk are registered.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor. The base constructor copies from source, and
                            /// SetFields rebinds all three fields.
                            /// </summary>
                            public DirectModeT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            protected DirectModeT(CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// The three casts target three different types, so any mixed-up key
                            /// among Velocity, Acceleration and Jerk throws InvalidCastException.
                            /// </summary>
                            private void SetFields()
                            {
                                velocity =
                                    (CMXHVarsT.TypeVelocityTechnicalLimitedT)Members["Velocity"];
                                acceleration =
                                    (CMXHVarsT.TypeAccelerationUserLimitedT)Members["Acceleration"];
                                jerk =
                                    (CMXHVarsT.TypeJerkLimitedT)Members["Jerk"];
                            }

                            /// <summary>
                            /// Returns the technically limited velocity through IDirectModeT.
                            /// </summary>
                            CMXHVarsT.TypeVelocityTechnicalLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.
                                IDirectModeT.Velocity
                            {
                                get { return velocity; }
                            }

                            /// <summary>
                            /// Returns the user-limited acceleration. Its type must match
                            /// IDirectModeT.Acceleration, which differs from
                            /// ICommonRestrictionsT.Acceleration.
                            /// </summary>
                            CMXHVarsT.TypeAccelerationUserLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.
                                IDirectModeT.Acceleration
                            {
                                get { return acceleration; }
                            }

                            /// <summary>
                            /// Returns the jerk value stored by the constructor or by SetFields.
                            /// </summary>
                            CMXHVarsT.TypeJerkLimitedT
                                CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IDirectModeT.Jerk

                            {
                                get { return jerk; }
                            }


                            /// <summary>
                            /// Returns this as DirectModeT, for callers that hold only the
                            /// interface.
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.IDirectModeT.GetVar()
                            {
                                return this;
                            }
                        }


                        /// <summary>
                        /// Declared inside SetpointsT next to the class that implements it. The
                        /// property types here must stay identical to the fields of
                        /// CommonRestrictionsT, because the explicit getters return those fields
                        /// directly.
                        /// </summary>
                        public interface ICommonRestrictionsT
                        {
                            /// <summary>
                            ///     TechnicalVelocity
                            /// </summary>
                            CMXHVarsT.TypeVelocityTechnicalLimitedT Velocity { get; }

                            /// <summary>
                            ///     Acceleration
                            /// </summary>
                            CMXHVarsT.TypeAccelerationTechnicalLimitedT Acceleration { get; }

                            /// <summary>
                            ///     Liefert die Instanz
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.CommonRestrictionsT GetVar();
                        }

                        /// <summary>
                        /// Its Acceleration is TypeAccelerationUserLimitedT, not the technical type
                        /// in ICommonRestrictionsT. Code therefore cannot treat the two
                        /// Acceleration properties as one type, even though they share a name.
                        /// </summary>
                        public interface IDirectModeT
                        {
                            /// <summary>
                            ///     Velocity
                            /// </summary>
                            CMXHVarsT.TypeVelocityTechnicalLimitedT Velocity { get; }

                            /// <summary>
                            ///     Acceleration
                            /// </summary>
                            CMXHVarsT.TypeAccelerationUserLimitedT Acceleration { get; }

                            /// <summary>
                            ///     Jerk
                            /// </summary>
                            CMXHVarsT.TypeJerkLimitedT Jerk { get; }

                            /// <summary>
                            ///     Liefert die Instanz
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.DirectModeT GetVar();
                        }

                        /// <summary>
                        /// Smallest of the three setpoint interfaces: one quick-stop value plus
                        /// GetVar, both implemented explicitly by StopDecelerationsT.
                        /// </summary>
                        public interface IStopDecelerationsT
                        {
                            /// <summary>
                            ///     Quick stop
                            /// </summary>
                            CMXHVarsT.TypeAccelerationUserLimitedT QuickStop { get; }

                            /// <summary>
                            ///     Liefert die Instanz
                            /// </summary>
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.SetpointsT.StopDecelerationsT GetVar();
                        }
                    }

                    public partial class HomingT : GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT
                    {
                        /// <summary>
                        /// Typed handles to the homing method, parameters and extra parameters,
                        /// bound either by the first constructor or by SetFields.
                        /// </summary>
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT method;
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ParametersT parameters;
                        private CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ExtraParametersT extraParameters;

                        /// <summary>
                        ///     Standard-Konstruktor
                        /// </summary>
                        /// <param name="name">Name des Datums</param>
                        /// <param name="varFactory">Variablenfabrik</param>
                        public HomingT(string name, VariantFactory varFactory) : base(name)
                        {
                            // Assigned before the three homing groups are created.
                            DefaultSaveData = true;

                            // Method, Parameters and ExtraParameters are the keys SetFields looks
                            // up, so they must stay in step with it.
                            Add(method = new CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT("Method", varFactory));
                            Add(parameters = new CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ParametersT("Parameters", varFactory));
                            Add(extraParameters = new CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ExtraParametersT("ExtraParameters", varFactory));

                            // Raised only after all three homing groups are registered.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The base constructor copies from source, and SetFields
                        /// then binds the fields to this object's Members.
                        /// </summary>
                        public HomingT(CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions to the base constructor. Being
                        /// protected, it can only be called from this class, its nested types and
                        /// derived classes.
                        /// </summary>
                        protected HomingT(CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Rebinds the three homing groups by name. Their nested types all differ,
                        /// so a wrong key throws InvalidCastException instead of silently crossing
                        /// two fields.
                        /// </summary>
                        private void SetFields()
                        {
                            method = (CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.MethodT)Members["Method"];
                            parameters = (CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ParametersT)Members["Parameters"];
                            extraParameters = (CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.ExtraParametersT)Members["ExtraParameters"];
                        }

                        /// <summary>
                        /// Returns the method group as IMethodT. The next two getters likewise
                        /// return IParametersT and IExtraParametersT rather than classes.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.IMethodT CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT.Method
                        {
                            get { return method; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.IParametersT CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT.Parameters
                        {
                            get { return parameters; }
                        }

                        CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.IExtraParametersT CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT.ExtraParameters
                        {
                            get { return extraParameters; }
                        }

                        /// <summary>
                        /// Returns this as the concrete HomingT, for callers that hold only an
                        /// IHomingT.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT CMXHVarsT.CmmoBaseT.DataT.AxisT.IHomingT.GetVar()
                        {
                            return this;
                        }

                        public partial class ExtraParametersT : GenBaseComplexVar,
                            CMXHVarsT.CmmoBaseT.DataT.AxisT.HomingT.IExtraParametersT
                        {
                            /// <summary>
                            /// Crawling and drive velocity share the user-limited velocity type,
                            /// while velocityLimit uses the plain TypeVelocityT.
                            /// </summary>
                            private CMXHVarsT.TypeVelocityUserLimitedT crawlingVelocity;
                            private CMXHVarsT.TypeVelocityUserLimitedT driveVelocity;
                            private CMXHVarsT.TypeVelocityT velocityLimit;
                            /// <summary>
                            /// messageDelay and timeout are both times but have separate limited
                            /// types, so neither can hold the other's object.
                            /// </summary>
                            private CMXHVarsT.TypeTimeHomingLimitedT messageDelay;
                            /// <summary>
                            /// goToAxisZeroPoint and automaticHoming are plain BoolVar flags from
                            /// the editor SDK, not CMXHVarsT types.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar goToAxisZeroPoint;
                            private Zallevia.EditorSDK.Data.BoolVar automaticHoming;
                            private CMXHVarsT.TypeTimeTimeoutLimitedT timeout;
                        }
                    }
                }
            }
        }
    }
}
