// The tests' concrete CMMX plug-in (tests/TornetorCmmx.Tests) shows the configuration page, which this assembly declares internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TornetorCmmx.Tests")]
