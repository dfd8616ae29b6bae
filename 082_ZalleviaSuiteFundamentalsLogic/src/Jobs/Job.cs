using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.SuiteFundamentals.Logic.Jobs
{
    public class Job : IJob
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller decides the identity, for example when a job is rebuilt from stored data.
        /// </summary>
        public Job(Guid id)
        {
            Id = id;
        }

        public Job() : this(Guid.NewGuid())
        {
        }

        #region IJob members

        /// <summary>
        /// Gets the unique identifier of the job.
        /// </summary>
        public Guid Id { get; }

        private double _progress;

        /// <summary>
        /// Gets progress state of the job.
        /// </summary>
        public double Progress
        {
            get { return _progress; }
            set
            {
                // An unchanged value raises no PropertyChanged, which avoids redundant UI updates.
                if (value.Equals(_progress)) return;
                _progress = value;
                OnPropertyChanged();
            }
        }

        private string _state;

        /// <summary>
        /// Gets current state of the job.
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                // This is an ordinal string comparison; null and empty count as different states.
                if (value == _state) return;
                _state = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets name of the job.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Job parameters.
        /// </summary>
        public KeyValuePair<string, string>[] Params { get; set; }

        #endregion
        #region INotifyPropertyChanged members
        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so setters can call this
        /// without arguments.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
