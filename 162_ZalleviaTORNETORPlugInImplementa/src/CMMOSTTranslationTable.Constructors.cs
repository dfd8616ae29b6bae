/*
 * Both constructors hand a list of language codes to the base table and then run Init; the
 * parameterless one defaults to EN, DE, ZH and JA.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        public CMMOSTTranslationTable() : base(new string[] { "EN", "DE", "ZH", "JA" }) 
        {
            Init(); 
        }  
        
        /// <summary>
        /// Init runs only after the base constructor has received the caller's language array.
        /// </summary>
        public CMMOSTTranslationTable(string[] languages) : base(languages) 
        { 
            Init(); 
        }                
    }
}
