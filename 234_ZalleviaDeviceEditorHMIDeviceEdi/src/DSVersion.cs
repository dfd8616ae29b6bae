/*
 * Four-part version number whose ToString gives "Major.Minor.Revision.Build".
 */
using _3S.CoDeSys.Core;
namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    class DSVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Revision { get; set; }
        public int Build { get; set; }
        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Revision, this.Build);
        }
    }
}
