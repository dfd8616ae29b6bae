using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.Core.Jobs
{
	/// <summary>
	/// A job whose Progress and State changes raise PropertyChanged for bound listeners; Name and
	/// Params do not raise it.
	/// </summary>
	public class Job : IJob
	{
		private double _progress;
		private string _state;

		/// <summary>
		///     Initializes a new instance of the <see cref="Job" /> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public Job(Guid id)
		{
			// The Id is set only in a constructor; the parameterless constructor creates a fresh
			// Guid.
			Id = id;
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="Job" /> class.
		/// </summary>
		public Job()
			: this(Guid.NewGuid())
		{
		}

		#region IJob

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		///     Job identifier
		/// </summary>
		/// <value>
		///     The id.
		/// </value>
		public Guid Id { get; private set; }

		/// <summary>
		///     Execution progress in percent
		///     <remarks>0 - 100</remarks>
		/// </summary>
		/// <value>
		///     The progress.
		/// </value>
		public double Progress
		{
			get { return _progress; }
			set
			{
				// Equality check so that setting the same value raises no event; double.Equals
				// treats NaN as equal to NaN, so NaN does not fire again either.
				if (value.Equals(_progress)) return;
				_progress = value;
				// The range 0 to 100 in the docs is not enforced here.
				OnPropertyChanged();
			}
		}

		/// <summary>
		///     Human readable state
		/// </summary>
		/// <value>
		///     The state.
		/// </value>
		public string State
		{
			get { return _state; }
			set
			{
				// Ordinal string comparison; null compared with null raises no event.
				if (value == _state) return;
				_state = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		///     Human readable job title
		/// </summary>
		/// <value>
		///     The name.
		/// </value>
		public string Name { get; set; }
		public KeyValuePair<string, string>[] Params { get; set; }

		#endregion IJob

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The handler is copied before the null check, so a handler removed on another thread
			// does not cause a NullReferenceException.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
