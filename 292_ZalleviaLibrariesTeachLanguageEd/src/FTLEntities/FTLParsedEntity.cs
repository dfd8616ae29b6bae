/*
 * Carries one parsed entity together with the texts read alongside it: its original comment and
 * format, an override format and its type string. The constructor sets all of these, while
 * OverrideComment and ReferredTypeString stay null until they are assigned later.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public class FTLParsedEntity
    {
        #region Properties
        public FTLEntity Entity { get; set; }
        public string OriginalComment { get; set; }
        public string OverrideComment { get; set; }
        public string OriginalFormat { get; set; }
        public string OverrideFormat { get; set; }
        public string TypeString { get; set; }
        public string ReferredTypeString { get; set; }
        #endregion

        #region constructor
        public FTLParsedEntity(FTLEntity entity, string originalComment, string originalFormat,
            string overrideFormat, string typeString)
        {
            Entity = entity;
            OriginalComment = originalComment;
            OriginalFormat = originalFormat;
            OverrideFormat = overrideFormat;
            TypeString = typeString;
        }
        #endregion
    }
}
