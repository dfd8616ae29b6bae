/*
 * Holds fixed error message texts for invalid parameters, malformed queries, missing files and
 * resource conflicts.
 */
namespace Zallevia.ToolSuite.REST
{
    public static class ErrorConstants
    {
        public const string ParameterInvalid = "Parameter invalid!";
        public const string IncorrectQueryFormat = "Incorrect query format!";
        public const string NoFileGiven = "No file given!";
        public const string ResourceConflict = "There is a conflict with an existing resource!";
    }
}
