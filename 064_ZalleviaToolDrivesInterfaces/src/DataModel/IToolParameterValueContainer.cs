using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Container for a single value of a parameter; on IToolParameter the Item properties that
    /// return it are obsolete.
    /// </summary>
    public interface IToolParameterValueContainer : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        /// <summary>
        /// Pfad zum Parameterwert (hexa).
        /// </summary>
        String PathNumeric { get; }

        /// <summary>
        /// Parameteridentifikation des Parameters.
        /// </summary>
        ParameterIdentifier ParameterIdentifier { get; }

        /// <summary>
        /// Komponenetenidentifikation des Parameters.
        /// </summary>
        ComponentIdentifier ComponentIdentifier { get; }

        /// <summary>
        /// Voller Pfad des Parameters.
        /// </summary>
        FullComponentPath ComponentPath { get; }

        /// <summary>
        /// Prozessdatenzugewörigkeit Id.
        /// </summary>
        IParameterInfo ParameterInfo { get; }

        /// <summary>
        ///     The uint id.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// The properties from here on mirror those of IToolParameter for a single value container.
        /// </summary>
        uint ToolGroupId { get; }

        bool IsNotPartOfDefault { get; }

        bool IsNotPartOfOptional { get; }

        bool IsNotPartOfFirmware { get; }

        bool IsOnlyPartOfDefault { get; }

        bool HasHardConflict { get; }

        KeyValueFileInfoWrapper<uint, string> ReinitGroup { get; }

        uint DataStorageId { get;  }


        /// <summary>
        /// Bekommt die Rolle des Containers von der Rollen-UserControl Klasse.
        /// 
        /// Idee ist, dass die Warnungen und Fehler des UserControl die Warnungen darstellen
        /// und bindbar sind fuer deren Klasse.
        /// </summary>
        int ActiveRole { get; set; }

        /// <summary>
        /// Nullable; a value exists only where a maximum string length applies, counting the
        /// termination sign.
        /// </summary>
        uint? MaxStringLengthWithTerminationSign { get; }

        bool IsSafetyParameter { get; }

        bool IsSafetyCrc { get; }

        uint? MemberOfSafetyGroup { get; }

        uint? CrcOfSafetyGroup { get; }

        bool HasExternalMapping { get; }

        IEnumerable<System.Linq.IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings { get; }


        String GetBindableValueShortText();

        /// <summary>
        /// Builds the display text using the given unit definition in place of the selected one.
        /// </summary>
        String GetBindableValueTextWithFalseUnitDefinition(PhysicalUnitDefinition falsePhysicalUnitDefinition);
    }
}
