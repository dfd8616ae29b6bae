// Written for this build: the tests' concrete CMMX plug-in (tests/TornetorCmmx.Tests; the concrete plug-ins of the
// checkout are another area's) shows the configuration page, which this assembly declares internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TornetorCmmx.Tests")]
