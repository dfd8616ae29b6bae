using System.Collections.Generic;
using System.Diagnostics;

namespace _3S.CoDeSys.Utilities
{
    // The utilities' own collection types, used by LogEntryList and the installer helper, with their
    // debugger views: each is the framework collection under the name the code uses, shown in the
    // debugger through its view.

    /// <summary>A list.</summary>
    public class LList<T> : List<T>
    {
    }

    /// <summary>A dictionary.</summary>
    [DebuggerTypeProxy(typeof(LDictionaryDebugView<,>))]
    public class LDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }

    /// <summary>A hash set.</summary>
    public class LHashSet<T> : HashSet<T>
    {
    }

    /// <summary>A queue.</summary>
    [DebuggerTypeProxy(typeof(LQueueDebugView<>))]
    public class LQueue<T> : Queue<T>
    {
    }

    /// <summary>A stack.</summary>
    [DebuggerTypeProxy(typeof(LStackDebugView<>))]
    public class LStack<T> : Stack<T>
    {
    }
}
