namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Tells which CODESYS object stands behind a contract object: its type name and the
    /// interfaces it implements.
    /// </summary>
    public interface IInnerObjectInfo
    {
        string InnerTypeName { get; }

        string[] InnerInterfaces { get; }
    }
}
