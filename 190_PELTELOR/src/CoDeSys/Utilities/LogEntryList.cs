/*
 * Collects log entries tagged info, warning or error through typed helper methods that wrap each
 * message in a LogEntry.
 */
namespace _3S.CoDeSys.Utilities {
	internal class LogEntryList : LList<LogEntry>{
		private readonly bool _bDisableReferenceChecks;

		public LogEntryList(bool bDisableReferenceChecks){
			_bDisableReferenceChecks = bDisableReferenceChecks;
		}
		
		private void Add(LogEntryType type, string entry){
			Add(new LogEntry(type, entry));
		}
		
		internal void AddWarning(string entry){
			Add(LogEntryType.Warning, entry);
		}
		
		internal void AddError(string entry){
			Add(LogEntryType.Error, entry);
		}

		/// <summary>
		/// Records the problem as a warning when the constructor flag disabled reference checks,
		/// and as an error otherwise.
		/// </summary>
		internal void AddReferenceCheckProblem(string entry){
			if(_bDisableReferenceChecks){
				AddWarning(entry);	
				return;
			}
			AddError(entry);
		}
		
		internal void AddInfo(string entry){
			Add(LogEntryType.Info, entry);
		}
		
	
	}
}
