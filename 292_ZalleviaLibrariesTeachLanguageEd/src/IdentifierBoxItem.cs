/*
 * Holds one identifier entry: its name, qualified path, FTLType, scope and two flags, all fixed at
 * construction except a text suffix. ToString shows the name followed by that suffix. CompareTo
 * orders items by scope, first System, then Global, then Project, then Local, and by name within a
 * scope, so sorting groups them. Equals matches path, name, scope, type and suffix. The hash uses
 * only path, name and suffix, so equal items still hash alike.
 */
using System;
using System.ComponentModel;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    public class IdentifierBoxItem : IComparable
    {
        private string qualifiedPath;
        private string name;
        private FTLEntity.Scopes scope;

        private FTLType type;

        private string comboBoxFixExtension;
        private bool isReference;
        private bool isMappedIdentifier;

        public IdentifierBoxItem(string qualifiedPath, string name, FTLType type, FTLEntity.Scopes scope, bool isReference, bool isMappedIdentifier)
        {
            this.qualifiedPath = qualifiedPath;
            this.name = name;
            this.type = type;
            this.scope = scope;

            // Starts empty rather than null, so ToString, GetHashCode and Equals can use it
            // without a null check.
            this.ComboBoxFixExtension = string.Empty;
            this.isReference = isReference;
            this.isMappedIdentifier = isMappedIdentifier;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }
        public string QualifiedPath
        {
            get
            {
                return qualifiedPath;
            }
        }
        public FTLType Type {
            get {
                return type;
            }
        }
        public FTLEntity.Scopes Scope
        {
            get
            {
                return scope;
            }
        }

        /// <summary>
        /// The only mutable member, and it feeds ToString, Equals and GetHashCode, so set it before
        /// the item goes into a hashed collection.
        /// </summary>
        public string ComboBoxFixExtension
        {
            get
            {
                return comboBoxFixExtension;
            }
            set
            {
                this.comboBoxFixExtension = value;
            }
        }

        public bool IsReference
        {
            get
            {
                return this.isReference;
            }
        }

        public bool IsMappedIdentifier {
            get {
                return isMappedIdentifier;
            }
        }

        /// <summary>
        /// A negative result puts this item first. For example, if this is System and obj is
        /// Global, the Global case returns -1; if this is Local and obj is Project, it returns 1.
        /// Within one scope, names are compared with string.CompareTo, which is culture-sensitive.
        /// An obj that is not an IdentifierBoxItem, null included, returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            IdentifierBoxItem item = obj as IdentifierBoxItem;
            if (item != null)
            {
                switch(item.Scope){
                    case FTLEntity.Scopes.System:
                        if(this.scope== FTLEntity.Scopes.System) return this.name.CompareTo(((IdentifierBoxItem)obj).Name);
                        else return 1;
                    case FTLEntity.Scopes.Global:
                        if(this.scope== FTLEntity.Scopes.Global) return this.name.CompareTo(((IdentifierBoxItem)obj).Name);
                        else if(this.scope== FTLEntity.Scopes.System) return -1;
                        else return 1;
                    case FTLEntity.Scopes.Project:
                        if(this.scope== FTLEntity.Scopes.Project) return this.name.CompareTo(((IdentifierBoxItem)obj).Name);
                        else if(this.scope== FTLEntity.Scopes.System) return -1;
                        else if(this.scope== FTLEntity.Scopes.Global) return -1;
                        else return 1;
                    case FTLEntity.Scopes.Local:
                        if(this.scope== FTLEntity.Scopes.Local) return this.name.CompareTo(((IdentifierBoxItem)obj).Name);
                        else return -1;
                    // When obj's scope is none of the four listed, only names are compared,
                    // whatever this item's scope is.
                    default: return this.name.CompareTo(((IdentifierBoxItem)obj).Name);
                }
            }
            return 1;
        }

        public override string ToString()
        {
            return this.Name + this.ComboBoxFixExtension;
        }

        public override int GetHashCode()
        {
            return (this.qualifiedPath + this.name + this.comboBoxFixExtension).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            IdentifierBoxItem box = obj as IdentifierBoxItem;
            // Type is compared with the == operator; the other fields use Equals.
            if (box == null) return false;
            else return box.QualifiedPath.Equals(this.qualifiedPath) && box.Name.Equals(this.name) && box.Scope == this.scope && box.Type == this.type && box.ComboBoxFixExtension.Equals(this.comboBoxFixExtension);
        }
    }
}
