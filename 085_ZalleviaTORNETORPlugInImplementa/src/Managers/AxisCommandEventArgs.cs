/*
 * Command event arguments that add an axis index to the base command parameter. Both constructors
 * set that index to zero, and the parameterless one passes a null parameter.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    #region Using directives

    using Zallevia.EditorSDK;

    #endregion

    public class AxisCommandEventArgs : CommandEventArgs
    {
        #region Constructors

        public AxisCommandEventArgs(object parameter) : base(parameter)
        {
            AxisIndex = 0;
        }

        public AxisCommandEventArgs() : base((object)null)
        {
            AxisIndex = 0;
        }

        #endregion Constructors

        /// <summary>
        /// Get-only and assigned only in the constructors, so it always reads zero.
        /// </summary>
        public int AxisIndex { get; }
    }
}
