/*
 * Factory the host calls for catalog import. Each Create returns a new IniConverter with empty
 * state, and the zip filter and display name tell the host which files it accepts and how it is
 * listed.
 */
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.CodesysInterop.Serialization;
using Zallevia.CPX.CodesysInterop;
using Zallevia.CPX.IniParser;
using _3S.CoDeSys.Core.Components;

namespace Zallevia.DeviceEditorCPX
{
    [TypeGuid("{95CEECB9-3852-4A0C-82ED-633F311233B9}")]
    public class IniConverterFactory : IDeviceDescriptionConverterFactory
    {
        #region IDeviceDescriptionConverterFactory Members

        public IDeviceDescriptionConverter Create()
        {
            IniConverter conv = new IniConverter();
            
            return conv;
        }

        #endregion

        #region IFileProducer Members
        public string FileFilter {
			get {
				// Standard dialog filter syntax: description, bar, file pattern.
				return "CPX catalog archive|*.zip";
			}
		}

		#endregion

        #region IObjectEx Members

        string _3S.CoDeSys.DeviceObject.IDeviceDescriptionConverterFactory.Name
        {
            get { return "CPX Module Installer"; }
        }

        #endregion

}
}
