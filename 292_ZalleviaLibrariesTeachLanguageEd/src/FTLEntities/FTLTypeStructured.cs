/*
 * Models a structured type: an ordered list of member instances, a dictionary over the same
 * members used for membership checks, and a separate list of faulty variables.
 * CreateFTLTypeStructured reads a struct definition, creating the type before the body and passing
 * each member line to FTLParserContext.Variable, which adds to it. InitializationValue builds a
 * fresh complex initialisation from the member variables on every call. The add and remove methods
 * update list and dictionary together, and FTLTypeBlock reuses both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public class FTLTypeStructured : FTLType
    {
        /// <summary>
        /// Kept apart from members; AddFaultyVariable rejects duplicates with ArgumentException,
        /// whereas AddMember ignores them silently.
        /// </summary>
        protected List<FTLVariable> faultyVariables;

        protected List<FTLInstance> members;
        /// <summary>
        /// Not read by this class's InitializationValue getter; FTLTypeBlock's getter returns it
        /// once it is set.
        /// </summary>
        protected FTLInitialisationComplex initalisationValue;

        /// <summary>
        /// Used as a set: its keys mirror the members list and every value is null, giving
        /// ContainsKey lookups for AddMember, RemoveVariable and ContainsMember.
        /// </summary>
        protected Dictionary<FTLInstance, object> memberDictionary;
        
        public FTLInstance[] Members
        {
            get
            {
                return members.ToArray();
            }
        }

        public FTLVariable[] FaultyVariables
        {
            get
            {
                return faultyVariables.ToArray();
            }
        }

        public FTLVariable[] Variables
        {
            get
            {
                List<FTLVariable> variables = new List<FTLVariable>();
                foreach (FTLInstance member in members)
                {
                    if (member is FTLVariable)
                    {
                        variables.Add((FTLVariable)member);
                    }
                }
                return variables.ToArray();
            }
        }

        /// <summary>
        /// Only FTLVariable members contribute, in member order, each as a clone of its own
        /// initialisation value or as a null slot when it has none. Example: members x (variable
        /// with a value), c (constant) and y (variable without one) give two elements, a clone for
        /// x and null for y.
        /// </summary>
        public override FTLInitialisationElement InitializationValue
        {
            get
            {                
                FTLInitialisationComplex initialisation = new FTLInitialisationComplex(this);
                foreach (FTLInstance member in members)
                {
                    if (member is FTLVariable)
                    {
                        if (member.InitializationValue != null)
                        {
                            initialisation.AddMemberElement(member.InitializationValue.Clone());
                        }
                        else
                        {
                            initialisation.AddMemberElement(null);
                        }
                    }
                }
                return initialisation;
            }
        }

        public FTLTypeStructured(string name, FTLTypeStructured surroundingType, FTLEntity.Scopes scope, int lineNumber, List<FTLInstance> members, Dictionary<FTLInstance, object> memberDictionary)
            : base(name, surroundingType, scope, lineNumber)
        {
            this.members = members;
            this.memberDictionary = memberDictionary;
            this.faultyVariables = new List<FTLVariable>();
        }

        /// <summary>
        /// Expects a name, a colon and one more word, then variable declarations each ended by a
        /// semicolon, up to END_STRUCT, which is consumed last. A failing declaration is added to
        /// context.Errors and the rest of its line skipped so parsing goes on, but a missing
        /// semicolon after a good declaration ends parsing. struc is set before the body, so it
        /// refers to the partly built type when an error is returned.
        /// </summary>
        public static ErrorEntry CreateFTLTypeStructured(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, bool unnamed, out FTLTypeStructured struc)
        {
            using (StringReader stringReader = new StringReader(definition))
            {
                struc = null;
                FTLLexer lexer = new FTLLexer(stringReader, lineNumber, column);
                string typeName = lexer.Token;
                ErrorEntry error;
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return error;
                }
                if ((error = lexer.Match(FTLLexer.Symbol.COLON)) != null)
                {
                    return error;
                }
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return error;
                }
                struc = new FTLTypeStructured(typeName, surroundingType, scope, lexer.LineNo, new List<FTLInstance>(), new Dictionary<FTLInstance, object>());
                while (!(lexer.Token.Equals("END_STRUCT")) && lexer.Lookahead != FTLLexer.Symbol.DONE)
                {
                    error = FTLParserContext.Variable(lexer, context, struc, scope, true);
                    if (error != null)
                    {
                        context.Errors.Add(error);
                        lexer.MatchTillEndOfLine();
                    }
                    else
                    {
                        if ((error = lexer.Match(FTLLexer.Symbol.SEMICOLON)) != null)
                        {
                            return error;
                        }
                    }
                }
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return error;
                }
            }
            return null;
        }

        /// <summary>
        /// The getter returns the type of the first member whose type has that name, or null; the
        /// setter replaces the type on every such member and throws ArgumentException if none had
        /// it.
        /// </summary>
        public override FTLType this[string typeName]
        {
            get
            {
                foreach (FTLInstance member in this.members)
                {
                    if (member.Type.Name == typeName)
                    {
                        return member.Type;
                    }
                }
                return null;
            }
            set
            {
                bool found = false;
                foreach (FTLInstance member in this.members)
                {
                    if (member.Type.Name == typeName)
                    {
                        found = true;
                        member.Type = value;
                    }
                }
                if (!found)
                {
                    throw new ArgumentException("The type " + typeName + "could not be found in block type " + this.Name + "!");
                }
            }
        }
                
        /// <summary>
        /// Null and members already in the dictionary are ignored without an error, so the list
        /// holds each instance once.
        /// </summary>
        public void AddMember(FTLInstance newMember)
        {
            if (newMember == null) return;
            if (!memberDictionary.ContainsKey(newMember))
            {
                members.Add(newMember);
                memberDictionary.Add(newMember, null);
            }
        }

        public void AddMembers(FTLInstance[] newMembers)
        {
            foreach (FTLInstance newMember in newMembers)
            {
                this.AddMember(newMember);
            }
        }

        /// <summary>
        /// Works on any member instance, found through the dictionary, and removes it from both
        /// collections; an instance not present throws ArgumentException.
        /// </summary>
        public void RemoveVariable(FTLInstance member)
        {
            if (member == null) return;
            if (memberDictionary.ContainsKey(member))
            {
                members.Remove(member);
                memberDictionary.Remove(member);
            }
            else
            {
                throw new ArgumentException("The member " + member.Name + " could not be found inside the block type " + this.Name + "!");
            }
        }

        /// <summary>
        /// Matches by name, removes only the first hit from both collections and returns before the
        /// foreach would go on over the changed list; throws when no member has the name.
        /// </summary>
        public void RemoveMember(string memberName)
        {
            foreach (FTLInstance member in this.members)
            {
                if (member.Name == memberName)
                {
                    this.members.Remove(member);
                    this.memberDictionary.Remove(member);
                    return;
                }
            }
            throw new ArgumentException("The member " + memberName + " could not be found inside the block type " + this.Name + "!");
        }

        public void ClearMembers()
        {
            this.members.Clear();
            this.memberDictionary.Clear();
        }

        public void AddFaultyVariable(FTLVariable faultyVariable)
        {
            if (faultyVariable == null) return;
            if (!faultyVariables.Contains(faultyVariable))
            {
                faultyVariables.Add(faultyVariable);
            }
            else
            {
                throw new ArgumentException("The faulty variable " + faultyVariable.Name + " already exists inside the block type " + this.Name + "!");
            }
        }

        public void RemoveFaultyVariable(FTLVariable faultyVariable)
        {
            if (faultyVariable == null) return;
            if (faultyVariables.Contains(faultyVariable))
            {
                faultyVariables.Remove(faultyVariable);
            }
            else
            {
                throw new ArgumentException("The member " + faultyVariable.Name + " could not be found inside the block type " + this.Name + "!");
            }
        }
                
        public bool ContainsMember(FTLInstance member)
        {
            return memberDictionary.ContainsKey(member);
        }
    }
}
