/*
 * Holds flag bits for where a hit landed (a column header or its resize area) and the column
 * involved; both start empty.
 */
namespace Zallevia.Scan.Forms.TreeList
{
   public class HitInfo
   {
      [System.Flags]
      public enum eHitType 
      {
         kColumnHeader = 0x0001,
         kColumnHeaderResize = 0x0002,
      }
      public eHitType HitType = 0;
      public TreeListColumn Column = null;

      public HitInfo()
      {
      }
   }
}
