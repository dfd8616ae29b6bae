// Enumerations the generated CODESYS adapters pass across the boundary by value. No caller names
// a member; the values travel as they are.

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>Online/offline access right of a device parameter.</summary>
    public enum CdsAccessRight
    {
    }

    /// <summary>I/O channel type of a device parameter.</summary>
    public enum CdsChannelType
    {
    }
}

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
    /// <summary>Type class of an IEC value handled by the IEC converters.</summary>
    public enum CdsTypeClass
    {
    }

    /// <summary>Display mode (number base) of an IEC value.</summary>
    public enum CdsDisplayMode
    {
    }
}

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>Diagnosis type of a parameter.</summary>
    public enum CdsDiagType
    {
    }
}

namespace Zallevia.CoDeSys.Contract.Command
{
    /// <summary>Style of the drop-down list of a list command.</summary>
    public enum CdsDropDownListStyle
    {
    }
}
