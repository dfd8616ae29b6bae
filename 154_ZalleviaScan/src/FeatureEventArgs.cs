/*
 * Carries the Guid of the switch chosen when a feature raises Switched.
 */
using System;

namespace Zallevia.Scan
{
    public class FeatureEventArgs
    {
        public Guid Guid { get; private set; }

        public FeatureEventArgs(Guid guid)
        {
            Guid = guid;
        }
    }
}
