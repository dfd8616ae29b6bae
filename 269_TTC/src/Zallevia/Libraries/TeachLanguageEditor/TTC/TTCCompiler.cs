/*
 * Wraps the TtcCompiler.dll imports from Module1 in static methods that take .NET strings. Each
 * method copies its string arguments into null-terminated ANSI buffers on the unmanaged heap with
 * Marshal.StringToHGlobalAnsi, passes the pointers to the native function, frees each buffer it
 * allocated with FreeHGlobal once the call returns, and hands back the native result. Archive
 * calls return their int status cast to ArchiveResult, the others a bool. The class keeps no state
 * of its own, so nothing here checks the order of Init, Build and Destroy calls.
 */
using System;
using System.Runtime;
using System.Resources;
using System.Runtime.InteropServices;


namespace Zallevia.Libraries.TeachLanguageEditor.TTC
{
	public partial class TTCCompiler
	{
		/// <summary>
		/// Values match the ints returned by TtcArchiveCreate and TtcArchiveExtract; because the
		/// result is cast directly, a native code such as 7 becomes an unnamed ArchiveResult value
		/// rather than an exception.
		/// </summary>
		public enum ArchiveResult
		{
			ErrNoArv = 6,
			ErrInputFolder = 5,
			ErrOutputFolder = 4,
			ErrPwdWrong = 3,
			ErrPwdMissing = 2,
			Error = 1,
			Ok = 0,
			ErrNoInit = -1,
		}
		public class CompilerError
		{
			public int mErrorNr;
			public string mFileName;
			public int mLine;
			public int mColumn;
			public string mParam;
		}

		////
		// GetVersion
		//
		// Returns the version of the compiler dll
		// 
		//
		public static unsafe string GetVersion()
		{
			// The sbyte* constructor copies bytes up to the first zero byte and decodes them with
			// Encoding.Default; a null pointer yields an empty string.
			string v = new string (Module1.TtcGetVersion());


			return v;
		}
		////
		// Init
		//
		// Inits the compiler
		// workPath: task directory
		// 
		//
		public static bool Init(string workPath, string libPath)
		{
			unsafe {
				// This buffer is allocated before the libPath branch and freed after it, so it is
				// released on both paths.
				sbyte *wp = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(workPath).ToPointer();

				sbyte *lp;
				bool to;
				IntPtr ToP;
				// An empty library path is passed as a null pointer instead of a pointer to an
				// empty string.
				if (libPath.Length == 0) {
					ToP = IntPtr.Zero;
					lp = (sbyte *)ToP.ToPointer();
					to = Module1.TtcInit(wp, lp);
				} else {
					lp = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(libPath).ToPointer();
					to = Module1.TtcInit(wp, lp);
					// Only this branch allocated a library path buffer, so only this branch frees
					// one; the null-pointer branch has nothing to release.
					System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)lp);
				}
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)wp);
				return (to);
			}
		}

		////
		// Build
		//
		// starts creating of symbol tree
		//
		////
		public static bool Build(string dirEntryHnd)
		{
			unsafe {
				// Same marshal, call, free pattern as Destroy; the buffer lives only for the
				// duration of the native call.
				sbyte *d = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(dirEntryHnd).ToPointer();
				bool to = Module1.TtcBuild(d);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)d);
				
				return (to);
			}
		}

		////
		// Destroy
		//
		// destroys the compiler data
		//
		////
		public static bool Destroy(string dirEntryHnd)
		{
			unsafe {
				sbyte *d = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(dirEntryHnd).ToPointer();
				bool to = Module1.TtcDestroy(d);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)d);
				return (to);
			}
		}

		////
		// Encrypt
		//
		// creates a password protected archive of the project directory
		//
		////
		public static ArchiveResult Encrypt(string projectDirectory, string targetFile, string password)
		{
			unsafe {
				sbyte *projP = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(projectDirectory).ToPointer();
				sbyte *tarP = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(targetFile).ToPointer();
				sbyte *psw = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(password).ToPointer();
				// Argument order differs from this method's parameters: the target file goes first
				// and the project directory second, e.g. Encrypt("proj", "out.arv", "pw") calls
				// TtcArchiveCreate("out.arv", "proj", "pw", 0, 0, null).
				int res = Module1.TtcArchiveCreate(tarP,projP,psw,0,0,null);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)projP);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)tarP);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)psw);
				return ((ArchiveResult)res);
			}
		}

		////
		// Decrypt
		//
		// extracts a password protected archive into the target directory
		//
		////
		public static ArchiveResult Decrypt(string sourceFile, string targetDirectory, string password)
		{
			unsafe {
				sbyte *srcP = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sourceFile).ToPointer();
				sbyte *tarP = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(targetDirectory).ToPointer();
				sbyte *psw = (sbyte *)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(password).ToPointer();
				// Unlike Encrypt, the arguments go to the native call in the same order as this
				// method's parameters: source file, target directory, password.
				int res = Module1.TtcArchiveExtract(srcP,tarP,psw);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)srcP);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)tarP);
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)psw);
				return ((ArchiveResult)res);
			}
		}
	}
}
