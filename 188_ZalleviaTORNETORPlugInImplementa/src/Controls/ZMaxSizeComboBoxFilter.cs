/*
 * Decides which zMaxSize entries a combo box offers, based on the current KinematicSizeExct value.
 * InitPsp registers that variable's full name as a dependency. With exct15 only Entry100 and
 * Entry200 are visible; with exct30 Entry250 and Entry500; with exct100 Entry250, Entry500 and
 * Entry800.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    internal class ZMaxSizeComboBoxFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
    {
        protected ICMXRC2VarsT Params
        {
            get
            {
                return (ICMXRC2VarsT)this.ServiceProvider.GlobalVariables;
            }
        }

        protected override void InitPsp()
        {
            this.AddVariableDependency(Params.Cmxr.Handling.KinematicSizeExct.FullName);
        }

        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {            
            // The current kinematic size is read on every call, so each entry is judged against
            // the value at the moment of filtering.
            CMXRC2VarsT.KinematicSizeExctEnum exct = Params.Cmxr.Handling.KinematicSizeExct.Value;
            CMXRC2VarsT.zMaxSizeEnum value = (CMXRC2VarsT.zMaxSizeEnum)enumEntry.Value;

            switch (value)
            {
                case CMXRC2VarsT.zMaxSizeEnum.Entry100:
                    return exct == CMXRC2VarsT.KinematicSizeExctEnum.exct15;

                case CMXRC2VarsT.zMaxSizeEnum.Entry200:
                    return exct == CMXRC2VarsT.KinematicSizeExctEnum.exct15;

                case CMXRC2VarsT.zMaxSizeEnum.Entry250:
                    return (exct == CMXRC2VarsT.KinematicSizeExctEnum.exct30 || exct == CMXRC2VarsT.KinematicSizeExctEnum.exct100);

                case CMXRC2VarsT.zMaxSizeEnum.Entry500:
                    return (exct == CMXRC2VarsT.KinematicSizeExctEnum.exct30 || exct == CMXRC2VarsT.KinematicSizeExctEnum.exct100);

                case CMXRC2VarsT.zMaxSizeEnum.Entry800:
                    return exct == CMXRC2VarsT.KinematicSizeExctEnum.exct100;
            }
            // Any zMaxSize value not listed above is hidden whatever the kinematic size.
            return false;
        }
    }
}
