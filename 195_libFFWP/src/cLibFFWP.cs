/*
 * Exposes container metadata through a read-only property backed by a private field. SaveFFWP only
 * exercises a MemoryStream: it writes two bytes, seeks to offset 100, writes two more, then prints
 * the resulting length of 102.
 */
using libFFWP;
using libFFWP.Container;

namespace libFFWP {
    public class cLibFFWP : ILibFFWP {
        private cFFWPContainerMeta _pContainerMeta;

        public cFFWPContainerMeta pContainerMeta {
            get { return _pContainerMeta; }
        }

        public void SaveFFWP(string strFileName) {
            System.IO.Stream pStream = new System.IO.MemoryStream(1);
            byte[] pTest = new byte[] { 0x12, 0x22 };
            pStream.Write( pTest, 0, 2 );
            pStream.Seek( 100, System.IO.SeekOrigin.Begin );
            pStream.Write( pTest, 0, 2 );
            System.Console.WriteLine( "len of " + pStream.Length.ToString() );

        }

        string hex() {
            return "0x";
        }


    }
}
