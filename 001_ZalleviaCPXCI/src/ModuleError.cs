/*
 * Names four module error states: output, module, input and none.
 */
namespace Zallevia.CPX.CI {
    public enum ModuleError {
        Output,
        Module,
        Input,
        NoError
    }
}
