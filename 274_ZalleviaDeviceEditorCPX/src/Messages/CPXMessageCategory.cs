using System.Drawing;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Messages;

namespace Zallevia.DeviceEditorCPX.Messages
{
    // The message category the CPX editor's messages (CPXMessage) are listed under; its type GUID is chosen because no
    // file names it.
    [TypeGuid("{8d0a3c57-2f61-4e0b-9b3e-4c7a5d2e91f6}")]
    public class CPXMessageCategory : IMessageCategory
    {
        private static CPXMessageCategory instance;

        public static CPXMessageCategory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CPXMessageCategory();
                }
                return instance;
            }
        }

        public Icon Icon
        {
            get { return null; }
        }

        public string Text
        {
            get { return "CPX"; }
        }
    }
}
