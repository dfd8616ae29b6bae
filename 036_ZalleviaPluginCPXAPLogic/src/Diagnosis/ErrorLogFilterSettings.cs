/*
 * Holds the immutable filter options for error log queries, built through a nested fluent builder.
 * Its single setting limits results to the current session.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.Diagnosis
{
	public class ErrorLogFilterSettings
	{
		/// <summary>
		/// Built with the builder defaults, so its session flag is false. It is shared as a
		/// reference value that callers compare against.
		/// </summary>
		public static readonly ErrorLogFilterSettings EmptyFilterSettings = new Builder().Build();
		
		private readonly bool _currentSession;

		private ErrorLogFilterSettings( Builder builder )
		{
			_currentSession = builder.CurrentSession;
		}

		public bool IsForCurrentSession()
		{
			return _currentSession;
		}

		public class Builder
		{
			internal bool CurrentSession;

			public Builder ForCurrentSession( bool value )
			{
				CurrentSession = value;
				return this;
			}

			public ErrorLogFilterSettings Build()
			{
				return new ErrorLogFilterSettings( this );
			}
		}
	}
}
