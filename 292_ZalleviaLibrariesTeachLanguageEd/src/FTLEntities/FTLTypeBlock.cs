/*
 * Models a block type of the teach language: a structured type that also holds nested types,
 * routines, an optional parent it inherits from and an abstract flag. CreateFTLTypeBlock reads a
 * block definition with FTLLexer, resolves the parent through the context's symbol tree, and hands
 * each body entry to FTLParserContext.BlockContents, which fills the new block. Type lookups try
 * the parent chain first, then the block's own nested types, then the surrounding block. A nested
 * type added to a block is also added to each enclosing FTLTypeBlock, outermost first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public class FTLTypeBlock : FTLTypeStructured
    {
        /// <summary>
        /// Both lists are the ones handed to the constructor; Types and Routines return copies made
        /// with ToArray, so changes have to go through the Add and Remove methods.
        /// </summary>
        private List<FTLType> types;
        private List<FTLRoutine> routines;

        private FTLType parent;
        private bool isAbstract;

        /// <summary>
        /// Returns null both when there is no parent and when the parent is still an unresolved
        /// FTLTypeUnknown.
        /// </summary>
        public FTLTypeBlock Parent
        {
            get
            {
                return parent as FTLTypeBlock;
            }
        }

        /// <summary>
        /// Members marked noinit are left out. A value is built only while initalisationValue is
        /// null; once that field is set this property returns the stored value.
        /// </summary>
        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                if (initalisationValue == null)
                {
                    FTLInitialisationComplex initialisation = new FTLInitialisationComplex(this);
                    foreach (FTLInstance member in members)
                    {
                        if (member is FTLVariable && !member.ContainsAttribute("noinit"))
                        {
                            if (member.InitializationValue != null)
                            {
                                initialisation.AddMemberElement(member.InitializationValue.Clone());
                            }
                            else
                            {
                                // A null element keeps one slot per included variable, so element
                                // positions follow the order of the member variables.
                                initialisation.AddMemberElement(null);
                            }
                        }
                    }
                    return initialisation;
                }
                return initalisationValue;
            }
        }

        public FTLType[] Types
        {
            get
            {
                return types.ToArray();
            }
        }

        /// <summary>
        /// Filters the members on every call and returns a new array in member order, which is
        /// empty when no member is a constant.
        /// </summary>
        public FTLConstant[] Constants
        {
            get
            {
                List<FTLConstant> constants = new List<FTLConstant>();
                foreach (FTLInstance member in members)
                {
                    if (member is FTLConstant)
                    {
                        constants.Add((FTLConstant)member);
                    }
                }
                return constants.ToArray();
            }
        }

        public FTLRoutine[] Routines
        {
            get
            {
                return routines.ToArray();
            }
        }
                        
        public bool IsAbstract
        {
            get
            {
                return isAbstract;
            }
            set
            {
                isAbstract = value;
            }
        }
                
        /// <summary>
        /// Stores the given collections without copying them; CreateFTLTypeBlock always passes
        /// fresh empty ones, and members and memberDictionary go to the base class.
        /// </summary>
        public FTLTypeBlock(string name, FTLTypeStructured surroundingType, FTLEntity.Scopes scope, int lineNumber, FTLType parent, List<FTLType> types, List<FTLInstance> members, Dictionary<FTLInstance, object> memberDictionary, List<FTLRoutine> routines)
            : base(name, surroundingType, scope, lineNumber, members, memberDictionary)
        {
            this.types = types;
            this.routines = routines;
            this.parent = parent;
            this.IsAbstract = false;
        }

        /// <summary>
        /// Returns null on success or the first ErrorEntry met. Once the header is read, block
        /// refers to the new type, so after a later body error it still holds the partly filled
        /// block; only a failed attribute check resets it to null. Example: the tokens
        /// leading-word, Motor, ABSTRACT, INHERIT, Device give an abstract block Motor whose parent
        /// is Device when the symbol tree knows that type.
        /// </summary>
        public static ErrorEntry CreateFTLTypeBlock(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, out FTLTypeBlock block)
        {
            using (StringReader stringReader = new StringReader(definition))
            {
                block = null;

                bool isAbstract = false;

                FTLLexer lexer = new FTLLexer(stringReader, lineNumber, column);
                // The first token is consumed without checking its kind or text; the token after
                // it becomes the type name.
                lexer.Match(FTLLexer.Symbol.ID);
                string typeName = lexer.Token;
                ErrorEntry error;

                // Consumes the type name, leaving the next word as the current token.
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return error;
                }

                if (lexer.Token.Equals("ABSTRACT"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    isAbstract = true;
                }

                // The parent name is looked up only in the symbol tree. An unknown name gets an
                // FTLTypeUnknown in its place, while a known type that is not a block ends parsing
                // with a WrongType error before any block exists.
                if (lexer.Token.Equals("INHERIT"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    int parentColumn = lexer.TokenBeginColumn;
                    FTLType parent = context.SymbolTree.LookupType(lexer.Token);
                    if (parent == null)
                    {
                        parent = new FTLTypeUnknown(lexer.Token, lexer.LineNo);
                    }
                    else if (!(parent is FTLTypeBlock))
                    {
                        return lexer.CreateErrorEntry(ErrorState.WrongType, "INHERIT from wrong type!");
                    }
                    block = new FTLTypeBlock(typeName, surroundingType, scope, lexer.LineNo, parent, new List<FTLType>(), new List<FTLInstance>(), new Dictionary<FTLInstance, object>(), new List<FTLRoutine>());
                    block.IsAbstract = isAbstract;
                    // The unresolved parent is recorded with the context together with the line
                    // and the column where its name began, taken before the name was consumed.
                    if (parent is FTLTypeUnknown)
                    {
                        context.EnlistUnkownType(parent.Name, block, lexer.LineNo, parentColumn);
                    }
                    if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                    {
                        return error;
                    }
                }
                else
                {
                    block = new FTLTypeBlock(typeName, surroundingType, scope, lexer.LineNo, null, new List<FTLType>(), new List<FTLInstance>(), new Dictionary<FTLInstance, object>(), new List<FTLRoutine>());
                    block.IsAbstract = isAbstract;
                }

                // On a failed attribute check the block is discarded, so the caller gets null
                // together with the error.
                error = CheckAttributes(lexer, block);
                if (error != null)
                {
                    block = null;
                    return error;
                }

                // These flags go by ref into every BlockContents call, so what one body entry
                // allows or forbids carries over to the following entries.
                bool constantsAllowed = false;
                bool variablesAllowed = false;
                bool blockLevelDeclarion = false;

                while (!(lexer.Token.Equals("END_BLOCK")) || lexer.Lookahead == FTLLexer.Symbol.DONE)
                {
                    error = FTLParserContext.BlockContents(lexer, context, block, FTLEntity.Scopes.Block, ref constantsAllowed, ref variablesAllowed, ref blockLevelDeclarion);
                    if (error != null)
                    {
                        return error;
                    }
                }
                // Consumes END_BLOCK itself.
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return error;
                }

                // A prefix attribute is moved into the Prefix property and then removed, so it no
                // longer appears among the block's attributes.
                if (block.ContainsAttribute("prefix"))
                {
                    block.Prefix = (string)block.GetAttributeValue("prefix");
                    block.RemoveAttribute("prefix");
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first match in a fixed order: the parent by name, the nested types, the
        /// types of members, then whatever each routine's own indexer finds; null when nothing has
        /// that name.
        /// </summary>
        public override FTLType this[string typeName]
        {
            get
            {
                if (parent != null && parent.Name == typeName)
                {
                    return parent;
                }
                foreach (FTLType nestedType in types)
                {
                    if (nestedType.Name == typeName)
                    {
                        return nestedType;
                    }
                }
                foreach (FTLInstance member in members)
                {
                    if (member.Type.Name == typeName)
                    {
                        return member.Type;
                    }
                }
                foreach (FTLRoutine routine in routines)
                {
                    FTLType routineType = routine[typeName];
                    if (routineType != null && routineType.Name == typeName)
                    {
                        return routine[typeName];
                    }
                }
                return null;
            }
            // Replaces every occurrence, not just the first: the parent, a nested type, the type
            // of each matching member and each routine that reports the type. Throws
            // ArgumentException when nothing matched.
            set
            {
                bool found = false;
                if (parent != null && parent.Name == typeName)
                {
                    found = true;
                    this.parent = value;
                }
                int typeIndex = -1;
                foreach (FTLType nestedType in types)
                {
                    if (nestedType.Name == typeName)
                    {
                        found = true;
                        typeIndex = types.IndexOf(nestedType);
                    }
                }
                // When several nested types share the name, typeIndex ends at the last of them, so
                // only that entry is replaced.
                if (found && typeIndex != -1) types[typeIndex] = value;
                foreach (FTLInstance member in members)
                {
                    if (member.Type.Name == typeName)
                    {
                        found = true;
                        member.Type = value;
                    }
                }
                foreach (FTLRoutine routine in routines)
                {
                    FTLType routineType = routine[typeName];
                    if (routineType != null && routineType.Name == typeName)
                    {
                        found = true;
                        routine[typeName] = value;
                    }
                }
                if (!found)
                {
                    throw new ArgumentException(string.Concat(new string[]
					{
						"The type ", 
						typeName, 
						"could not be found in block type ", 
						this.Name, 
						"!"
					}
                    ));
                }
            }
        }
        
        /// <summary>
        /// The type goes to the surrounding block first, which forwards it outward in turn, so the
        /// outermost block adds it before inner ones. A duplicate found at some level throws after
        /// the blocks outside it have added the type and before this block's list changes. A null
        /// is forwarded up and ignored at each level.
        /// </summary>
        public void AddType(FTLType newType)
        {
            if (surroundingType != null && surroundingType is FTLTypeBlock)
            {
                ((FTLTypeBlock)surroundingType).AddType(newType);
            }
            if (newType == null) return;

            if (!types.Contains(newType))
            {
                types.Add(newType);
            }
            else
            {
                throw new ArgumentException("The type " + newType.Name + " already exists inside the block type " + Name + "!");
            }
        }

        public void AddTypes(FTLType[] newTypes)
        {
            for (int i = 0; i < newTypes.Length; i++)
            {
                FTLType newType = newTypes[i];
                AddType(newType);
            }
        }

        /// <summary>
        /// Touches only this block's list, unlike AddType; null is ignored and a type not in the
        /// list throws ArgumentException.
        /// </summary>
        public void RemoveType(FTLType type)
        {
            if (type == null) return;
            if (types.Contains(type))
            {
                types.Remove(type);
            }
            else
            {
                throw new ArgumentException("The type " + type.Name + " ´could not be found inside the block type " + this.Name + "!");
            }
        }

        public void RemoveType(string typeName)
        {
            foreach (FTLType nestedType in this.types)
            {
                if (nestedType.Name == typeName)
                {
                    // Returning right after Remove ends the foreach before the changed list is
                    // enumerated again; only the first type with the name is removed.
                    this.types.Remove(nestedType);
                    return;
                }
            }
            throw new ArgumentException("The type " + typeName + " ´could not be found inside the block type " + Name + "!");
        }

        public void ClearTypes()
        {
            types.Clear();
        }

        /// <summary>
        /// Example: if the parent block and this block both nest a type named T, the parent's T is
        /// returned, because the parent chain is searched before the own nested types, and the
        /// surrounding block only after both. Returns null when no level has the name.
        /// </summary>
        public FTLType LookupType(string typeName)
        {
            if (parent is FTLTypeBlock)
            {
                FTLTypeBlock parentBlock = (FTLTypeBlock)parent;
                FTLType inheritedType = parentBlock.LookupType(typeName);
                if (inheritedType != null)
                {
                    return inheritedType;
                }
            }
            foreach (FTLType nestedType in types)
            {
                if (nestedType.Name.Equals(typeName))
                {
                    return nestedType;
                }
            }
            if (surroundingType != null && surroundingType is FTLTypeBlock) return ((FTLTypeBlock)surroundingType).LookupType(typeName);
            return null;
        }

        /// <summary>
        /// Null is ignored and adding the same routine twice throws ArgumentException; unlike
        /// types, routines are not passed to the surrounding block.
        /// </summary>
        public void AddRoutine(FTLRoutine newRoutine)
        {
            if (newRoutine == null) return;
            if (!routines.Contains(newRoutine))
            {
                routines.Add(newRoutine);
            }
            else
            {
                throw new ArgumentException("The routine " + newRoutine.Name + " already exists inside the block type " + Name + "!");
            }
        }

        public void AddRoutines(FTLRoutine[] newRoutines)
        {
            for (int i = 0; i < newRoutines.Length; i++)
            {
                FTLRoutine newRoutine = newRoutines[i];
                AddRoutine(newRoutine);
            }
        }

        public void RemoveRoutine(FTLRoutine routine)
        {
            if (routine == null) return;
            if (routines.Contains(routine))
            {
                routines.Remove(routine);
            }
            else
            {
                throw new ArgumentException("The routine " + routine.Name + " ´could not be found inside the block type " + this.Name + "!");
            }
        }

        /// <summary>
        /// Removes only the first routine with the given name and returns at once, so the foreach
        /// does not go on over the changed list; throws when no routine matches.
        /// </summary>
        public void RemoveRoutine(string routineName)
        {
            foreach (FTLRoutine routine in this.routines)
            {
                if (routine.Name == routineName)
                {
                    this.routines.Remove(routine);
                    return;
                }
            }
            throw new ArgumentException("The routine " + routineName + " ´could not be found inside the block type " + Name + "!");
        }

        public void ClearRoutines()
        {
            routines.Clear();
        }
    }
}
