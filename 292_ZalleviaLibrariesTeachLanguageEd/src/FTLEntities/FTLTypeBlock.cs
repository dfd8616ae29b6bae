using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    /// <summary>
    /// A block adds nested types, routines, an optional parent block to inherit from, and an
    /// abstract flag on top of the struct member model.
    /// </summary>
    public class FTLTypeBlock : FTLTypeStructured
    {
        private List<FTLType> types;
        private List<FTLRoutine> routines;

        /// <summary>
        /// Stored as FTLType so it can hold an unresolved placeholder; Parent returns null while
        /// the parent is unresolved.
        /// </summary>
        private FTLType parent;
        private bool isAbstract;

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
                    FTLInitialisationComplex e = new FTLInitialisationComplex(this);
                    foreach (FTLInstance current in members)
                    {
                        if (current is FTLVariable && !current.ContainsAttribute("noinit"))
                        {
                            if (current.InitializationValue != null)
                            {
                                e.AddMemberElement(current.InitializationValue.Clone());
                            }
                            else
                            {
                                e.AddMemberElement(null);
                            }
                        }
                    }
                    return e;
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
        /// Filters members down to constants; variables are reached through Variables.
        /// </summary>
        public FTLConstant[] Constants
        {
            get
            {
                List<FTLConstant> constants = new List<FTLConstant>();
                foreach (FTLInstance current in members)
                {
                    if (current is FTLConstant)
                    {
                        constants.Add((FTLConstant)current);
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
                
        public FTLTypeBlock(string name, FTLTypeStructured surroundingType, FTLEntity.Scopes scope, int lineNumber, FTLType parent, List<FTLType> types, List<FTLInstance> members, Dictionary<FTLInstance, object> memberDictionary, List<FTLRoutine> routines)
            : base(name, surroundingType, scope, lineNumber, members, memberDictionary)
        {
            this.types = types;
            this.routines = routines;
            this.parent = parent;
            this.IsAbstract = false;
        }

        /// <summary>
        /// Parses "keyword name [ABSTRACT] [INHERIT parent] attributes", then the block contents up
        /// to END_BLOCK. Any error returns at once, and the out block may then be only partly
        /// built.
        /// </summary>
        public static ErrorEntry CreateFTLTypeBlock(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, out FTLTypeBlock block)
        {
            using (StringReader stringReader = new StringReader(definition))
            {
                block = null;

                bool isAbstract = false;

                FTLLexer fTLLexer = new FTLLexer(stringReader, lineNumber, column);
                // Skips the leading keyword so that the next token is the block name.
                fTLLexer.Match(FTLLexer.Symbol.ID);
                string token = fTLLexer.Token;
                ErrorEntry parcelle;

                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return parcelle;
                }

                if (fTLLexer.Token.Equals("ABSTRACT"))
                {
                    fTLLexer.Match(FTLLexer.Symbol.ID);
                    isAbstract = true;
                }

                if (fTLLexer.Token.Equals("INHERIT"))
                {
                    fTLLexer.Match(FTLLexer.Symbol.ID);
                    // Saves the parent name's column before matching it, so a later unknown-type
                    // report points at the name.
                    int column2 = fTLLexer.TokenBeginColumn;
                    FTLType parent = context.SymbolTree.LookupType(fTLLexer.Token);
                    if (parent == null)
                    {
                        // A parent that is not found yet is stored as a placeholder and registered
                        // for later resolution, so a block may inherit from a type declared
                        // further on.
                        parent = new FTLTypeUnknown(fTLLexer.Token, fTLLexer.LineNo);
                    }
                    else if (!(parent is FTLTypeBlock))
                    {
                        return fTLLexer.CreateErrorEntry(ErrorState.WrongType, "INHERIT from wrong type!");
                    }
                    block = new FTLTypeBlock(token, surroundingType, scope, fTLLexer.LineNo, parent, new List<FTLType>(), new List<FTLInstance>(), new Dictionary<FTLInstance, object>(), new List<FTLRoutine>());
                    block.IsAbstract = isAbstract;
                    if (parent is FTLTypeUnknown)
                    {
                        context.EnlistUnkownType(parent.Name, block, fTLLexer.LineNo, column2);
                    }
                    if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.ID)) != null)
                    {
                        return parcelle;
                    }
                }
                else
                {
                    block = new FTLTypeBlock(token, surroundingType, scope, fTLLexer.LineNo, null, new List<FTLType>(), new List<FTLInstance>(), new Dictionary<FTLInstance, object>(), new List<FTLRoutine>());
                    block.IsAbstract = isAbstract;
                }

                // An attribute error discards the block, unlike the errors that follow it.
                parcelle = CheckAttributes(fTLLexer, block);
                if (parcelle != null)
                {
                    block = null;
                    return parcelle;
                }

                // These flags are passed by ref to every BlockContents call, so declaration-order
                // state carries over from one content item to the next.
                bool constantsAllowed = false;
                bool variablesAllowed = false;
                bool blockLevelDeclarion = false;

                while (!(fTLLexer.Token.Equals("END_BLOCK")) || fTLLexer.Lookahead == FTLLexer.Symbol.DONE)
                {
                    parcelle = FTLParserContext.BlockContents(fTLLexer, context, block, FTLEntity.Scopes.Block, ref constantsAllowed, ref variablesAllowed, ref blockLevelDeclarion);
                    if (parcelle != null)
                    {
                        return parcelle;
                    }
                }
                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return parcelle;
                }

                // The prefix attribute is moved into Prefix and removed, so it is not kept as an
                // ordinary attribute.
                if (block.ContainsAttribute("prefix"))
                {
                    block.Prefix = (string)block.GetAttributeValue("prefix");
                    block.RemoveAttribute("prefix");
                }
            }
            return null;
        }

        /// <summary>
        /// Searches in this order: parent, nested types, member types, then each routine's own
        /// lookup.
        /// </summary>
        public override FTLType this[string typeName]
        {
            get
            {
                if (parent != null && parent.Name == typeName)
                {
                    return parent;
                }
                foreach (FTLType current in types)
                {
                    if (current.Name == typeName)
                    {
                        return current;
                    }
                }
                foreach (FTLInstance current in members)
                {
                    if (current.Type.Name == typeName)
                    {
                        return current.Type;
                    }
                }
                foreach (FTLRoutine current2 in routines)
                {
                    FTLType fTLType = current2[typeName];
                    if (fTLType != null && fTLType.Name == typeName)
                    {
                        return current2[typeName];
                    }
                }
                return null;
            }
            // Replaces every match in the parent, nested types, members and routines. If more than
            // one nested type has this name, only the last one is replaced.
            set
            {
                bool flag = false;
                if (parent != null && parent.Name == typeName)
                {
                    flag = true;
                    this.parent = value;
                }
                int num = -1;
                foreach (FTLType current in types)
                {
                    if (current.Name == typeName)
                    {
                        flag = true;
                        num = types.IndexOf(current);
                    }
                }
                if (flag && num != -1) types[num] = value;
                foreach (FTLInstance current2 in members)
                {
                    if (current2.Type.Name == typeName)
                    {
                        flag = true;
                        current2.Type = value;
                    }
                }
                foreach (FTLRoutine current3 in routines)
                {
                    FTLType fTLType = current3[typeName];
                    if (fTLType != null && fTLType.Name == typeName)
                    {
                        flag = true;
                        current3[typeName] = value;
                    }
                }
                if (!flag)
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
        /// Before the null and duplicate checks, the type is also added to each enclosing block in
        /// turn, so an outer block lists every nested type. If the type is already in an outer
        /// block, that call throws.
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
            FTLType[] array = newTypes;
            for (int i = 0; i < array.Length; i++)
            {
                FTLType newType = array[i];
                AddType(newType);
            }
        }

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
            foreach (FTLType current in this.types)
            {
                if (current.Name == typeName)
                {
                    this.types.Remove(current);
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
        /// Resolves a name through the parent chain first, then this block's types, then the
        /// enclosing blocks, so inherited types hide local ones.
        /// </summary>
        public FTLType LookupType(string typeName)
        {
            if (parent is FTLTypeBlock)
            {
                FTLTypeBlock fTLTypeBlock = (FTLTypeBlock)parent;
                FTLType fTLType = fTLTypeBlock.LookupType(typeName);
                if (fTLType != null)
                {
                    return fTLType;
                }
            }
            foreach (FTLType current in types)
            {
                if (current.Name.Equals(typeName))
                {
                    return current;
                }
            }
            if (surroundingType != null && surroundingType is FTLTypeBlock) return ((FTLTypeBlock)surroundingType).LookupType(typeName);
            return null;
        }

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
            FTLRoutine[] array = newRoutines;
            for (int i = 0; i < array.Length; i++)
            {
                FTLRoutine newRoutine = array[i];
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

        public void RemoveRoutine(string routineName)
        {
            foreach (FTLRoutine current in this.routines)
            {
                if (current.Name == routineName)
                {
                    this.routines.Remove(current);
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
