using System;
using System.Collections.Generic;
using System.Net;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Schnittstelle für Konfigurationsklasse des HttpClient
    /// </summary>
    public interface IHttpRequestConfig
    {
        /// <summary>
        /// Method des Requests
        /// </summary>
        HttpMethodType Method { get; set; }

        /// <summary>
        /// Host des Requests
        /// </summary>
        Uri Host { get; set; }

        /// <summary>
        /// The full request address built from Host, path parts and query values; may be null when
        /// no valid address can be formed.
        /// </summary>
        Uri Url{ get; }

        /// <summary>
        /// Übersicht über Pfad-Komponenten
        /// </summary>
        IList<string> PathComponents { get; set; }

        /// <summary>
        /// Übersich über Query-Parameter
        /// </summary>
        IDictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// Data to send to server
        /// </summary>
        object Data { get; set; }

        /// <summary>
        /// Header des Requests
        /// </summary>
        HttpHeaders Headers { get; set; }

        /// <summary>
        /// Timeout für den Request
        /// </summary>
        TimeSpan Timeout { get; set; }

        /// <summary>
        /// Behavior des Proxies
        /// </summary>
        UInt32 ProxyBehavior { get; set; }

        /// <summary>
        /// Woraufhin soll verbunden werden?
        /// </summary>
        IWebProxy Proxy { get; set; }

        /// <summary>
        ///  HttpWebRequest -Object
        /// </summary>
        HttpWebRequest Request { get; set; }
        /// <summary>
        /// Erwartete Länge (Byte), die der Content des Response haben sollte.
        /// </summary>
        long ExpectedContentLength { get; set; }

        /// <summary>
        /// Anzahl gleichzeitiger Aufrufe
        /// </summary>
        int ConcurrentRequestCount { get; set; }

        /// <summary>
        /// Maximale Anzahl Requests
        /// </summary>
        int ConcurrentMaxRequestCount { get; set; }

        /// <summary>
        /// Name der Connection, die wiederverwendet werden soll, um das Fehlervariante
        /// "Nur x Verbindungen zu einem Host möglich..." zu verhindern.
        /// </summary>
        string ConnectionGroupName { get; set; }
    }
}
