// Stand-in for the utilities of the CODESYS SDK (_3S.CoDeSys.Utilities) the add-ins use: a multicast delegate that holds
// its targets weakly, so that subscribers of a long-living object can be collected.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace _3S.CoDeSys.Utilities
{
    public sealed class WeakMulticastDelegate
    {
        private readonly List<Entry> entries;

        private WeakMulticastDelegate(List<Entry> entries)
        {
            this.entries = entries;
        }

        /// <summary>Adds the delegate unless it is subscribed already; the result may be a new instance.</summary>
        public static WeakMulticastDelegate CombineUnique(WeakMulticastDelegate weak, Delegate value)
        {
            List<Entry> entries = Alive(weak);
            foreach (Delegate single in value.GetInvocationList())
            {
                if (!entries.Any(e => e.Is(single)))
                    entries.Add(new Entry(single));
            }
            return new WeakMulticastDelegate(entries);
        }

        public static WeakMulticastDelegate Remove(WeakMulticastDelegate weak, Delegate value)
        {
            List<Entry> entries = Alive(weak);
            foreach (Delegate single in value.GetInvocationList())
                entries.RemoveAll(e => e.Is(single));
            return entries.Count == 0 ? null : new WeakMulticastDelegate(entries);
        }

        /// <summary>Calls every subscriber whose target is still alive.</summary>
        public void Invoke(params object[] args)
        {
            foreach (Entry entry in Alive(this))
                entry.Invoke(args);
        }

        private static List<Entry> Alive(WeakMulticastDelegate weak)
        {
            return weak == null ? new List<Entry>() : weak.entries.Where(e => e.IsAlive).ToList();
        }

        private sealed class Entry
        {
            private readonly WeakReference target;
            private readonly MethodInfo method;

            internal Entry(Delegate single)
            {
                target = single.Target == null ? null : new WeakReference(single.Target);
                method = single.Method;
            }

            internal bool IsAlive
            {
                get { return target == null || target.IsAlive; }
            }

            internal bool Is(Delegate single)
            {
                return single.Method == method && (target == null ? single.Target == null : ReferenceEquals(target.Target, single.Target));
            }

            internal void Invoke(object[] args)
            {
                object instance = target == null ? null : target.Target;
                if (target == null || instance != null)
                    method.Invoke(instance, args);
            }
        }
    }
}
