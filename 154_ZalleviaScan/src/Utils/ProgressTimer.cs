/*
 * Measures elapsed time against a timeout in milliseconds and reports it as an expired flag and as
 * a fraction from 0 to 1. Start sets the timeout and restarts the clock from zero.
 */
using System;
using System.Diagnostics;

namespace Zallevia.Scan.Utils
{

    public class ProgressTimer
    {

        private readonly Stopwatch _stopwatch;
        private double _timeout;



        public bool Expired
        {
            get { return _stopwatch.ElapsedMilliseconds > _timeout; }
        }

        public double Progress
        {
            get
            {
                // The fraction is capped at 1. For example, with a timeout of 2000 and 500 ms
                // elapsed it returns 0.25. Before any Start, both values are 0, which gives NaN.
                if (_stopwatch.ElapsedMilliseconds > _timeout) return 1;
                return _stopwatch.ElapsedMilliseconds / _timeout;
            }
        }
     
        public ProgressTimer()
        {
            _stopwatch = new Stopwatch();
        }

        public void Start(double timeout)
        {
            _timeout = timeout;
            _stopwatch.Stop();
            _stopwatch.Reset();
            _stopwatch.Start();
        }

        public void Stop()
        {
            _stopwatch.Stop();
        }
    }
}
