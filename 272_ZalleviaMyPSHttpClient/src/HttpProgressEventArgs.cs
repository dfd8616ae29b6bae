using System;
using System.Net;

namespace Zallevia.MyPS.HttpClient
{


    /// <summary>
    /// EventArgs für Progress-Handling beim Request
    /// </summary>
    public sealed class HttpProgressEventArgs : EventArgs
    {
        /// <summary>
        /// TotalBytes starts at 1 so that Percentage has a nonzero divisor before real totals are
        /// known.
        /// </summary>
        public HttpProgressEventArgs()
        {
            CurrentBytes = 0;
            TotalBytes = 1;
        }

        /// <summary>
        /// These fields are static, so the rate baseline is shared by every instance and every
        /// request, not kept per transfer.
        /// </summary>
        private static DateTime timeStamp = DateTime.Now;
        private static Int64 lastBytes = 0;

        /// <summary>
        /// Anzahl der bis dato erhaltenen Bytes
        /// </summary>
        public Int64 CurrentBytes { get; set; }

        /// <summary>
        /// Gesamt zu erwartende Byte
        /// </summary>
        public Int64 TotalBytes { get; set; }

        /// <summary>
        /// Getter für Prozentanteil
        /// </summary>
        public double Percentage
        {
            // Example: 512 of 2048 bytes gives 25.0; a total of zero or less gives 0.
            get { return ( this.TotalBytes > 0 )
                ? 100.0 * CurrentBytes / this.TotalBytes
                : 0; }
        }

        /// <summary>
        /// Bytes per second since the last read of Rate on any instance; each read moves the
        /// baseline, so two readers split the samples between them.
        /// </summary>
        public double Rate {
            get
            {
                var timeDelta = DateTime.Now.Subtract( timeStamp );
                if (Math.Abs(timeDelta.TotalSeconds) > 0)
                {
                    // A new transfer starting from a small CurrentBytes after a larger lastBytes
                    // gives a negative rate.
                    var rate = (CurrentBytes - lastBytes) / timeDelta.TotalSeconds;
                    timeStamp = DateTime.Now;
                    lastBytes = CurrentBytes;


                    return rate;
                }
                return 0;
            }
        }


        /// <summary>
        /// Request in dessen Zusammenhang Progress auftritt
        /// </summary>
        public HttpWebRequest Request { get; set; }
    }
}
