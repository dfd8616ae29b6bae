using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet
{

    /// <summary>
    /// Stellt die Xml Informationen eines Records Entry dar.
    ///<remarks>
    /// Für genauere Informationen bitte im Xml Schema nachsehen.
    ///</remarks>
    /// </summary>
    public class RecordSetDefinition : FileInfoWrapper
    {
        #region Constructors

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="enumDefinition"></param>
        /// <param name="enumEntry"></param>
        /// <param name="fileSourceEnum"></param>
        public RecordSetDefinition(UInt32 id,
            EnumDefinition enumDefinition,
            EnumEntry enumEntry,
            FileSourceEnum fileSourceEnum
            )
            : base(fileSourceEnum)
        {
            // This constructor never sets MethodDefinition, AssociationParameterInfos or
            // ParameterAddressSelectorInfos, so all three stay null rather than empty. Callers
            // must check for null before reading or enumerating them.
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
        }

        /// <summary>
        /// Konstruktor zum Sicherheitsschalter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="enumDefinition"></param>
        /// <param name="enumEntry"></param>
        /// <param name="methodDefinition"></param>
        /// <param name="fileSourceEnum"></param>
        public RecordSetDefinition(UInt32 id,
            EnumDefinition enumDefinition,
            EnumEntry enumEntry,
            IMethodDefinition methodDefinition,
            FileSourceEnum fileSourceEnum
        )
            : base(fileSourceEnum)
        {
            // Only the method definition is added here. Both parameter sequences stay null, so a
            // safety switch record set built this way has no parameter or address-selector
            // details.
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
            MethodDefinition = methodDefinition;
        }

        /// <summary>
        /// Konstruktor zum Deserialisieren der Daten einer Project Datei
        /// </summary>
        /// <param name="id"></param>
        /// <param name="enumDefinition"></param>
        /// <param name="enumEntry"></param>
        /// <param name="associationParameterInfos"></param>
        /// <param name="parameterAddressSelectorInfos"></param>
        /// <param name="fileSourceEnum"></param>
        public RecordSetDefinition(UInt32 id,
            EnumDefinition enumDefinition,
            EnumEntry enumEntry,
            IEnumerable<AssociationParameterInfo> associationParameterInfos,
            IEnumerable<ParameterAddressSelectorInfo> parameterAddressSelectorInfos,
            FileSourceEnum fileSourceEnum
        )
            : base(fileSourceEnum)
        {
            // MethodDefinition stays null on this path. The two sequences are stored as the
            // references passed in, not copied. If the caller hands over a lazy query, it is
            // evaluated again on every enumeration.
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
            AssociationParameterInfos = associationParameterInfos;
            ParameterAddressSelectorInfos = parameterAddressSelectorInfos;
        }

        /// <summary>
        /// Konstruktor zum Deserialisieren der Daten einer Project Datei, benutzt auch für den Sicherheitsschalter
        /// </summary>
        /// <param name="id"></param>
        /// <param name="enumDefinition"></param>
        /// <param name="enumEntry"></param>
        /// <param name="methodDefinition"></param>
        /// <param name="associationParameterInfos"></param>
        /// <param name="parameterAddressSelectorInfos"></param>
        /// <param name="isInDefault"></param>
        /// <param name="isInOptional"></param>
        /// <param name="isInFirmware"></param>
        /// <param name="hasHardConflict"></param>
        public RecordSetDefinition(UInt32 id,
            EnumDefinition enumDefinition,
            EnumEntry enumEntry,
            IMethodDefinition methodDefinition,
            IEnumerable<AssociationParameterInfo> associationParameterInfos,
            IEnumerable<ParameterAddressSelectorInfo> parameterAddressSelectorInfos,
            bool? isInDefault,
            bool? isInOptional,
            bool? isInFirmware,
            bool hasHardConflict
            )
            : base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            // Unlike the other constructors, this one passes the default, optional, firmware and
            // hard-conflict flags to the base instead of a FileSourceEnum. The origin is therefore
            // described by those flags. Every member is assigned here, and any argument may still
            // be null. All properties are get-only, so this constructor is the only place they can
            // be set.
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
            MethodDefinition = methodDefinition;
            AssociationParameterInfos = associationParameterInfos;
            ParameterAddressSelectorInfos = parameterAddressSelectorInfos;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the Id
        /// </summary>
        public UInt32 Id { get; }

        /// <summary>
        /// Gets the EnumDefinition
        /// </summary>
        public EnumDefinition EnumDefinition { get; }

        /// <summary>
        /// Gets the EnumEntry
        /// </summary>
        public EnumEntry EnumEntry { get; }

        /// <summary>
        /// Gets the MethodDefinition
        /// </summary>
        public IMethodDefinition MethodDefinition { get; }

        /// <summary>
        /// Gets the AssociationParameterInfos
        /// </summary>
        public IEnumerable<AssociationParameterInfo> AssociationParameterInfos { get; }

        /// <summary>
        /// Gets the ParameterAddressSelectorInfos
        /// </summary>
        public IEnumerable<ParameterAddressSelectorInfo> ParameterAddressSelectorInfos { get; }

        #endregion

    }
}
