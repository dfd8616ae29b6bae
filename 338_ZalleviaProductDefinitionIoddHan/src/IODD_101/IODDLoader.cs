/*
 * Loads an IODD XML stream into schema classes, merges in embedded standard definitions and
 * language texts, and converts the merged tree into the IODD_generic object model. LoadIODD has to
 * run first: it deserializes the device document, expands standard variable references and the
 * direct-parameter variable, and appends standard and extra-language texts to the document's text
 * collection. After that, LoadAdditionalLanguage can add more languages. GetIODevice walks the
 * loaded tree through the Copy* methods, each building new generic objects from one schema
 * element, with CopyDatatype and CopyValueItem as the shared type dispatchers. The trees in _iodd
 * and _standardDefinitions are shared by all these methods and are changed in place, both while
 * loading and while copying the device identity. Unit definitions and the standard datatype, event
 * and error-type lists are built lazily and cached, the units in a static field shared across
 * instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

using Zallevia.ProductDefinition.IoddHandling.Resources;

using XmlReader = System.Xml.XmlReader;
using AccessRightsT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.AccessRightsT;
using ButtonT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ButtonT;
using ConditionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ConditionT;
using DeviceFunctionT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DeviceFunctionT;
using DeviceIdentityT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DeviceIdentityT;
using DeviceIdentityTVendorLogo = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DeviceIdentityTVendorLogo;
using DeviceVariantT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DeviceVariantT;
using DocumentInfoT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.DocumentInfoT;
using ProfileBodyT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProfileBodyT;
using ProfileHeaderT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProfileHeaderT;
using ProfileHeaderTProfileIdentification = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProfileHeaderTProfileIdentification;
using ProfileHeaderTProfileRevision = Zallevia.ProductDefinition.IoddHandling.IODD_generic.ProfileHeaderTProfileRevision;
using StampT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.StampT;
using StampTChecker = Zallevia.ProductDefinition.IoddHandling.IODD_generic.StampTChecker;
using TextRefT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.TextRefT;



using Zallevia.Commissioning.Common.Interfaces.Types;

using EventDescT = Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventDescT;
using SeverityDefinition = Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition.SeverityDefinition;


namespace Zallevia.ProductDefinition.IoddHandling.IODD_101
{
    /// <summary>
    /// Each instance holds one loaded device document; the caches and trees below belong to the
    /// instance, while the serializers and the unit definitions are static and shared across
    /// instances.
    /// </summary>
    public class IODDLoader : I_IODDLoader
    {
        /// <summary>
        /// Cache for GetStandardDefinitionDataTypes; null until the first call, after which that
        /// same list is returned on every call.
        /// </summary>
        private List<DatatypeT> _dataTypeDefinitions = null;
        /// <summary>
        /// Caches for GetStandardDefinitionEvents and GetStandardDefinitionErrorTypes, filled on
        /// the first call in the same way.
        /// </summary>
        private List<EventDescT> _eventDefinitions = null;
        private List<ErrorTypeT> _errorTypeDefinitions = null;


        /// <summary>
        /// Schema-level tree of the device document, set by LoadIODD; every Copy* and Add* method
        /// reads it, so LoadIODD has to run before GetIODevice or LoadAdditionalLanguage.
        /// </summary>
        Schemas.IODD_Classes.IODevice _iodd = null;
        /// <summary>
        /// Standard definitions from the embedded resource; assigned anew by each LoadIODD, or by
        /// ReadStandardDefinitions while still null.
        /// </summary>
        Schemas.IODD_Classes.IODDStandardDefinitionsT _standardDefinitions = null;

        /// <summary>
        /// Building an XmlSerializer generates serialization code, so each serializer is created
        /// once per process on first use; Lazy&lt;T&gt; in its default mode also makes that first
        /// creation thread-safe.
        /// </summary>
        private static readonly Lazy<XmlSerializer> IoDeviceSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(typeof(Schemas.IODD_Classes.IODevice)));

        /// <summary>
        /// A serializer built with attribute overrides is not reused by the framework's internal
        /// serializer cache, so keeping it in a static field avoids generating a new one on every
        /// load.
        /// </summary>
        private static readonly Lazy<XmlSerializer> IoddStandardUnitDefinitionsTSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(
                typeof(Schemas.IODD_Classes.IODDStandardUnitDefinitionsT), Schemas.Overrides.IODDStandardUnitDefinitionsT()));

        private static readonly Lazy<XmlSerializer> IoddStandardDefinitionsTSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(
                typeof(Schemas.IODD_Classes.IODDStandardDefinitionsT), Schemas.Overrides.IODDStandardDefinitionsT()));

        private static readonly Lazy<XmlSerializer> ExternalTextDocumentTSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(
                typeof(Schemas.IODD_Classes.ExternalTextDocumentT), Schemas.Overrides.ExternalTextDocumentT()));

        /// <summary>
        /// Merges one language block into a text collection. An "en" block goes into the primary
        /// language, and any other block is matched by its Lang code. With no match, the block
        /// object itself is added to the list; with a match, its texts are appended without
        /// checking for ids already present.
        /// </summary>
        private void AddLanguage(Schemas.IODD_Classes.ExternalTextCollectionT textCollection,
            Schemas.IODD_Classes.LanguageT language)
        {
            // If the collection has no primary language, match is null for an "en" block as well,
            // and that block ends up in the Language list instead.
            var match = language.Lang == "en" ? textCollection.PrimaryLanguage :
                textCollection.Language.Find(l => l.Lang == language.Lang);

            if (match == null)
                textCollection.Language.Add(language);
            else
                match.Text.AddRange(language.Text);
        }

        /// <summary>
        /// Turns the optional StdDirectParameterRef into an ordinary variable at index 1, replacing
        /// the first variable already at that index. LoadIODD calls it after AddStdVariableRef, so
        /// an index-1 variable appended there would be the one removed.
        /// </summary>
        private void AddStdDirectParameterRef()
        {
            Schemas.IODD_Classes.VariableCollectionT variableCollection = _iodd.ProfileBody.DeviceFunction.VariableCollection;
            Schemas.IODD_Classes.AbstractVariableT variableRef = variableCollection.StdDirectParameterRef;

            if (variableRef == null)
                return;

            // Find returns only the first match, so at most one existing index-1 entry is removed.
            Schemas.IODD_Classes.VariableT old = variableCollection.Variable.Find(v => v.Index == 1);
            if (old != null)
                variableCollection.Variable.Remove(old);

            // Index is forced to 1 whatever the reference holds; the remaining fields come
            // straight from the reference.
            Schemas.IODD_Classes.VariableT variable = new Schemas.IODD_Classes.VariableT()
            {
                // IOdd Variables
                Id = variableRef.Id,
                Index = 1,
                AccessRights = variableRef.AccessRights,
                DefaultValue = variableRef.DefaultValue,
                Dynamic = variableRef.Dynamic
            };

            if (variableRef.RecordItemInfo != null)
                variable.RecordItemInfo = variableRef.RecordItemInfo;

            variable.Name = variableRef.Name;

            if (variableRef.Description != null)
                variable.Description = variableRef.Description;

            // The item is taken by reference and treated as a record: subindex access is switched
            // off and the bit length is set to a fixed 128 on that same object.
            variable.Item = variableRef.Item;

            (variable.Item as Schemas.IODD_Classes.RecordT).SubindexAccessSupported = false;
            (variable.Item as Schemas.IODD_Classes.RecordT).BitLength = 128;

            variableCollection.Variable.Add(variable);
        }

        /// <summary>
        /// Expands each StdVariableRef of the device document into a full variable built from the
        /// standard definition with the same Id. The variable is narrowed by the reference's value
        /// items and length restriction, then appended to the variable list.
        /// </summary>
        private void AddStdVariableRef()
        {
            Schemas.IODD_Classes.IODDStandardVariableCollectionT standardVariableCollection = _standardDefinitions.VariableCollection;
            Schemas.IODD_Classes.VariableCollectionT vc = _iodd.ProfileBody.DeviceFunction.VariableCollection;

            foreach (var stdVariableRef in vc.StdVariableRef)
            {
                // search IODD standard definitions for matching element for reference
                Schemas.IODD_Classes.IODDStandardVariableT variableRef =
                    standardVariableCollection.Variable.Find(v =>
                        v.Id == stdVariableRef.Id
                    );
                // at this point we should have found the ref

                // create new var and copy/merge standard properties
                Schemas.IODD_Classes.VariableT variable = new Schemas.IODD_Classes.VariableT()
                {
                    // IOdd Variables
                    Id = variableRef.Id,
                    Index = variableRef.Index,
                    AccessRights = variableRef.AccessRights,
                    DefaultValue = stdVariableRef.DefaultValue ?? variableRef.DefaultValue,
                    Dynamic = variableRef.Dynamic
                };

                // Simple types get their value list narrowed directly; any other item is handled
                // as a record, and each referenced record item, found by subindex, is narrowed.
                if (variableRef.Item is Schemas.IODD_Classes.SimpleDatatypeT)
                    ApplyStdValueItems(variableRef.Item as Schemas.IODD_Classes.SimpleDatatypeT, stdVariableRef.Items);
                else
                    foreach (var recordItemRef in stdVariableRef.StdRecordItemRef)
                    {
                        // Lookup by subindex; record items that the reference does not name keep
                        // their full value lists.
                        Schemas.IODD_Classes.RecordItemT recordItem =
                            (variableRef.Item as Schemas.IODD_Classes.RecordT).RecordItem.Find(ri =>
                                ri.Subindex == recordItemRef.Subindex);

                        ApplyStdValueItems(recordItem.Item as Schemas.IODD_Classes.SimpleDatatypeT, recordItemRef.Items);
                    }

                // RecordItemInfo and Description are taken over only when set, so the new variable
                // keeps its own defaults otherwise.
                if (variableRef.RecordItemInfo != null)
                    variable.RecordItemInfo = variableRef.RecordItemInfo;

                variable.Name = variableRef.Name;

                if (variableRef.Description != null)
                    variable.Description = variableRef.Description;

                // The variable shares the standard definition's item object, so the narrowing
                // above and below also changes that object inside _standardDefinitions.
                variable.Item = variableRef.Item;

                // parameters only allow a fixed length the cannot override the predefined length restrictions
                var stringItemClone = variableRef.Item as Schemas.IODD_Classes.StringT;
                // A restriction can only shorten: a standard FixedLength of 32 with a restriction
                // of 16 gives 16, while a restriction of 64 leaves 32.
                if (stringItemClone != null && stdVariableRef.FixedLengthRestrictionSpecified)
                    stringItemClone.FixedLength = Math.Min(stringItemClone.FixedLength, stdVariableRef.FixedLengthRestriction);

                var octetStringItemClone = variableRef.Item as Schemas.IODD_Classes.OctetStringT;
                if (octetStringItemClone != null && stdVariableRef.FixedLengthRestrictionSpecified)
                    octetStringItemClone.FixedLength = Math.Min(octetStringItemClone.FixedLength, stdVariableRef.FixedLengthRestriction);

                var arrayItemClone = variableRef.Item as Schemas.IODD_Classes.ArrayT;
                // Arrays apply the same restriction to their element count, with the restriction
                // cast to uint for the comparison.
                if (arrayItemClone != null && stdVariableRef.FixedLengthRestrictionSpecified)
                    arrayItemClone.Count = Math.Min(arrayItemClone.Count, (uint)stdVariableRef.FixedLengthRestriction);
                // done

                // add to list
                vc.Variable.Add(variable);
            }
        }

        /// <summary>
        /// Rebuilds the value list of an integer or unsigned integer type from the standard
        /// references. Existing single values and ranges are kept only when a reference names them
        /// exactly, and data-item references add new, optionally named values. Unreferenced entries
        /// are dropped, and the new list follows the order of the references.
        /// </summary>
        private void ApplyStdValueItems(Schemas.IODD_Classes.SimpleDatatypeT datatype, List<object> stdValueItems)
        {
            // eventually adjust value items as directed by the std def references that can only narrow the ranges
            // and not matching values are removed

            if (stdValueItems.Count == 0)
                return;

            // Collected separately so the selections below still read the original Items while the
            // new list is being assembled.
            List<Schemas.IODD_Classes.AbstractValueT> valueItems =
                new List<Schemas.IODD_Classes.AbstractValueT>();

            // Example: Items {0, 1, 2} with one single-value reference to "1" leave only {1}; a
            // range reference to 0..10 keeps an existing range only if both bounds match, so 0..20
            // is dropped.
            if (datatype is Schemas.IODD_Classes.IntegerT integerItem)
            {
                foreach (var stdValueItem in stdValueItems)
                {
                    if (stdValueItem is Schemas.IODD_Classes.StdSingleValueRefT stdSingleValueRef)
                    {
                        // The reference holds its value as text; long.Parse throws FormatException
                        // for non-numeric text and OverflowException outside the long range.
                        long value = long.Parse(stdSingleValueRef.Value);
                        // The Where query reads integerItem.Items lazily; it is enumerated at once
                        // into valueItems, which has to happen before Items.Clear empties the
                        // source.
                        IEnumerable<Schemas.IODD_Classes.AbstractValueT> clonedValueItems = integerItem.Items.Where(nv =>
                            (nv is Schemas.IODD_Classes.IntegerValueT dv && dv.Value == value));

                        foreach (var v in clonedValueItems)
                            valueItems.Add(v as Schemas.IODD_Classes.IntegerValueT);
                    }

                    if (stdValueItem is Schemas.IODD_Classes.StdValueRangeRefT stdValueRangeRef)
                    {
                        long lowerValue = long.Parse(stdValueRangeRef.LowerValue);
                        long upperValue = long.Parse(stdValueRangeRef.UpperValue);
                        IEnumerable<Schemas.IODD_Classes.AbstractValueT> clonedValueItems = integerItem.Items.Where(nv =>
                            (nv is Schemas.IODD_Classes.IntegerValueRangeT nvr && nvr.LowerValue == lowerValue && nvr.UpperValue == upperValue));

                        foreach (var v in clonedValueItems)
                            valueItems.Add(v as Schemas.IODD_Classes.IntegerValueRangeT);
                    }

                    // Data-item references create a new value rather than selecting an existing
                    // one, so they can introduce values that the datatype did not list.
                    if (stdValueItem is Schemas.IODD_Classes.StdDataItemRefTSingleValue stdDataItemSingleValueRef)
                    {
                        var new_valueItem = new Schemas.IODD_Classes.IntegerValueT(long.Parse(stdDataItemSingleValueRef.Value));
                        if (stdDataItemSingleValueRef.Name != null)
                            new_valueItem.Name = stdDataItemSingleValueRef.Name;

                        valueItems.Add(new_valueItem);
                    }

                    if (stdValueItem is Schemas.IODD_Classes.StdDataItemRefTValueRange stdDataItemValueRangeRef)
                    {
                        long lowerValue = long.Parse(stdDataItemValueRangeRef.LowerValue);
                        long upperValue = long.Parse(stdDataItemValueRangeRef.UpperValue);
                        var valueRange = new Schemas.IODD_Classes.IntegerValueRangeT(lowerValue, upperValue);
                        if (stdDataItemValueRangeRef.Name != null)
                            valueRange.Name = stdDataItemValueRangeRef.Name;

                        valueItems.Add(valueRange);
                    }
                }

                // The kept entries are the same instances as before; only the list contents are
                // swapped.
                integerItem.Items.Clear();
                integerItem.Items.AddRange(valueItems);
            }

            // Same rules as the signed branch, parsed as ulong, so values above long.MaxValue fit
            // and negative text fails to parse; a datatype of neither kind, such as Float32T, is
            // left unchanged.
            if (datatype is Schemas.IODD_Classes.UIntegerT uintegerItem)
            {
                foreach (var stdValueItem in stdValueItems)
                {
                    if (stdValueItem is Schemas.IODD_Classes.StdSingleValueRefT stdSingleValueRef)
                    {
                        ulong value = ulong.Parse(stdSingleValueRef.Value);
                        IEnumerable<Schemas.IODD_Classes.AbstractValueT> clonedValueItems = uintegerItem.Items.Where(nv =>
                            (nv is Schemas.IODD_Classes.UIntegerValueT dv && dv.Value == value));

                        foreach (var v in clonedValueItems)
                            valueItems.Add(v as Schemas.IODD_Classes.UIntegerValueT);
                    }

                    if (stdValueItem is Schemas.IODD_Classes.StdValueRangeRefT stdValueRangeRef)
                    {
                        ulong lowerValue = ulong.Parse(stdValueRangeRef.LowerValue);
                        ulong upperValue = ulong.Parse(stdValueRangeRef.UpperValue);
                        IEnumerable<Schemas.IODD_Classes.AbstractValueT> clonedValueItems = uintegerItem.Items.Where(nv =>
                            (nv is Schemas.IODD_Classes.UIntegerValueRangeT nvr && nvr.LowerValue == lowerValue && nvr.UpperValue == upperValue));

                        foreach (var v in clonedValueItems)
                            valueItems.Add(v as Schemas.IODD_Classes.UIntegerValueRangeT);
                    }

                    if (stdValueItem is Schemas.IODD_Classes.StdDataItemRefTSingleValue stdDataItemSingleValueRef)
                    {
                        var new_valueItem = new Schemas.IODD_Classes.UIntegerValueT(ulong.Parse(stdDataItemSingleValueRef.Value));
                        if (stdDataItemSingleValueRef.Name != null)
                            new_valueItem.Name = stdDataItemSingleValueRef.Name;

                        valueItems.Add(new_valueItem);
                    }

                    if (stdValueItem is Schemas.IODD_Classes.StdDataItemRefTValueRange stdDataItemValueRangeRef)
                    {
                        ulong lowerValue = ulong.Parse(stdDataItemValueRangeRef.LowerValue);
                        ulong upperValue = ulong.Parse(stdDataItemValueRangeRef.UpperValue);
                        var valueRange = new Schemas.IODD_Classes.UIntegerValueRangeT(lowerValue, upperValue);
                        if (stdDataItemValueRangeRef.Name != null)
                            valueRange.Name = stdDataItemValueRangeRef.Name;

                        valueItems.Add(valueRange);
                    }
                }

                uintegerItem.Items.Clear();
                uintegerItem.Items.AddRange(valueItems);

            }

        }

        /// <summary>
        /// Concatenates two arrays into a new one, e.g. [1, 2] and [3] give [1, 2, 3]; a null
        /// argument throws when its Length is read.
        /// </summary>
        static T[] mergeArray<T>(T[] first, T[] last)
        {
            int firstLength = first.Length;
            int lastLength = last.Length;
            var res = (T[])Array.CreateInstance(typeof(T), firstLength + lastLength);
            Array.Copy(first, 0, res, 0, firstLength);
            Array.Copy(last, 0, res, firstLength, lastLength);
            return res;
        }

        /// <summary>
        /// Static, so the unit definitions are built once and shared by every loader instance.
        /// </summary>
        private static IODDStandardUnitDefinitionsT _genericUnits = null;
        /// <summary>
        /// Builds the generic unit list on the first call from the embedded unit definitions plus
        /// the extra-language texts merged into them, then returns the cached object on each later
        /// call.
        /// </summary>
        public IODDStandardUnitDefinitionsT GetUnits()
        {
            if (_genericUnits == null)
            {
                XmlSerializer serializer = IoddStandardUnitDefinitionsTSerializer.Value;
                Schemas.IODD_Classes.IODDStandardUnitDefinitionsT unitDefinitions;
                using (var stream = ResourceManager.GetStreamFromResource("IODD_101.Resources.IODD-StandardUnitDefinitions1.0.1.xml"))
                using (XmlReader reader = XmlReader.Create(stream))
                    unitDefinitions = (Schemas.IODD_Classes.IODDStandardUnitDefinitionsT)serializer.Deserialize(reader);

                serializer = ExternalTextDocumentTSerializer.Value;
                Schemas.IODD_Classes.ExternalTextDocumentT textDef;
                using (var stream = ResourceManager.GetStreamFromResource(
                    "IODD_101.Resources.IODD-StandardUnitDefinitions1.0.1-de.xml"))
                using (XmlReader reader = XmlReader.Create(stream))
                    textDef = (Schemas.IODD_Classes.ExternalTextDocumentT)serializer.Deserialize(reader);

                // The language resource is merged into the schema collection before it is copied,
                // so the cached result already includes those texts.
                AddLanguage(unitDefinitions.ExternalTextCollection, textDef.Language);

                _genericUnits = new IODDStandardUnitDefinitionsT();
                // Only the code, abbreviation and text id of each unit are carried over.
                foreach (var unit in unitDefinitions.UnitCollection.Unit)
                    _genericUnits.UnitCollection.Unit.Add(new UnitCollectionTUnit(unit.Code, unit.Abbr, unit.TextId));
                // A deep copy, so the cached object shares no text objects with the deserialized
                // resource.
                _genericUnits.ExternalTextCollection = CopyExternalTextCollection(unitDefinitions.ExternalTextCollection);
            }
            return _genericUnits;
        }

        /// <summary>
        /// Replaces any previously loaded device: deserializes the stream, reloads the standard
        /// definitions, then applies the merge steps in a fixed order. The standard definitions
        /// have to be loaded before AddStdVariableRef, which resolves references against them.
        /// </summary>
        public void LoadIODD(Stream ioddStream)
        {
            XmlReader reader = XmlReader.Create(ioddStream);
            _iodd = (Schemas.IODD_Classes.IODevice)IoDeviceSerializer.Value.Deserialize(reader);


            // Loaded anew on every call; since AddStdVariableRef changes items inside this tree in
            // place, each load starts from an unmodified tree.
            using (var stdStream = ResourceManager.GetStreamFromResource("IODD_101.Resources.IODD-StandardDefinitions1.0.1.xml"))
            using (XmlReader stdReader = XmlReader.Create(stdStream))
                _standardDefinitions = (Schemas.IODD_Classes.IODDStandardDefinitionsT)IoddStandardDefinitionsTSerializer.Value.Deserialize(stdReader);

            // adjust IODD for standard defintions and secondary texts
            AddStdVariableRef();
            AddStdDirectParameterRef();

            // add standard texts
            AddLanguage(_iodd.ExternalTextCollection, _standardDefinitions.ExternalTextCollection.PrimaryLanguage);
            // Primary language first, then the remaining ones; an "en" block lands in the device's
            // primary language, and other blocks match by language code.
            foreach (var language in _standardDefinitions.ExternalTextCollection.Language)
                AddLanguage(_iodd.ExternalTextCollection, language);

            // The extra-language resource is merged last, so its texts follow the standard texts
            // in any language block they share.
            Schemas.IODD_Classes.ExternalTextDocumentT textDef;
            using (var deStream = ResourceManager.GetStreamFromResource("IODD_101.Resources.IODD-StandardDefinitions1.0.1-de.xml"))
            using (XmlReader deReader = XmlReader.Create(deStream))
                textDef = (Schemas.IODD_Classes.ExternalTextDocumentT)ExternalTextDocumentTSerializer.Value.Deserialize(deReader);
            AddLanguage(_iodd.ExternalTextCollection, textDef.Language);
        }

        /// <summary>
        /// Builds a fresh generic tree on every call. Initializer order matters: ProfileBody runs
        /// CopyDeviceIdentity, which may add a combined device-name text to _iodd, before
        /// ExternalTextCollection is copied, so the copy contains it. With several variants, each
        /// call appends that text again.
        /// </summary>
        public IODevice GetIODevice()
        {
            return new IODevice()
            {
                DocumentInfo = CopyDocumentInfo(),
                ProfileHeader = CopyProfileHeader(),
                ProfileBody = CopyProfileBody(),
                CommNetworkProfile = CopyCommNetworkProfile(),
                ExternalTextCollection = CopyExternalTextCollection(_iodd.ExternalTextCollection),
                Stamp = CopyStamp(),
            };
        }

        /// <summary>
        /// Merges one more external text document into the loaded device's texts; it needs a prior
        /// LoadIODD and affects later GetIODevice results.
        /// </summary>
        public void LoadAdditionalLanguage(Stream langStream)
        {
            var serializer = ExternalTextDocumentTSerializer.Value;
            XmlReader reader = XmlReader.Create(langStream);
            var textDef = (Schemas.IODD_Classes.ExternalTextDocumentT)serializer.Deserialize(reader);
            AddLanguage(_iodd.ExternalTextCollection, textDef.Language);
        }

        /// <summary>
        /// Copies only the physical layer; it requires the profile to be an
        /// IOLinkCommNetworkProfileT, since the as-cast result is dereferenced directly.
        /// </summary>
        private CommNetworkProfileT CopyCommNetworkProfile()
        {
            var target = new CommNetworkProfileT("V1.0");

            var sourcePhysicalLayer = (_iodd.CommNetworkProfile as Schemas.IODD_Classes.IOLinkCommNetworkProfileT).TransportLayers.PhysicalLayer;
            var targetPhysicalLayer = target.TransportLayers.PhysicalLayer;
            // Enum-to-enum cast by underlying value, so both enums must use the same number for
            // each rate.
            targetPhysicalLayer.Bitrate = (IOLinkPhysicalLayerTBitrate)sourcePhysicalLayer.Baudrate;
            targetPhysicalLayer.MinCycleTime = sourcePhysicalLayer.MinCycleTime;
            targetPhysicalLayer.SioSupported = sourcePhysicalLayer.SioSupported;
            // When the document omits Physics, the fixed value 2 is written instead.
            if (sourcePhysicalLayer.PhysicsSpecified)
                targetPhysicalLayer.Physics = sourcePhysicalLayer.Physics;
            else
                targetPhysicalLayer.Physics = (uint)2;

            return target;
        }

        /// <summary>
        /// Copies the CRC and the checker's name and version; the stamp and its checker must be
        /// present.
        /// </summary>
        private StampT CopyStamp()
        {
            Schemas.IODD_Classes.StampT baseStamp = _iodd.Stamp;

            return new StampT()
            {
                Crc = baseStamp.Crc,
                Checker = new StampTChecker()
                {
                    Name = baseStamp.Checker.Name,
                    Version = baseStamp.Checker.Version,
                }
            };
        }

        /// <summary>
        /// Deep copy: each language and text is a new object, so later changes to the schema
        /// collection do not show up in the result.
        /// </summary>
        private ExternalTextCollectionT CopyExternalTextCollection(Schemas.IODD_Classes.ExternalTextCollectionT source)
        {
            ExternalTextCollectionT target = new ExternalTextCollectionT()
            {
                PrimaryLanguage = CopyLanguage(source.PrimaryLanguage),
            };

            foreach (var language in source.Language)
                target.Language.Add(CopyLanguage(language));

            return target;
        }

        /// <summary>
        /// Copies the language code and each text's id and value pair, in order.
        /// </summary>
        private LanguageT CopyLanguage(Schemas.IODD_Classes.LanguageT source)
        {
            LanguageT target = new LanguageT()
            {
                Lang = source.Lang
            };
            foreach (var text in source.Text)
                target.Text.Add(new TextDefinitionT(text.Id, text.Value));

            return target;
        }

        private DocumentInfoT CopyDocumentInfo()
        {
            return new DocumentInfoT(
                _iodd.DocumentInfo.Version,
                _iodd.DocumentInfo.ReleaseDate,
                _iodd.DocumentInfo.Copyright);
        }

        /// <summary>
        /// Does not read the document; identification and revision are fixed values.
        /// </summary>
        private ProfileHeaderT CopyProfileHeader()
        {
            return new ProfileHeaderT()
            {
                ProfileIdentification = ProfileHeaderTProfileIdentification.IODeviceProfile,
                ProfileRevision = ProfileHeaderTProfileRevision.Item10
            };
        }

        private ProfileBodyT CopyProfileBody()
        {
            return new ProfileBodyT()
            {
                DeviceIdentity = CopyDeviceIdentity(),
                DeviceFunction = CopyDeviceFunction()
            };
        }

        /// <summary>
        /// Copies vendor and variant data and derives one device name: the single variant's product
        /// name, or, for several variants, a text computed from their names and added to the
        /// primary language under a fixed id.
        /// </summary>
        private DeviceIdentityT CopyDeviceIdentity()
        {
            Schemas.IODD_Classes.DeviceIdentityT source = _iodd.ProfileBody.DeviceIdentity;

            var target = new DeviceIdentityT()
            {
                VendorId = source.VendorId,
                VendorName = source.VendorName,
                DeviceId = source.DeviceId,
                VendorText = CopyTextRef(source.VendorText),
                VendorUrl = CopyTextRef(source.VendorUrl),
            };

            // The logo is optional; only its name is copied.
            if (source.VendorLogo != null)
                target.VendorLogo = new DeviceIdentityTVendorLogo(source.VendorLogo.Name);

			// the following line creates a variant name based on the product variantcollection as some clients might not be able to handle the available information
			// clients can still request the directly following product variant names
			// this generates an additional name that contains a combined name based on the available variants.
			if (source.DeviceVariantCollection.DeviceVariant.Count == 1)
            {
                // With exactly one variant, its product name reference is used directly.
                target.DeviceName = CopyTextRef(source.DeviceVariantCollection.DeviceVariant[0].ProductName);
            }
            else
            {
                // Fixed text id for the derived name; the matching entry is added to _iodd below,
                // so the returned reference resolves in the copied text collection.
                string linguaId = "codesys_combinedName";

                target.DeviceName = CopyTextRef(new Schemas.IODD_Classes.TextRefT(linguaId));

                var variantNames = new List<string>();
                // Each variant's product name must exist in the primary language, since Find's
                // result is read directly; at least one variant is needed because CommonPrefix
                // reads the first entry.
                foreach (var variant in source.DeviceVariantCollection.DeviceVariant)
                    variantNames.Add(_iodd.ExternalTextCollection.PrimaryLanguage.Text.Find(s => s.Id == variant.ProductName.TextId).Value);

                // Example: "Sensor A1" and "Sensor A2" share "Sensor A", which contains a space
                // and is cut back to "Sensor"; "Alpha" and "Beta" share nothing and become
                // "Alpha/Beta"; a prefix without a space is kept whole.
                string representingString = CommonPrefix(variantNames);

                if (representingString.Length == 0)
                    representingString = string.Join("/", variantNames.ToArray());

                else if (representingString.Contains(" "))
                    representingString = representingString.Substring(0, representingString.LastIndexOf(' ')).TrimEnd();

                // Added to the schema primary language rather than the copy, so it is included
                // when GetIODevice copies the texts afterwards.
                _iodd.ExternalTextCollection.PrimaryLanguage.Text.Add(new Schemas.IODD_Classes.TextDefinitionT(linguaId, representingString));
            }

            target.DeviceFamily = CopyTextRef(source.DeviceFamily);

            target.DeviceVariantCollection.DeviceVariant = new List<DeviceVariantT>();
            foreach (var variant in source.DeviceVariantCollection.DeviceVariant)
            {
                // ProductId has trailing whitespace trimmed; every other field is copied as is or
                // turned into a new text reference.
                DeviceVariantT newVariant = new DeviceVariantT()
                {
                    ProductId = variant.ProductId.TrimEnd(),
                    DeviceSymbol = variant.DeviceSymbol,
                    DeviceIcon = variant.DeviceIcon,
                    FirmwareRevision = variant.FirmwareRevision,
                    HardwareRevision = variant.HardwareRevision,
                    Name = CopyTextRef(variant.ProductName),
                    Description = CopyTextRef(variant.ProductText),
                };
                target.DeviceVariantCollection.DeviceVariant.Add(newVariant);
            }

            return target;
        }

        /// <summary>
        /// Returns the longest prefix shared by all strings, comparing character by character
        /// against the first one and stopping at the first index where any string is shorter or
        /// differs. If the first string is a prefix of all the others, the whole first string is
        /// returned.
        /// </summary>
        private string CommonPrefix(List<string> ss)
        {
            // p always equals j; it is the length of the prefix matched so far.
            int p = 0;
            string result = ss[0];
            for (int j = 0; j < result.Length; j++)
            {
                char c = result[j];
                foreach (string s in ss)
                    if (s.Length <= p || s[p] != c)
                        return ss[0].Substring(0, p);
                p++;
            }
            return ss[0];
        }




        /// <summary>
        /// Assembles the device function from its parts; only the datatype collection is checked
        /// for absence here, while the variable, process data and user interface collections are
        /// read directly.
        /// </summary>
        private DeviceFunctionT CopyDeviceFunction()
        {
            var target = new DeviceFunctionT();

            if (_iodd.ProfileBody.DeviceFunction.DatatypeCollection != null)
                foreach (var datatype in _iodd.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
                {
                    target.DatatypeCollection.Datatype.Add(CopyDatatype(datatype));
                }
            // The variables include those appended by AddStdVariableRef and
            // AddStdDirectParameterRef during LoadIODD.
            target.VariableCollection = CopyVariableCollection();

            target.ProcessDataCollection = CopyProcessDataCollection();

            target.UserInterface = CopyUserInterface();

            // A missing event collection in the document yields an empty generic collection.
            target.EventCollection = CopyEventCollection();

            target.ErrorTypeCollection = CopyErrorTypeCollection();


            return target;
        }

        private ErrorTypeCollectionT CopyErrorTypeCollection()
        {
            var errorTypeCollection = new ErrorTypeCollectionT();

            return errorTypeCollection;
        }

        private Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventCollectionT CopyEventCollection()
        {
            var eventCollection = new Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventCollectionT();

            var ioddEventCollection = _iodd.ProfileBody.DeviceFunction.EventCollection;
            if (ioddEventCollection == null)
                return eventCollection;

            foreach (var eventT in ioddEventCollection.Event)
                eventCollection.Event.Add(CopyEvent(eventT));

            return eventCollection;
        }

        /// <summary>
        /// Maps the event type to a severity: Error and Warning get their own names and localized
        /// labels, and every other type falls back to "Information" with "Message" labels.
        /// </summary>
        private EventDescT CopyEvent(Schemas.IODD_Classes.EventT eventT)
        {
            var typeString = "Information";
            LocalizedString localizedSeverity = new LocalizedString("Message",
                ("en", "Message"),
                ("de", "Nachricht"),
                ("fr", "Message"));

            if (eventT.Type == Schemas.IODD_Classes.EventTType.Error)
            {
                typeString = "Error";
                localizedSeverity = new LocalizedString("Error",
                ("en", "Error"),
                ("de", "Fehler"),
                ("fr", "Erreur"));

            }
            else if (eventT.Type == Schemas.IODD_Classes.EventTType.Warning)
            {
                typeString = "Warning";
                localizedSeverity = new LocalizedString("Warning",
                ("en", "Warning"),
                ("de", "Warnung"),
                ("fr", "Avertissement"));

            }

            EventDescT newEvent = new EventDescT
            {
                Code = eventT.Code,
                Description = CopyTextRef(eventT.Description),
                Name = CopyTextRef(eventT.Name),
                Severity = new SeverityDefinition(typeString, (int)eventT.Type, localizedSeverity)
            };
            return newEvent;
        }

        /// <summary>
        /// Copies all menus and the three role menu sets; each role menu set must be present.
        /// </summary>
        private UserInterfaceT CopyUserInterface()
        {
            var userInterface = _iodd.ProfileBody.DeviceFunction.UserInterface;

            UserInterfaceT target = new UserInterfaceT();

            // Menus are copied in document order; menu references elsewhere point to them by id.
            foreach (var source in userInterface.MenuCollection.Menu)
                target.MenuCollection.Menu.Add(CopyMenu(source));

            target.ObserverRoleMenuSet = CopyMenuSet(userInterface.ObserverRoleMenuSet);
            target.MaintenanceRoleMenuSet = CopyMenuSet(userInterface.MaintenanceRoleMenuSet);
            target.SpecialistRoleMenuSet = CopyMenuSet(userInterface.SpecialistRoleMenuSet);
            return target;
        }

        /// <summary>
        /// The identification menu is required; parameter, observation and diagnosis menus are
        /// copied only when present and otherwise left at the target's default.
        /// </summary>
        private MenuSetT CopyMenuSet(Schemas.IODD_Classes.MenuSetT source)
        {
            MenuSetT target = new MenuSetT()
            {
                IdentificationMenu = new UIMenuRefSimpleT(source.IdentificationMenu.MenuId),
            };
            if (source.ParameterMenu != null)
                target.ParameterMenu = new UIMenuRefSimpleT(source.ParameterMenu.MenuId);
            if (source.ObservationMenu != null)
                target.ObservationMenu = new UIMenuRefSimpleT(source.ObservationMenu.MenuId);
            if (source.DiagnosisMenu != null)
                target.DiagnosisMenu = new UIMenuRefSimpleT(source.DiagnosisMenu.MenuId);

            return target;
        }

        /// <summary>
        /// Copies each menu entry by its type; an entry that is none of the three reference kinds
        /// is skipped.
        /// </summary>
        private MenuT CopyMenu(Schemas.IODD_Classes.MenuT source)
        {
            MenuT target = new MenuT()
            {
                Id = source.Id,
                Name = CopyTextRef(source.Name),
            };

            foreach (var it in source.Items)
            {
                if (it is Schemas.IODD_Classes.UIVariableRefT UIVariableRef)
                    target.Items.Add(CopyUiVariableRef(UIVariableRef));

                if (it is Schemas.IODD_Classes.UIRecordItemRefT UIRecordItemRef)
                    target.Items.Add(CopyUiRecordItemRef(UIRecordItemRef));

                if (it is Schemas.IODD_Classes.UIMenuRefT uIMenuRef)
                    target.Items.Add(CopyUiMenuRef(uIMenuRef));
            }

            return target;
        }

        private UIVariableRefT CopyUiVariableRef(Schemas.IODD_Classes.UIVariableRefT source)
        {
            UIVariableRefT target = new UIVariableRefT()
            {
                VariableId = source.VariableId,
            };
            // The Specified flags follow the XmlSerializer pattern: a false flag means the
            // attribute was absent, so the target keeps its default.
            if (source.GradientSpecified)
                target.Gradient = source.Gradient;
            if (source.OffsetSpecified)
                target.Offset = source.Offset;
            target.UnitCode = source.UnitCode;
            if (source.AccessRightRestrictionSpecified)
                target.AccessRightRestriction = CopyAccessRight(source.AccessRightRestriction);

            // A Button display format becomes Default here; the button value is carried in the
            // separate Button object below instead.
            target.DisplayFormat = CopyDisplayFormat(source.DisplayFormat, source.DisplayFormatSpecified);
            
            if (source.DisplayFormatSpecified && source.DisplayFormat == Schemas.IODD_Classes.UIDataItemRefTDisplayFormat.Button)
                target.Button = new ButtonT()
                {
                     ButtonValue = source.ButtonValue
                };
            return target;
        }

        /// <summary>
        /// Same handling as CopyUiVariableRef, plus the record item's subindex.
        /// </summary>
        private UIRecordItemRefT CopyUiRecordItemRef(Schemas.IODD_Classes.UIRecordItemRefT source)
        {
            UIRecordItemRefT target = new UIRecordItemRefT()
            {
                VariableId = source.VariableId,
            };
            if (source.GradientSpecified)
                target.Gradient = source.Gradient;
            if (source.OffsetSpecified)
                target.Offset = source.Offset;
            target.UnitCode = source.UnitCode;
            if (source.AccessRightRestrictionSpecified)
                target.AccessRightRestriction = CopyAccessRight(source.AccessRightRestriction);

            target.DisplayFormat = CopyDisplayFormat(source.DisplayFormat, source.DisplayFormatSpecified);
            
            if (source.DisplayFormatSpecified && source.DisplayFormat == Schemas.IODD_Classes.UIDataItemRefTDisplayFormat.Button)
                target.Button = new ButtonT()
                {
                    ButtonValue = source.ButtonValue
                };

            target.Subindex = source.Subindex;

            return target;
        }

        /// <summary>
        /// Bin, Dec and Hex map one to one; an unspecified format and every other format, including
        /// Button, give Default.
        /// </summary>
        private TDisplayFormat CopyDisplayFormat(Schemas.IODD_Classes.UIDataItemRefTDisplayFormat source, bool specified)
        {
            if (!specified)
                return TDisplayFormat.Default;

            switch (source)
            {
                case Schemas.IODD_Classes.UIDataItemRefTDisplayFormat.Bin:
                    return TDisplayFormat.Bin;
                case Schemas.IODD_Classes.UIDataItemRefTDisplayFormat.Dec:
                    return TDisplayFormat.Dec;
                case Schemas.IODD_Classes.UIDataItemRefTDisplayFormat.Hex:
                    return TDisplayFormat.Hex;
                default:
                    return TDisplayFormat.Default;
            }
        }

        /// <summary>
        /// Copies the target menu id and an optional display condition; the condition's subindex is
        /// copied only when specified.
        /// </summary>
        private UIMenuRefT CopyUiMenuRef(Schemas.IODD_Classes.UIMenuRefT source)
        {
            UIMenuRefT target = new UIMenuRefT()
            {
                MenuId = source.MenuId
            };

            if (source.Condition != null)
            {
                target.Condition = new ConditionT()
                {
                    VariableId = source.Condition.VariableId
                };
                if (source.Condition.SubindexSpecified)
                    target.Condition.Subindex = source.Condition.Subindex;
                target.Condition.Value = source.Condition.Value;
            }
            return target;
        }

        private VariableCollectionT CopyVariableCollection()
        {
            var vc = _iodd.ProfileBody.DeviceFunction.VariableCollection;

            VariableCollectionT target = new VariableCollectionT();

            // Copied in list order, so appended standard variables follow the document's own
            // variables.
            foreach (var variable in vc.Variable)
                target.Variable.Add(CopyVariable(variable));

            return target;
        }

        /// <summary>
        /// Copies each process data entry with its optional condition and its optional input and
        /// output items.
        /// </summary>
        private ProcessDataCollectionT CopyProcessDataCollection()
        {
            var sourcePdc = _iodd.ProfileBody.DeviceFunction.ProcessDataCollection;
            ProcessDataCollectionT target = new ProcessDataCollectionT();
            foreach (var pd in sourcePdc.ProcessData)
            {
                ProcessDataT processData = new ProcessDataT() { Id = pd.Id };
                if (pd.Condition != null)
                {
                    processData.Condition = new ConditionT() { VariableId = pd.Condition.VariableId };
                    if (pd.Condition.SubindexSpecified)
                        processData.Condition.Subindex = pd.Condition.Subindex;
                    processData.Condition.Value = pd.Condition.Value;
                }
                if (pd.ProcessDataIn != null)
                    processData.ProcessDataIn = CopyProcessDataItem(pd.ProcessDataIn);
                if (pd.ProcessDataOut != null)
                    processData.ProcessDataOut = CopyProcessDataItem(pd.ProcessDataOut);

                target.ProcessData.Add(processData);
            }

            return target;
        }

        /// <summary>
        /// The item is either an inline datatype, which is copied, or a reference kept by datatype
        /// id; any other kind leaves target.Item unset.
        /// </summary>
        private ProcessDataItemT CopyProcessDataItem(Schemas.IODD_Classes.ProcessDataItemT source)
        {
            var target = new ProcessDataItemT()
            {
                Id = source.Id,
                BitLength = source.BitLength
            };

            if (source.Item is Schemas.IODD_Classes.DatatypeT datatype)
                target.Item = CopyDatatype(datatype);
            else if (source.Item is Schemas.IODD_Classes.DatatypeRefT datatypeRef)
                target.Item = new DatatypeRefT(datatypeRef.DatatypeId);

            target.Name = CopyTextRef(source.Name);

            return target;
        }

        /// <summary>
        /// Converts one schema variable: access rights map through CopyAccessRight, record item
        /// info keeps only subindex and default value, and a missing description gives a null
        /// reference.
        /// </summary>
        private VariableT CopyVariable(Schemas.IODD_Classes.VariableT source)
        {
            var target = new VariableT()
            {
                Index = source.Index,
                DefaultValue = source.DefaultValue,
                Id = source.Id,
                AccessRights = CopyAccessRight(source.AccessRights),
                Dynamic = source.Dynamic
            };

            if (source.Item is Schemas.IODD_Classes.DatatypeT datatype)
                target.Item = CopyDatatype(datatype);
            else if (source.Item is Schemas.IODD_Classes.DatatypeRefT datatypeRef)
                target.Item = new DatatypeRefT(datatypeRef.DatatypeId);

            foreach (var recordItemInfo in source.RecordItemInfo)
            {
                var newRecItemInfo = new RecordItemInfoT
                {
                    Subindex = recordItemInfo.Subindex,
                    DefaultValue = recordItemInfo.DefaultValue
                };
                target.RecordItemInfo.Add(newRecItemInfo);
            }

            target.Name = CopyTextRef(source.Name);
            target.Description = CopyTextRef(source.Description); // might be empty

            return target;
        }

        /// <summary>
        /// Dispatches on the runtime type and copies the fields that the generic model keeps; a
        /// type not listed here throws ArgumentException.
        /// </summary>
        private Zallevia.ProductDefinition.IoddHandling.IODD_generic.DatatypeT CopyDatatype(Schemas.IODD_Classes.DatatypeT dt)
        {
            if (dt is Schemas.IODD_Classes.IntegerT integerItem)
            {
                var target = new IntegerT()
                {
                    Id = integerItem.Id,
                    BitLength = integerItem.BitLength,
                };
                // Value lists are copied item by item through CopyValueItem, which throws on a
                // value kind it does not know.
                foreach (var valueItem in integerItem.Items)
                    target.Items.Add(CopyValueItem(valueItem));

                return target;
            }

            if (dt is Schemas.IODD_Classes.UIntegerT uintegerItem)
            {
                var target = new UIntegerT()
                {
                    Id = uintegerItem.Id,
                    BitLength = uintegerItem.BitLength,
                };
                foreach (var valueItem in uintegerItem.Items)
                    target.Items.Add(CopyValueItem(valueItem));

                return target;
            }

            if (dt is Schemas.IODD_Classes.Float32T float32Item)
            {
                var target = new Float32T()
                {
                    Id = float32Item.Id,
                };
                foreach (var valueItem in float32Item.Items)
                    target.Items.Add(CopyValueItem(valueItem));

                return target;
            }

            if (dt is Schemas.IODD_Classes.BooleanT booleanItem)
            {
                var target = new BooleanT()
                {
                    Id = booleanItem.Id,
                };

                // Boolean entries are converted through CopyValueItem and cast back to
                // BooleanValueT.
                foreach (var valueItem in booleanItem.SingleValue)
                    target.SingleValue.Add(CopyValueItem(valueItem) as BooleanValueT);

                return target;
            }

            if (dt is Schemas.IODD_Classes.OctetStringT octetItem)
            {
                // Octet strings keep only their id and fixed length.
                return new OctetStringT()
                {
                    Id = octetItem.Id,
                    FixedLength = octetItem.FixedLength,
                };
            }

            if (dt is Schemas.IODD_Classes.StringT stringItem)
            {
                var target = new StringT()
                {
                    Id = stringItem.Id,
                    FixedLength = stringItem.FixedLength,
                };

                if (stringItem.Encoding == Schemas.IODD_Classes.CharacterEncodingT.USASCII)
                    target.Encoding = CharacterEncodingT.USASCII;
                else
                    target.Encoding = CharacterEncodingT.UTF8; // Latin-1 is mapped to UTF8

                return target;
            }

            if (dt is Schemas.IODD_Classes.TimeT timeItem)
            {
                return new TimeT()
                {
                    Id = timeItem.Id,
                };
            }

            if (dt is Schemas.IODD_Classes.TimeSpanT timeSpanItem)
            {
                return new TimeSpanT()
                {
                    Id = timeSpanItem.Id,
                };
            }

            if (dt is Schemas.IODD_Classes.ArrayT arrayItem)
            {
                var target = new ArrayT()
                {
                    Id = arrayItem.Id,
                    SubindexAccessSupported = arrayItem.SubindexAccessSupported,
                    Count = (byte)arrayItem.Count
                };

                // Element type: inline simple types are copied recursively, and references are
                // kept by id.
                if (arrayItem.Item is Schemas.IODD_Classes.SimpleDatatypeT simpleItem)
                    target.Item = CopyDatatype(simpleItem);
                if (arrayItem.Item is Schemas.IODD_Classes.DatatypeRefT refItem)
                    target.Item = new DatatypeRefT(refItem.DatatypeId);

                return target;
            }

            if (dt is Schemas.IODD_Classes.RecordT recordItem)
            {
                // Records copy each item's subindex, bit offset, optional access restriction, type
                // and name.
                var target = new RecordT()
                {
                    Id = recordItem.Id,
                    SubindexAccessSupported = recordItem.SubindexAccessSupported,
                    BitLength = recordItem.BitLength
                };
                foreach (var recordItemElement in recordItem.RecordItem)
                {
                    var newItem = new RecordItemT
                    {
                        Subindex = recordItemElement.Subindex,
                        BitOffset = recordItemElement.BitOffset,
                    };
                    if (recordItemElement.AccessRightRestrictionSpecified)
                        newItem.AccessRightRestriction = CopyAccessRight(recordItemElement.AccessRightRestriction);

                    if (recordItemElement.Item is Schemas.IODD_Classes.SimpleDatatypeT simpleItem1)
                        newItem.Item = CopyDatatype(simpleItem1);
                    else if (recordItemElement.Item is Schemas.IODD_Classes.DatatypeRefT refItem2)
                        newItem.Item = new DatatypeRefT(refItem2.DatatypeId);

                    newItem.Name = CopyTextRef(recordItemElement.Name);

                    target.RecordItem.Add(newItem);
                }

                return target;
            }

            // Union types carry no fields across and are returned as new, empty generic instances.
            if (dt is Schemas.IODD_Classes.ProcessDataInUnionT pdiucT)
                return new ProcessDataInUnionT();

            if (dt is Schemas.IODD_Classes.ProcessDataOutUnionT pdoucT)
                return new ProcessDataOutUnionT();

            // all types shall be covered above
            throw new System.ArgumentException("Could not copy datatype to generic format: " + dt.GetType().ToString());
        }

        /// <summary>
        /// wo and rw map directly; any other value becomes ro.
        /// </summary>
        private AccessRightsT CopyAccessRight(Schemas.IODD_Classes.AccessRightsT source)
        {
            switch (source)
            {
                case Schemas.IODD_Classes.AccessRightsT.wo:
                    return AccessRightsT.wo;
                case Schemas.IODD_Classes.AccessRightsT.rw:
                    return AccessRightsT.rw;
                default:
                    return AccessRightsT.ro;
            }
        }


        /// <summary>
        /// Copies single values and value ranges of the integer, unsigned integer, float and
        /// boolean kinds, each with its name reference; any other kind, including a single value or
        /// range of another subtype, throws.
        /// </summary>
        private AbstractValueT CopyValueItem(Schemas.IODD_Classes.AbstractValueT item)
        {
            if (item is Schemas.IODD_Classes.SingleValueT)
            {
                if (item is Schemas.IODD_Classes.IntegerValueT iv)
                    return new IntegerValueT()
                    {
                        Name = CopyTextRef(iv.Name),
                        Value = iv.Value,
                    };
                if (item is Schemas.IODD_Classes.UIntegerValueT uiv)
                    return new UIntegerValueT()
                    {
                        Name = CopyTextRef(uiv.Name),
                        Value = uiv.Value,
                    };
                if (item is Schemas.IODD_Classes.Float32ValueT f32v)
                    return new Float32ValueT()
                    {
                        Name = CopyTextRef(f32v.Name),
                        Value = f32v.Value,
                    };
                if (item is Schemas.IODD_Classes.BooleanValueT bv)
                    return new BooleanValueT()
                    {
                        Name = CopyTextRef(bv.Name),
                        Value = bv.Value,
                    };
            }
            else if (item is Schemas.IODD_Classes.ValueRangeT)
            {
                if (item is Schemas.IODD_Classes.IntegerValueRangeT ivr)
                    return new IntegerValueRangeT()
                    {
                        Name = CopyTextRef(ivr.Name),
                        LowerValue = ivr.LowerValue,
                        UpperValue = ivr.UpperValue,
                    };
                if (item is Schemas.IODD_Classes.UIntegerValueRangeT uivr)
                    return new UIntegerValueRangeT()
                    {
                        Name = CopyTextRef(uivr.Name),
                        LowerValue = uivr.LowerValue,
                        UpperValue = uivr.UpperValue,
                    };
                if (item is Schemas.IODD_Classes.Float32ValueRangeT f32vr)
                    return new Float32ValueRangeT()
                    {
                        Name = CopyTextRef(f32vr.Name),
                        LowerValue = f32vr.LowerValue,
                        UpperValue = f32vr.UpperValue
                    };
            }
            throw new System.ArgumentException("Can not copy ValueItem to generic: " + item.GetType().ToString());
        }

        /// <summary>
        /// Keeps null as null, so optional texts stay absent; otherwise only the text id is copied.
        /// </summary>
        private TextRefT CopyTextRef(Schemas.IODD_Classes.TextRefT source)
        {
            if (source == null)
                return null;
            return new TextRefT(source.TextId);
        }

        /// <summary>
        /// Loads the standard definitions only if no load has set them yet, so after LoadIODD the
        /// tree already changed by AddStdVariableRef is reused.
        /// </summary>
        private void ReadStandardDefinitions()
        {
            if (_standardDefinitions == null)
            {
                using (var stream = ResourceManager.GetStreamFromResource("IODD_101.Resources.IODD-StandardDefinitions1.0.1.xml"))
                using (XmlReader reader = XmlReader.Create(stream))
                    _standardDefinitions = (Schemas.IODD_Classes.IODDStandardDefinitionsT)IoddStandardDefinitionsTSerializer.Value.Deserialize(reader);
            }
        }

        /// <summary>
        /// Collects the datatypes used by standard variables, once per instance, skipping any that
        /// IsEquivalentTo an entry already collected.
        /// </summary>
        public IEnumerable<DatatypeT> GetStandardDefinitionDataTypes()
        {
            if (_dataTypeDefinitions == null)
            {
                ReadStandardDefinitions();

                List<DatatypeT> dataTypeDefinitions = new List<DatatypeT>();

                foreach (var element in _standardDefinitions.VariableCollection.Variable)
                {
                    if (element.Item is Schemas.IODD_Classes.DatatypeT t1)
                    {
                        // The variable's Id is written onto the deserialized datatype itself
                        // before copying, so the datatype inside _standardDefinitions keeps that
                        // Id afterwards.
                        t1.Id = element.Id;
                        DatatypeT dataType = CopyDatatype(t1);
                        // The duplicate check scans the whole list for each new type, so the work
                        // grows with the square of the number of collected types.
                        if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(dataType)))
                            dataTypeDefinitions.Add(dataType);
                    }
                    else
                    {
                        // Items that are not datatypes are checked for record and array shapes;
                        // any other kind adds nothing.
                        if (element.Item is Schemas.IODD_Classes.RecordT recordItem)
                        {
                            foreach (var recordItemElement in recordItem.RecordItem)
                            {
                                if (recordItemElement.Item is Schemas.IODD_Classes.DatatypeT t)
                                {
                                    // Every record item type gets the parent variable's Id, so
                                    // several collected types can share one Id.
                                    t.Id = element.Id;
                                    DatatypeT dataType = CopyDatatype(t);
                                    if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(dataType)))
                                        dataTypeDefinitions.Add(dataType);
                                }
                            }

                            continue;
                        }

                        if (element.Item is Schemas.IODD_Classes.ArrayT arrayItem)
                        {
                            // Arrays contribute their element type, if it is simple, under the
                            // variable's Id.
                            if (arrayItem.Item is Schemas.IODD_Classes.SimpleDatatypeT t2)
                            {
                                t2.Id = element.Id;
                                DatatypeT dataType = CopyDatatype(t2);
                                if (!dataTypeDefinitions.Any(x => x.IsEquivalentTo(dataType)))
                                    dataTypeDefinitions.Add(dataType);
                            }

                            continue;
                        }
                    }
                }

                _dataTypeDefinitions = dataTypeDefinitions;
            }

            return _dataTypeDefinitions;
        }

        /// <summary>
        /// Cached per instance; the standard definitions are loaded first if needed.
        /// </summary>
        public IEnumerable<Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventDescT> GetStandardDefinitionEvents()
        {
            if (_eventDefinitions == null)
            {
                ReadStandardDefinitions();
                var eventDefinitions = new List<Zallevia.ProductDefinition.IoddHandling.IODD_generic.EventDescT>();

                _eventDefinitions = eventDefinitions;
            }

            return _eventDefinitions;
        }

        /// <summary>
        /// Same lazy pattern as the event list: built on the first call, then the same list is
        /// returned on every later call.
        /// </summary>
        public IEnumerable<ErrorTypeT> GetStandardDefinitionErrorTypes()
        {
            if (_errorTypeDefinitions == null)
            {
                ReadStandardDefinitions();
                _errorTypeDefinitions = new List<ErrorTypeT>();

            }
            return _errorTypeDefinitions;
        }
    }
}
