/*
 * Shows a firmware file's release date, built from separate year, month and day values, in one
 * read-only text box.
 */
namespace Zallevia.Scan.WhereAreYou.Forms.Devices.CPX_FB34
{
    using System;

    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Data;


    /// <summary>
    /// EditorSDK form object.
    /// </summary>
    public partial class FirmwareInformation : UserControl
    {
        public FirmwareInformation()
        {
            InitializeComponent();
        }

        public void ClearFields()
        {
            this.release.Text = "";
        }

        public void SetFirmwareInformation(UInt64 year, UInt64 month, UInt64 day)
        {
            ClearFields();

            try
            {
                // Any out-of-range part, such as month 13 or day 0, makes the DateTime constructor
                // throw.
                this.release.Text = new DateTime((int)year, (int)month, (int)day).ToLongDateString();
            }
            catch (System.Exception)
            {
                // Falls back to the raw parts, e.g. day 0, month 5, year 7 shows "DD:0 - MM:5 -
                // YY:7".
                this.release.Text = String.Format("DD:{0} - MM:{1} - YY:{2}", day, month, year);
            }
        }
    }
}
