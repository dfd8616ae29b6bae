/*
 * Hides the combo box entry whose enum value is 0 and shows every other entry of the user-defined
 * motor's encoder type list, whose parameter the constructor registers as a dependency.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    #region Using Directives

    using Zallevia.Common;
    using Zallevia.EditorSDK.Forms;

    #endregion

    public class EncoderTypeFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
    {
        #region Constructors
        public EncoderTypeFilter()
        {
            this.AddVariableDependency(Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.EncoderType.Fullname);
        }
        #endregion

        #region Methods
        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            // Visibility depends on the entry's own value alone, never on the parameter's current
            // setting.
            if ((int)enumEntry.Value == 0)
                return false;
            else
                return true;
        }
        #endregion
    }
}
