namespace Zallevia.Engp.Parser.Interface
{
    using System;

    /// <summary>
    /// Interface für die Deserialisierung der Methoden-Response-Daten
    /// </summary>
    /// <typeparam name="TResponseData">Typ der Methoden-Response-Daten</typeparam>
    public interface IMethodDataResponseParser<TResponseData>
    {
        /// <summary>
        /// Parst den Methoden-Response-Datenbereich
        /// </summary>
        /// <param name="responseMethodData">Byte-Daten des Methoden-Response-Datenbereichs</param>
        TResponseData Parse(byte[] responseMethodData);
    }
}
