/*
 * Mutable serializable record of one parameter. It holds an id, a name and description as
 * StringRef, access rights, channel type, and type strings. Default, range and value are kept as
 * strings, with optional sub-element values.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contains the parameter data values
    /// </summary>
    [Serializable, IgnoreType]
    public class ParameterData
    {
        public long Id { get; set; }
        public StringRef Name { get; set; }
        public StringRef Description { get; set; }
        public CdsAccessRight OnlineAccess { get; set; }
        public CdsAccessRight OfflineAccess { get; set; }
        public CdsChannelType ChannelType { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Nullable, so a missing section is null rather than 0.
        /// </summary>
        public int? Section { get; set; }

        /// <summary>
        /// These values stay unparsed strings; IecType and Type say how to read them.
        /// </summary>
        public string DefaultValue { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public string Value { get; set; }
        public EnumerationValue? EnumerationValue { get; set; }
        public string IecType { get; set; }
        /// <summary>
        /// Both are nullable, so an unset value can be told apart from false or the first mapping
        /// mode.
        /// </summary>
        public bool? AlwaysMapping { get; set; }
        public CdsAlwaysMappingMode? AlwaysMappingMode { get; set; }
        /// <summary>
        /// Not initialised, so the list is null until someone assigns it.
        /// </summary>
        public List<ValueRef> SubElementValues { get; set; }
    }
}
