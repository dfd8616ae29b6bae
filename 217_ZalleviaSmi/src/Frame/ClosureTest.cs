/*
 * Runs the same string step in six ways through a SynchronizedTaskRunner: a lambda that captures a
 * local, a hand-written closure class passed as a method group, a lambda given its input as a
 * state argument, a local function called from a capturing lambda, a local function passed with
 * state, and a static method passed with state. Each method blocks on Result and then appends
 * "end", so starting from an empty string each returns "start end".
 */
using Zallevia.ToolSuite.SDK.Threading;


namespace Zallevia.Smi.Frame
{
    public class ClosureTest
    {
        readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner();


        public string LambdaWithClosure()
        {
            string str = string.Empty;


            // The lambda reads the captured variable when it runs, and str is only reassigned
            // after Result returns, so the lambda sees the empty string.
            str = _taskRunner.Run(() => "start " + str).Result;     // implicit compiler generated closure


            str += "end";
            return str;
        }


        class Closure
        {
            public string text;

            public string AddStart() => "start " + text;
        }

        public string ExplicitClosure()
        {
            Closure closure = new Closure();

            closure.text = string.Empty;

            closure.text = _taskRunner.Run(closure.AddStart).Result;     // explicit closure: method reference

            closure.text += "end";
            return closure.text;
        }


        public string LambdaWithoutClosure()
        {
            string str = string.Empty;


            // Here str goes in as the state argument, so the lambda captures nothing from the
            // method.
            str = _taskRunner.Run((t) => "start " + t, str).Result;     // lambda without closure


            str += "end";
            return str;
        }


        public string LocalFunctionWithClosure()
        {
            string str = string.Empty;


            str = _taskRunner.Run(() => LocalAddStart(str)).Result;     // implicit compiler generated closure

            string LocalAddStart(object v) => "start " + v;


            str += "end";
            return str;
        }

        public string LocalFunctionWithoutClosure()
        {
            string LocalAddStart(object v) => "start " + v;

            string str = string.Empty;


            str = _taskRunner.Run(LocalAddStart, str).Result;     // local function without closure


            str += "end";
            return str;
        }


        public string MethodWithoutClosure()
        {
            string str = string.Empty;


            str = _taskRunner.Run(AddStart, str).Result;     // method reference


            str += "end";
            return str;
        }

        static string AddStart(object v) => "start " + v;

    }
}
