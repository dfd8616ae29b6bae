/*
 * Event data for transfer progress of an HttpWebRequest: byte counts, a percentage, and a rate
 * measured since the previous read of Rate.
 */
using System;
using System.Net;

namespace Zallevia.Cloud.Interfaces
{
    public sealed class HttpProgressEventArgs : EventArgs
    {
        private long _lastBytes;
        private DateTime _timeStamp = DateTime.Now;

        public HttpProgressEventArgs()
        {
            CurrentBytes = 0L;
            // Percentage is 100 * CurrentBytes / TotalBytes, so 512 of 2048 bytes gives 25, and a
            // TotalBytes of zero or below yields 0.
            TotalBytes = 1;
        }

        public long CurrentBytes
        {
            get;
            set;
        }

        public long TotalBytes
        {
            get;
            set;
        }

        public double Percentage
        {
            get
            {
                if (TotalBytes > 0L)
                {
                    return 100d * CurrentBytes / TotalBytes;
                }
                return 0d;
            }
        }

        /// <summary>
        /// Each read of Rate resets the timestamp and the byte mark, so it returns bytes per second
        /// since the previous read, or since construction. For example, 1,000,000 new bytes over 2
        /// s gives 500,000, and two reads in quick succession give different values.
        /// </summary>
        public double Rate
        {
            get
            {
                var dt = DateTime.Now.Subtract(_timeStamp);

                if (Math.Abs(dt.TotalSeconds) > 0.0)
                {
                    var _rate = (CurrentBytes - _lastBytes) / dt.TotalSeconds;

                    _timeStamp = DateTime.Now;
                    _lastBytes = CurrentBytes;

                    return _rate;
                }

                return 0d;
            }
        }

        public HttpWebRequest Request
        {
            get;
            set;
        }
    }

}
