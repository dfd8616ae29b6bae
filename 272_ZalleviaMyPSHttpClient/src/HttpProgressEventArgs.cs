using System;
using System.Net;
using System.Runtime.CompilerServices;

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
        /// The rate baseline is kept per request; without a request it is kept per instance.
        /// </summary>
        private sealed class RateBaseline
        {
            public DateTime TimeStamp = DateTime.Now;
            public Int64 LastBytes = 0;
        }
        private static readonly ConditionalWeakTable<HttpWebRequest, RateBaseline> rateBaselines = new ConditionalWeakTable<HttpWebRequest, RateBaseline>();
        private readonly RateBaseline ownBaseline = new RateBaseline();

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
        /// Bytes per second since the last read of Rate for the same request (the first read for a
        /// request sets the baseline and gives 0); each read moves the baseline, so two readers
        /// split the samples between them.
        /// </summary>
        public double Rate {
            get
            {
                var baseline = ( Request != null )
                    ? rateBaselines.GetValue( Request, r => new RateBaseline { LastBytes = CurrentBytes } )
                    : ownBaseline;
                lock (baseline)
                {
                    var timeDelta = DateTime.Now.Subtract( baseline.TimeStamp );
                    if (Math.Abs(timeDelta.TotalSeconds) > 0)
                    {
                        var rate = (CurrentBytes - baseline.LastBytes) / timeDelta.TotalSeconds;
                        baseline.TimeStamp = DateTime.Now;
                        baseline.LastBytes = CurrentBytes;


                        return rate;
                    }
                    return 0;
                }
            }
        }


        /// <summary>
        /// Request in dessen Zusammenhang Progress auftritt
        /// </summary>
        public HttpWebRequest Request { get; set; }
    }
}
