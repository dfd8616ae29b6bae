/*
 * A job observed through change notifications: progress, state text, name, string key-value
 * parameters and a Guid identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.SuiteFundamentals.Logic.Jobs
{
    public interface IJob : INotifyPropertyChanged
    {
        double Progress { get; }
        string State { get; }
        string Name { get; }
        KeyValuePair<string, string>[] Params { get; set; }
        Guid Id { get; }
    }
}
