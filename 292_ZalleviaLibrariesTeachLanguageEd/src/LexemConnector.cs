/*
 * Keeps the links between editor lexems and the parsed FTL entities behind them. Three
 * dictionaries are kept in step: lexem to entity, lexem to parsed entity, and entity back to its
 * lexems. AddLexemEntityPair fills all three, RemoveLexem removes a lexem and its sub-lexems from
 * them, and ResetAllLists empties them. The lookups serve ID searches, the choice of a lexem by
 * scope, and tooltip text.
 */
using System.Collections.Generic;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Syncfusion.Windows.Forms.Edit.Interfaces;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    public class LexemConnector
    {
        private readonly Dictionary<IConfigLexem, FTLEntity> lexemList;
        private readonly Dictionary<IConfigLexem, FTLParsedEntity> parsedEntitiesList;
        /// <summary>
        /// Reverse map; one entity can be linked to several lexems.
        /// </summary>
        private readonly Dictionary<FTLEntity, List<IConfigLexem>> entityList;
        /// <summary>
        /// Used only by FindLexemByID, to search the editor's lexem manager.
        /// </summary>
        private Editor editor;

        public LexemConnector(Editor editor)
        {
            this.editor = editor;
            lexemList = new Dictionary<IConfigLexem, FTLEntity>();
            entityList = new Dictionary<FTLEntity, List<IConfigLexem>>();
            parsedEntitiesList = new Dictionary<IConfigLexem, FTLParsedEntity>();
        }

        public void ResetAllLists()
        {
            lexemList.Clear();
            parsedEntitiesList.Clear();
            entityList.Clear();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the lexem is already registered, so a lexem
        /// must be removed before it is added again. A pair whose Entity is null goes only into the
        /// two lexem-keyed maps.
        /// </summary>
        public void AddLexemEntityPair(IConfigLexem lexem, FTLParsedEntity renEntity)
        {
            lexemList.Add(lexem, renEntity.Entity);
            parsedEntitiesList.Add(lexem, renEntity);
            if (renEntity.Entity != null)
            {
                if (entityList.ContainsKey(renEntity.Entity))
                {
                    entityList[renEntity.Entity].Add(lexem);
                }
                else
                {
                    entityList.Add(renEntity.Entity, new List<IConfigLexem> {lexem});
                }
            }
        }

        /// <summary>
        /// Removes sub-lexems first, recursively, then the lexem itself; unregistered lexems are
        /// ignored. The entity key stays even when its lexem list becomes empty, so LookupLexems
        /// can return an empty list afterwards.
        /// </summary>
        public void RemoveLexem(IConfigLexem lexem)
        {
            if (lexem == null) return;

            if (lexem.SubLexems != null && lexem.SubLexems.Count > 0)
            {
                foreach (var subLexem in lexem.SubLexems)
                {
                    RemoveLexem(subLexem);
                }
            }


            if (lexemList.ContainsKey(lexem))
            {
                var ftlEntity = lexemList[lexem];
                if (ftlEntity != null && entityList.ContainsKey(ftlEntity))
                {
                    var lexList = entityList[ftlEntity];
                    lexList.Remove(lexem);
                }
                lexemList.Remove(lexem);
                parsedEntitiesList.Remove(lexem);
            }
        }

        public FTLEntity LookupEntity(IConfigLexem lexem)
        {
            if (lexem == null) return null;

            if (lexemList.ContainsKey(lexem))
            {
                return lexemList[lexem];
            }
            return null;
        }

        /// <summary>
        /// Checks lexemList but reads parsedEntitiesList; both are filled and cleared together, so
        /// the key exists in each.
        /// </summary>
        public FTLParsedEntity LookupParsedEntity(IConfigLexem lexem)
        {
            if (lexem == null) return null;

            if (lexemList.ContainsKey(lexem))
            {
                return parsedEntitiesList[lexem];
            }
            return null;
        }

        /// <summary>
        /// Returns a copy, so callers may change it freely; returns null for a null or unknown
        /// entity.
        /// </summary>
        public List<IConfigLexem> LookupLexems(FTLEntity entity)
        {
            if (entity == null) return null;
            if (entityList.ContainsKey(entity))
            {
                return new List<IConfigLexem>(entityList[entity].ToArray());
            }
            return null;
        }

        /// <summary>
        /// Searches the registered lexems, then the editor's callable lexems, then its label
        /// lexems, and returns the first with the given ID. Each search is linear in the number of
        /// lexems.
        /// </summary>
        public IConfigLexem FindLexemByID(int id)
        {
            foreach (var lexem in lexemList.Keys)
            {
                if (lexem.ID == id) return lexem;
            }

            foreach (IConfigLexem lexem in editor.LexemManager.GetCallableLexems())
            {
                if (lexem.ID == id) return lexem;
            }

            foreach (IConfigLexem lexem in editor.LexemManager.GetLabelLexems())
            {
                if (lexem.ID == id) return lexem;
            }

            return null;
        }

        /// <summary>
        /// Among the lexems whose BeginBlock exactly equals beginBlock, returns one whose entity
        /// scope is at or above the requested scope in enum order. Lexems without a registered
        /// entity, or with any other scope, are ignored. Returns null when nothing qualifies.
        /// </summary>
        public IConfigLexem FindLexemWithCertainScopeByBeginBlock(List<IConfigLexem> lexems, string beginBlock,
                                                                  FTLEntity.Scopes scope
            )
        {
            List<IConfigLexem> lexList = new List<IConfigLexem>();
            foreach (var validBeginBlock in lexems)
            {
                if (validBeginBlock.BeginBlock.Equals(beginBlock))
                {
                    lexList.Add(validBeginBlock);
                }
            }
            if (lexList.Count == 0) return null;


            // Starts at 6 and, after each pick, holds the chosen scope's enum value. A later
            // candidate replaces the pick only while value exceeds that scope's fixed threshold (5
            // for System, 4 Global, 3 Project, 2 Local).
            var value = 6;
            IConfigLexem lex = null;
            foreach (var lexInLexList in lexList)
            {
                var lexem = lexInLexList;
                var ftlEntity = LookupEntity(lexem);
                if (ftlEntity != null)
                {
                    var entityScope = ftlEntity.Scope;
                    if (entityScope == FTLEntity.Scopes.System)
                    {
                        if (value > 5 && scope <= FTLEntity.Scopes.System)
                        {
                            value = (int) FTLEntity.Scopes.System;
                            lex = lexem;
                        }
                    }
                    else if (entityScope == FTLEntity.Scopes.Global)
                    {
                        if (value > 4 && scope <= FTLEntity.Scopes.Global)
                        {
                            value = (int) FTLEntity.Scopes.Global;
                            lex = lexem;
                        }
                    }
                    else if (entityScope == FTLEntity.Scopes.Project)
                    {
                        if (value > 3 && scope <= FTLEntity.Scopes.Project)
                        {
                            value = (int) FTLEntity.Scopes.Project;
                            lex = lexem;
                        }
                    }
                    else if (entityScope == FTLEntity.Scopes.Local)
                    {
                        if (value > 2 && scope <= FTLEntity.Scopes.Local)
                        {
                            value = (int) FTLEntity.Scopes.Local;
                            lex = lexem;
                        }
                    }
                }
            }
            return lex;
        }

        /// <summary>
        /// Prefers the override comment over the original one; returns an empty string for lexems
        /// without a parsed entity.
        /// </summary>
        public string GetToolTipString(IConfigLexem lexem)
        {
            var parsedEntity = LookupParsedEntity(lexem);
            if (parsedEntity != null)
            {
                if (!string.IsNullOrEmpty(parsedEntity.OverrideComment))
                {
                    return appendCommentToType(parsedEntity.OverrideComment, parsedEntity.TypeString);
                }
                return appendCommentToType(parsedEntity.OriginalComment, parsedEntity.TypeString);
            }
            return string.Empty;
        }

        /// <summary>
        /// For example, "INT" and "loop counter" give "INT - loop counter"; a null or empty comment
        /// gives just "INT".
        /// </summary>
        static private string appendCommentToType(string varComment, string typeString)
        {
            var ttipString = typeString;
            if (!string.IsNullOrEmpty(varComment))
            {
                ttipString = ttipString + " - " + varComment;
            }
            return ttipString;
        }
    }
}
