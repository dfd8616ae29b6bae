namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Result of a CODESYS automation call: the value and the errors met on the way, as
    /// <see cref="Result{T}"/> implements it.
    /// </summary>
    public interface IResult<T>
    {
        T Value { get; }

        string[] Errors { get; }

        bool HasErrors { get; }
    }
}
