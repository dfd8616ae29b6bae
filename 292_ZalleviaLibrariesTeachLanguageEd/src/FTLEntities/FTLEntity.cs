using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    /// <summary>
    /// Entities are ordered by ordinal name first and then by scope; equality and hashing use only
    /// name and scope, so two entities with the same name in the same scope count as
    /// equal even if their type, line or attributes differ.
    /// </summary>
    public abstract class FTLEntity : IComparable
    {
        #region Scopes
        public enum Scopes { Block, Struct, Local, Project, Global, System, None };
        #endregion

        #region Fields
        /// <summary>
        /// Name, scope and surrounding type are fixed at construction because the cached hash code
        /// depends on name and scope; only the line number may change afterwards.
        /// </summary>
        private readonly string name;
        // The key is the attribute's name, the value is the value of the attribute
        protected readonly Dictionary<string, string> attributes;
        protected readonly List<string> modifiers;
        private readonly Scopes scope;
        protected int lineNumber;
        protected readonly FTLTypeStructured surroundingType;
        private readonly int hashcode;
        #endregion
        #region Properties
        public string Name
        {
            get { return name; }
        }
        public Scopes Scope
        {
            get { return scope; }
        }
        public bool IsNoVar
        {
            get { return attributes.ContainsKey("no_var"); }
        }
        public int LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }
        #endregion
        #region constructor
        protected FTLEntity(string name, FTLTypeStructured surroundingType, Scopes scope, int lineNumber)
        {
            this.name = name;
            this.surroundingType = surroundingType;
            this.scope = scope;
            this.lineNumber = lineNumber;

            attributes = new Dictionary<string, string>();
            modifiers = new List<string>();

            // The scope enum is concatenated by its name, so "x" in Local hashes as "xLocal".
            // Different pairs can produce the same string, such as "aBlock" with System against
            // "aBlockS" with a different split, so Equals also compares name and scope.
            hashcode = (name + scope).GetHashCode();
        }
        #endregion
        #region public methods
        /// <summary>
        /// Any non-entity argument, including null, sorts before this entity.
        /// </summary>
        public int CompareTo(object obj)
        {
            var e = obj as FTLEntity;
            if (e == null) return 1;
            var NameCompare = string.CompareOrdinal(name, e.Name);
            if (NameCompare == 0)
            {
                NameCompare = Scope.CompareTo(e.Scope);
            }
            return NameCompare;
        }

        public override bool Equals(object obj)
        {
            var e = obj as FTLEntity;
            if (e != null)
            {
                // Compares cached hashes first, then name and scope, so colliding strings of
                // distinct entities do not compare equal.
                return e.hashcode == hashcode && e.scope == scope && string.Equals(e.name, name);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return hashcode;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Checks whether an attribute has been set or not.
        /// </summary>
        /// <param name="attributeName">Name of hte attribute to check</param>
        /// <returns>True if the attribute exists, otherwise false</returns>
        public bool ContainsAttribute(string attributeName)
        {
            return attributes.ContainsKey(attributeName);
        }

        /// <summary>
        /// Adds an attribute to the entity.
        /// If the attribute already exists an exception is thrown.
        /// </summary>
        /// <param name="attributeName">Name of the attribute to add</param>
        /// <param name="value">Value as string, for keywords without values use "true"</param>
        public void AddAttribute(string attributeName, string value)
        {
            if (!(attributes.ContainsKey(attributeName)))
            {
                attributes.Add(attributeName, value);
            }
            else
            {
                // A duplicate throws rather than overwriting, so a list like {prefix="a" |
                // prefix="b"} surfaces as an exception from the parser instead of an ErrorEntry.
                throw new ArgumentException("The attribute " + attributeName + " already exists within the entity " + name + "!");
            }
        }

        /// <summary>
        /// Removes an attribute from the entity.
        /// If the attribute to remove does not exist, an exception is thrown.
        /// </summary>
        /// <param name="attributeName">The attribute to remove</param>
        public void RemoveAttribute(string attributeName)
        {
            if (attributes.ContainsKey(attributeName))
            {
                attributes.Remove(attributeName);
            }
            else
            {
                throw new ArgumentException("The attribute " + attributeName + "could not be found within the entity " + name + "!");
            }
        }

        /// <summary>
        /// Returns a snapshot of the keys, so callers may change attributes while they iterate the
        /// result.
        /// </summary>
        public ArrayList GetAllAttributeNames()
        {
            return new ArrayList(attributes.Keys);
        }

        /// <summary>
        /// Returns the value of the attribute.
        /// Throws an ArgumentException if the attribute to find doesn't exist.
        /// </summary>
        /// <param name="attributeName">The attribute whose value to get</param>
        /// <returns>The value of the attribute</returns>
        public object GetAttributeValue(string attributeName)
        {
            if (attributes.ContainsKey(attributeName))
            {
                return attributes[attributeName];
            }
            else
            {
                throw new ArgumentException("The attribute " + attributeName + " could not be found within the entity " + name + "!");
            }
        }

        public bool HasModifier(string modifierName)
        {
            return modifiers.Contains(modifierName);
        }

        public void AddModifier(string modifierName)
        {
            if (!modifiers.Contains(modifierName))
            {
                modifiers.Add(modifierName);
            }
            else
            {
                throw new ArgumentException("The modifier " + modifierName + " already exists within the entity " + name + "!");
            }
        }

        public void RemoveModifier(string modifierName)
        {
            if (modifiers.Contains(modifierName))
            {
                modifiers.Remove(modifierName);
            }
            else
            {
                throw new ArgumentException("The modifier " + modifierName + "could not be found within the entity " + name + "!");
            }
        }

        /// <summary>
        /// Returns a copy, so changes to the returned list do not affect the entity.
        /// </summary>
        public List<string> GetAllModifierNames()
        {
            return new List<string>(modifiers);
        }
        #endregion
        #region static methods
        /// <summary>
        /// Parses an optional brace-enclosed attribute list such as {reuse | prefix="P"}. Returns
        /// null when there is no brace or parsing succeeds, and the first error otherwise. An empty
        /// {} is accepted.
        /// </summary>
        public static ErrorEntry CheckAttributes(FTLLexer lexer, FTLEntity entity)
        {
            ErrorEntry parserResult = null;

            // check optional attributes
            if (lexer.Lookahead == FTLLexer.Symbol.LBRACE)
            {
                // The brace has just been seen in the lookahead, so this match cannot fail and its
                // result is ignored.
                lexer.Match(FTLLexer.Symbol.LBRACE);
                if (lexer.Lookahead == FTLLexer.Symbol.ID)
                {
                    parserResult = attribList(lexer, entity);
                    if (parserResult != null)
                    {
                        return parserResult;
                    }
                }
                
                parserResult = lexer.Match(FTLLexer.Symbol.RBRACE);
                if (parserResult != null)
                {
                    return parserResult;
                }
            }


            return parserResult;
        }

        /// <summary>
        /// Attributes are separated by ORSEP; parsing stops at the first attribute that reports an
        /// error.
        /// </summary>
        private static ErrorEntry attribList(FTLLexer lexer, FTLEntity entity)
        {
            ErrorEntry parserResult = attribute(lexer, entity);
            if (parserResult != null)
            {
                return parserResult;
            }

            while (lexer.Lookahead == FTLLexer.Symbol.ORSEP)
            {
                lexer.Match(FTLLexer.Symbol.ORSEP);
                parserResult = attribute(lexer, entity);
                if (parserResult != null)
                {
                    return parserResult;
                }
            }
            
            return parserResult;
        }

        private static ErrorEntry attribute(FTLLexer lexer, FTLEntity entity)
        {
            ErrorEntry parserResult = null;
            // The token text must be captured before matching, because Match advances the lexer.
            string attName = lexer.Token;

            switch (lexer.Token)
            {
                // These keywords are accepted but not recorded on the entity.
                case "reuse":
                    lexer.Match(FTLLexer.Symbol.ID);
                    break;
                case "showref":
                    lexer.Match(FTLLexer.Symbol.ID);
                    break;
                case "default":
                    lexer.Match(FTLLexer.Symbol.ID);
                    break;
                case "no_var":
                    // Stored before the token is matched, so a second no_var in the same list
                    // throws inside AddAttribute.
                    entity.AddAttribute("no_var", null); 
                    lexer.Match(FTLLexer.Symbol.ID); 
                    break;                
                case "prefix":
                case "macro":
                case "enable":
                case "hide":
                case "festocomment":
                case "varcomment":
                    lexer.Match(FTLLexer.Symbol.ID);
                    // These attributes need the form name="text"; each step returns the first
                    // match error so later tokens are never consumed out of sync.
                    parserResult = lexer.Match(FTLLexer.Symbol.EQUAL);
                    if(parserResult != null)
                    {
                        return parserResult;
                    }
                    parserResult = lexer.Match(FTLLexer.Symbol.QUOTE);
                    if(parserResult != null)
                    {
                        return parserResult;
                    }
                    string value;
                    parserResult = FTLParserContext.StringLiteral(lexer, out value);
                    if(parserResult != null)
                    {
                        return parserResult;
                    }
                    parserResult = lexer.Match(FTLLexer.Symbol.QUOTE);
                    if(parserResult != null)
                    {
                        return parserResult;
                    }
                        
                    // The value is stored trimmed, so surrounding whitespace inside the quotes is
                    // lost.
                    entity.AddAttribute(attName, value.Trim());
                    break;

                default:
                    // Unknown attributes are consumed and syntax-checked, with an optional
                    // ="text", but their value is dropped. A bare unknown name with no value is
                    // also accepted.
                    lexer.Match(FTLLexer.Symbol.ID);
                    if (lexer.Lookahead == FTLLexer.Symbol.EQUAL)
                    {
                        lexer.Match(FTLLexer.Symbol.EQUAL);
                        parserResult = lexer.Match(FTLLexer.Symbol.QUOTE);
                        if(parserResult != null)
                        {
                            return parserResult;
                        }
                        string attValue;
                        parserResult = FTLParserContext.StringLiteral(lexer, out attValue);
                        if(parserResult != null)
                        {
                            return parserResult;
                        }
                        parserResult = lexer.Match(FTLLexer.Symbol.QUOTE);
                        if(parserResult != null)
                        {
                            return parserResult;
                        }
                    }
                    break;
            }

            return parserResult;
        }
        #endregion
    }
}
