namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using XMLInterpreterBase.Data;

    public interface IMethodDefinition : INotifyPropertyChanged, ISearchable
    {
        /// <summary>
        /// Marked obsolete, so any use raises a compiler warning; the typed properties should be
        /// preferred outside tests.
        /// </summary>
        [Obsolete("Dieses Property enthält das rohe DataModel-Objekt und sollte nicht verwendet werden, wenn nich umbedingt notwendig (Tests, etc.)")]
        object MethodDescriptionObject { get; }

        string XmlDescription { get; }

        string DescriptionTranslation { get; }

        string XmlName { get; }

        string NameTranslation { get; }

        string PathNumeric { get; }

        string PathTextual { get; }

        FullComponentPath ComponentPath { get; }

        uint ToolGroupId { get; }

        string GroupName { get; }

        MethodIdentifier MethodIdentifier { get; }

        ComponentIdentifier ComponentIdentifier { get; }

        IEnumerable<IMethodVarDefinition> InputParameters { get; }

        IEnumerable<IMethodVarDefinition> OutputParameters { get; }

        /// <summary>
        /// Zeigt an ob die Methode nicht Default.xml, kann also nur mit Optional.xml laufen.
        /// </summary>
        bool IsNotPartOfDefault { get; }

        /// <summary>
        /// Complements IsNotPartOfDefault: the method appears in Default.xml and in no other
        /// source.
        /// </summary>
        bool IsOnlyPartOfDefault { get; }

        /// <summary>
        /// Set when the firmware file does not define this method.
        /// </summary>
        bool IsNotPartOfFirmware { get; }

        /// <summary>
        /// Zeigt an ob die Methode nicht Optional.xml, kann also nur mit Default.xml laufen.
        /// </summary>
        bool IsNotPartOfOptional { get; }

        /// <summary>
        /// Zeigt an ob ein "hard conflict" zwischen Default.xml und Optional.xml existiert.
        /// </summary>
        bool HasHardConflict { get; }

        uint MethodRole { get; }

        uint MethodAccessRight { get; }

        /// <summary>
        /// Name and description translations are applied only through this call; the Xml properties
        /// keep the file values.
        /// </summary>
        void SetTranslationItem(MethodTranslationItem translationItem);
    }
}
