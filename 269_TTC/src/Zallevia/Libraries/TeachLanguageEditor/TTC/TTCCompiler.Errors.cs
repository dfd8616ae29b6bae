// TTCCompiler.Errors, which the compiler front end (120) calls after a build; it reads the native error list through
// Module1.TtcGetErrors.
namespace Zallevia.Libraries.TeachLanguageEditor.TTC
{
	public partial class TTCCompiler
	{
		////
		// Errors
		//
		// returns the errors of the last build; count is the number of errors
		//
		////
		public static CompilerError[] Errors(out int count)
		{
			unsafe {
				int cnt = 0;
				// The first call only counts, the second fills a buffer of that many records.
				if (!Module1.TtcGetErrors(null, &cnt))
					throw new System.InvalidOperationException("The compiler errors could not be read.");
				TTtcError[] raw = new TTtcError[cnt];
				if (cnt > 0) {
					fixed (TTtcError* p = raw) {
						if (!Module1.TtcGetErrors(p, &cnt))
							throw new System.InvalidOperationException("The compiler errors could not be read.");
					}
				}
				CompilerError[] errors = new CompilerError[cnt];
				for (int i = 0; i < cnt; i++) {
					fixed (TTtcError* e = &raw[i]) {
						errors[i] = new CompilerError();
						errors[i].mErrorNr = e->errorNr;
						errors[i].mFileName = new string(e->fileName);
						errors[i].mLine = e->line;
						errors[i].mColumn = e->column;
						errors[i].mParam = new string(e->param);
					}
				}
				count = cnt;
				return errors;
			}
		}
	}
}
