using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract
{
    /// <summary>
    /// Describes a special view that is intended to be instanciated and injected by the host. ViewGuid identifies the view itself,
    /// SourceGuid identifies the view provider that is responsible for creating an actual instance of the requested view.
    /// </summary>
    [Serializable]
    public struct ViewReference
    {
        /// <summary>
        /// Both ids are stored exactly as given; no check is made, so Guid.Empty is accepted for
        /// either.
        /// </summary>
        public ViewReference(Guid viewGuid, Guid sourceGuid)
        {
            ViewGuid = viewGuid;
            SourceGuid = sourceGuid;
        }

        /// <summary>
        /// The string forms are parsed by the Guid constructor, so a null string throws
        /// ArgumentNullException and a badly formed one throws FormatException before anything is
        /// stored.
        /// </summary>
        public ViewReference(string viewGuid, string sourceGuid)
        {
            ViewGuid = new Guid(viewGuid);
            SourceGuid = new Guid(sourceGuid);
        }

        /// <summary>
        /// SourceGuid is set to Guid.Empty, so this reference equals one built with an explicit
        /// Guid.Empty source and never equals the same view id bound to a real source.
        /// </summary>
        public ViewReference(Guid viewGuid)
            : this(viewGuid, Guid.Empty)
        {
        }

        /// <summary>
        /// Same parsing rules as the two-string constructor; SourceGuid becomes Guid.Empty.
        /// </summary>
        public ViewReference(string viewGuid)
        {
            ViewGuid = new Guid(viewGuid);
            SourceGuid = Guid.Empty;
        }

        public Guid ViewGuid { get; }

        public Guid SourceGuid { get; }

        /// <summary>
        /// Boxed values of other types, and null, return false; otherwise equality is the same
        /// field-by-field test as the == operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ViewReference viewReference && this == viewReference;
        }

        /// <summary>
        /// The XOR of the two hashes is symmetric, so swapping ViewGuid and SourceGuid gives the
        /// same hash, and a reference whose two ids are equal hashes to zero. Equality still tells
        /// such values apart.
        /// </summary>
        public override int GetHashCode()
        {
            return ViewGuid.GetHashCode() ^ SourceGuid.GetHashCode();
        }

        /// <summary>
        /// Two references are equal only when both the view id and the source id match, so the same
        /// view id from two different sources counts as two different views.
        /// </summary>
        public static bool operator ==(ViewReference x, ViewReference y)
        {
            return x.ViewGuid == y.ViewGuid && x.SourceGuid == y.SourceGuid;
        }

        public static bool operator !=(ViewReference x, ViewReference y)
        {
            return !(x == y);
        }
    }


    /// <summary>
    /// Every reference here uses HostInstanceGuid as its source, so a plain view id with Guid.Empty
    /// as its source does not compare equal to these entries.
    /// </summary>
    public struct ViewReferences
    {
        /// <summary>
        /// Guid of the HostInstance that created the view and data context.
        /// </summary>
        /// <example>
        /// Using a code snippet like this: 
        /// <code>
        /// if (dataContext is IHostBoundDataContext hostBoundDataContext)
        /// {
        ///     if (hostBoundDataContext.HostInstanceGuid == ViewReferences.HostInstanceGuid)
        ///     {
        ///         // code for native view model implementations
        ///     }
        ///     else
        ///     {
        ///         // code for proxy view model implementations
        ///     }
        /// }
        /// </code>
        /// </example>
        public static readonly Guid HostInstanceGuid =
            new Guid("6D8312F6-E1D0-411B-BB03-308B4C7B9906");

        /// <summary>
        /// This view contains the navigation.
        /// </summary>
        public static readonly ViewReference NavigationView =
            new ViewReference(
                new Guid("759632BB-A5E1-4688-8930-EBB79D5902ED"),
                HostInstanceGuid);

        /// <summary>
        /// This view contains real-time values.
        /// </summary>
        public static readonly ViewReference RealTimeValuesView =
            new ViewReference(
                new Guid("B5915333-C199-4704-BB7E-E6EC429AF2AB"),
                HostInstanceGuid);

        /// <summary>
        /// This view contains a list of trace configurations.
        /// </summary>
        public static readonly ViewReference TraceConfigurationView =
            new ViewReference(
                new Guid("A375411B-10C1-4FDB-B13F-CB91FC9E51BD"),
                HostInstanceGuid);

        /// <summary>
        /// This view contains a list of trace records.
        /// </summary>
        public static readonly ViewReference TraceRecordView =
            new ViewReference(
                new Guid("A7E0E89A-CEC3-4F34-ACA6-64FBD079D876"),
                HostInstanceGuid);

        /// <summary>
        /// This view contains a header for the list of trace records.
        /// </summary>
        public static readonly ViewReference TraceRecordHeaderView =
            new ViewReference(
                new Guid("1CD9CCD3-D5B5-4CAE-A698-28CC0D776318"),
                HostInstanceGuid);

        /// <summary>
        /// This view contains Edit-Path functionality. e.g. Rotary drive info, Swivel module settings
        /// </summary>
        public static readonly ViewReference EditPathView =
            new ViewReference(
                new Guid("277BD033-D4B7-4871-8E5A-C21220DAAF6A"),
                HostInstanceGuid);
        
    }

    /// <summary>
    /// This holds further host views that share the same HostInstanceGuid source as the entries in
    /// ViewReferences.
    /// </summary>
    public struct ViewReferences2
    {
        /// <summary>
        /// This view contains the ItemDetailSidebarModel.
        /// </summary>
        public static readonly ViewReference ItemDetailSidebarView =
            new ViewReference(
                new Guid("{1071EDD1-17D5-46EE-904F-339F3BEE1C6D}"),
                ViewReferences.HostInstanceGuid);
    }

    /// <summary>
    /// This holds one more host view with the same HostInstanceGuid source; being readonly changes
    /// nothing here, because the type has only static fields.
    /// </summary>
    public readonly struct ViewReferences3
    {
        /// <summary>
        /// This view contains the VirtualAssistantSidebarModel.
        /// </summary>
        public static readonly ViewReference VirtualAssistantSidebarView =
            new ViewReference(
                new Guid("{C892C94E-E7B3-4B48-8B6E-80455DA259D3}"),
                ViewReferences.HostInstanceGuid);
    }
}
