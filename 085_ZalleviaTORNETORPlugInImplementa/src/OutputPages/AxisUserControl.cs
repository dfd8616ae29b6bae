using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// Generic user control which provides an AxisIndex property 
    /// </summary>
    public class AxisUserControl : CmmxBaseUserControl
    {
        private int axisIndex;
        [DefaultValue(0)]
        public int AxisIndex
        {
            get
            {
                return axisIndex;
            }
            set
            {
                // The value is stored even before a service provider exists, and InitSP applies it
                // later, so setting it early in the designer is not lost.
                axisIndex = value;
                if (ServiceProvider != null)
                {
                    SetAxisIndex();
                }
            }
        }

        /// <summary>
        /// Runs SetAxisIndex after base initialisation so derived controls see a ready service
        /// provider when they resolve axis-dependent data.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            SetAxisIndex();
        }

        /// <summary>
        /// <para>Implement this method in derived classes to implement logic triggered by changes in AxisIndex.</para>
        /// </summary>
        protected virtual void SetAxisIndex()
        {
        }
    }
}
