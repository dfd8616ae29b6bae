/*
 * Base for records that repeat back-to-back in one payload, linking each parsed record to the next
 * in a doubly linked chain. A subclass's ReadFrom reads its own fields, then calls the base, which
 * parses another instance and links it with SetNext. WriteTo works the same way: after the
 * subclass's fields it writes the next record. One call on the head therefore handles the whole
 * chain.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
namespace Zallevia.Smi.Data;

[Serializable]
public abstract class LinkedDataObject<T> : DataObject
    where T: LinkedDataObject<T>, new()
{
    T _next;
    T _previous;

    /// <summary>
    /// T must be the concrete subclass itself. This is checked at runtime, so the (T)this casts
    /// below hold.
    /// </summary>
    protected LinkedDataObject()
    {
        if (GetType() != typeof(T))
            throw new InvalidOperationException($"Generic type '{typeof(T).Name}' must be '{GetType().Name}'!!!");
    }

    public T GetPrevious()
    {
        return _previous;
    }

    public T GetNext()
    {
        return _next;
    }

    public void SetNext(T value)
    {
        // Detaches the old next's back link before linking the new one, keeping _previous
        // consistent. Passing null cuts the chain after this node.
        if (Equals(value, _next))
            return;

        if (_next != null)
            _next._previous = null;
        _next = value;
        if (_next != null)
            _next._previous = (T) this;
    }

    public T GetFirst()
    {
        var temp = (T) this;
        var last = temp;
        // The temp != this check stops a circular chain from looping forever; GetLast uses the
        // same guard.
        while ((temp = last._previous) != null && temp != this)
            last = temp;
        return last;
    }

    public T GetLast()
    {
        var temp = (T) this;
        var last = temp;
        while ((temp = last._next) != null && temp != this)
            last = temp;
        return last;
    }

    public T[] ToArray()
    {
        List<T> result = new();
        // Collects this node and the nodes after it, not those before.
        for (var item = (T)this; item != null ; item = item._next)
        {
            result.Add(item);
        }

        return result.ToArray();
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        GetNext()?.WriteTo(writer);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        var stream = reader.BaseStream;
        if (stream.CanSeek)
        {
            // On a seekable stream, parsing stops once no bytes remain.
            if (stream.Position < stream.Length)
                ReadNext(reader);
        }
        else
        {
            ReadNext(reader);
        }
    }

    private void ReadNext(SmiBinaryReader reader)
    {
        // If another record runs out of bytes, the EndOfStreamException is swallowed before
        // SetNext. The truncated record is dropped and the chain ends at the last complete one. On
        // non-seekable streams this is the only end signal.
        try
        {
            var next = new T();
            next.ReadFrom(reader);
            SetNext(next);
        }
        catch (EndOfStreamException) { }
    }

    public override string ToString()
    {
        // A lone record prints its own text. A chain prints each node from this one onward as
        // {text} inside brackets.
        if (_next == null)
            return ToSingleString();

        StringBuilder sb = new();
        sb.Append('[');
        sb.Append(string.Join(", ", ToArray().Select(item => "{" + item.ToSingleString() + "}")));
        sb.Append(']');
        return sb.ToString();
    }

    protected virtual string ToSingleString()
    {
        return base.ToString();
    }
}
