/*
 * Defines the array and entry classes nested in RuntimeT that hold program index tables and
 * reserved identifiers, plus the interfaces for RuntimeT's other runtime groups. Each table row is
 * an EntryT holding a project name, a program name and a comment. The name-based constructor
 * creates these three members under fixed names, and the copy constructors let the base copy them,
 * then rebind the private fields by looking those names up again. DoInit attaches a validator to
 * the program name. The array classes read rows through explicit interface members that cast
 * entries from Members, and GetVar returns the instance itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.Common.Diagnostics;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT
    {
        public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
        {
            public partial class ProgramIndexProfibusT : GenBaseArrayVar, IProgramIndexProfibusT
            {
                /// <summary>
                /// The base array class does all of the copying here; this class keeps no fields of
                /// its own, so nothing needs rebinding afterwards.
                /// </summary>
                public ProgramIndexProfibusT(ProgramIndexProfibusT source) : base(source) { }
                /// <summary>
                /// beginInit and excludeExpressions are passed to the base copy unchanged.
                /// </summary>
                protected ProgramIndexProfibusT(ProgramIndexProfibusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
                /// <summary>
                /// Rows are cast from Members to this class's own IEntryT. A member of any other
                /// type, including ProgramIndexDefaultT.EntryT, throws InvalidCastException.
                /// </summary>
                IEntryT IProgramIndexProfibusT.this[int i] { get { return (IEntryT)Members[i]; } }
                int IProgramIndexProfibusT.GetCount() { return Count; }
                /// <summary>
                /// Returns this same instance, not a copy, so changes made through the result
                /// affect the table.
                /// </summary>
                ProgramIndexProfibusT IProgramIndexProfibusT.GetVar() { return this; }

                public class EntryT : GenBaseComplexVar, IEntryT
                {
                    /// <summary>
                    /// The three members are added under the names ProjectName, ProgramName and
                    /// Comment, which SetFields looks up later. Fixed is set last, after all three
                    /// are in place.
                    /// </summary>
                    public EntryT(string name, VariantFactory varFactory) : base(name)
                    {
                        // Save-by-default is set on the entry itself and separately on Comment;
                        // the two name members get no such setting here.
                        DefaultSaveData = true;
                        Add(projectName = new TypeProjectNamesT("ProjectName", varFactory));
                        Add(programName = new TypeProgramNamesT("ProgramName", varFactory));
                        Add(comment = new StringVar("Comment"));
                        comment.DefaultSaveData = true;
                        Fixed = true;
                    }

                    /// <summary>
                    /// The base constructor copies the members but cannot know this class's private
                    /// fields, so without SetFields they would stay null in the copy.
                    /// </summary>
                    public EntryT(EntryT source) : base(source) { SetFields(); }
                    protected EntryT(EntryT source, bool beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) { SetFields(); }

                    /// <summary>
                    /// The base setup runs first, then the program name gets a Validator. It is
                    /// built from the expression {this} &gt; -1, the message key
                    /// ProgramTableInvalidProgram and the expression {ProjectName} != -1. For a
                    /// program value of 3 the first expression holds; for -1 it does not.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        programName.AddValidator(new Validator("{this} > -1", "ProgramTableInvalidProgram", "{ProjectName} != -1", true, calcFactory));
                    }

                    /// <summary>
                    /// Each lookup must use the same name as the name-based constructor. If one
                    /// side is renamed without the other, the cast gets a wrong or missing member.
                    /// </summary>
                    private void SetFields()
                    {
                        projectName = (TypeProjectNamesT)Members["ProjectName"];
                        programName = (TypeProgramNamesT)Members["ProgramName"];
                        comment = (StringVar)Members["Comment"];
                    }

                    TypeProjectNamesT IEntryT.ProjectName { get { return projectName; } }
                    TypeProgramNamesT IEntryT.ProgramName { get { return programName; } }
                    StringVar IEntryT.Comment { get { return comment; } }

                    EntryT IEntryT.GetVar() { return this; }

                    private TypeProjectNamesT projectName;
                    private TypeProgramNamesT programName;
                    private StringVar comment;
                }
                public interface IEntryT
                {
                    TypeProjectNamesT ProjectName { get; }
                    TypeProgramNamesT ProgramName { get; }
                    StringVar Comment { get; }
                    EntryT GetVar();
                }
            }

            /// <summary>
            /// Row layout and validation match ProgramIndexProfibusT, but this table is filled with
            /// a fixed set of rows when it is built by name.
            /// </summary>
            public class ProgramIndexDefaultT : GenBaseArrayVar, IProgramIndexDefaultT
            {
                /// <summary>
                /// The base receives a template EntryT named Entry, and BeginInit is called on that
                /// template. Fifteen rows, Entry0 to Entry14, are then added, so GetCount returns
                /// 15 straight after construction.
                /// </summary>
                public ProgramIndexDefaultT(String name, VariantFactory varFactory)
                    : base(name, new EntryT("Entry", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                    Add(new EntryT("Entry0", varFactory));
                    Add(new EntryT("Entry1", varFactory));
                    Add(new EntryT("Entry2", varFactory));
                    Add(new EntryT("Entry3", varFactory));
                    Add(new EntryT("Entry4", varFactory));
                    Add(new EntryT("Entry5", varFactory));
                    Add(new EntryT("Entry6", varFactory));
                    Add(new EntryT("Entry7", varFactory));
                    Add(new EntryT("Entry8", varFactory));
                    Add(new EntryT("Entry9", varFactory));
                    Add(new EntryT("Entry10", varFactory));
                    Add(new EntryT("Entry11", varFactory));
                    Add(new EntryT("Entry12", varFactory));
                    Add(new EntryT("Entry13", varFactory));
                    Add(new EntryT("Entry14", varFactory));
                }
                public ProgramIndexDefaultT(ProgramIndexDefaultT source) : base(source) { }
                protected ProgramIndexDefaultT(ProgramIndexDefaultT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
                IEntryT IProgramIndexDefaultT.this[int i] { get { return (IEntryT)Members[i]; } }
                int IProgramIndexDefaultT.GetCount() { return Count; }
                ProgramIndexDefaultT IProgramIndexDefaultT.GetVar() { return this; }

                /// <summary>
                /// This is a separate type from ProgramIndexProfibusT.EntryT even though it has the
                /// same members. Each table's indexer casts to its own IEntryT, so rows cannot be
                /// moved between the two tables.
                /// </summary>
                public class EntryT : GenBaseComplexVar, IEntryT
                {
                    public EntryT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(projectName = new TypeProjectNamesT("ProjectName", varFactory));
                        Add(programName = new TypeProgramNamesT("ProgramName", varFactory));
                        Add(comment = new StringVar("Comment"));
                        comment.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public EntryT(EntryT source) : base(source) { SetFields(); }
                    /// <summary>
                    /// Like the public copy constructor, this rebinds the fields after the base
                    /// copy, here with the init and expression options passed on.
                    /// </summary>
                    protected EntryT(EntryT source, bool beginInit, Boolean excludeExpressions) : base(source, beginInit, excludeExpressions) { SetFields(); }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // This is the same validator as in the Profibus table: the expression
                        // {this} > -1 with message key ProgramTableInvalidProgram, tied to
                        // {ProjectName} != -1.
                        programName.AddValidator(new Validator("{this} > -1", "ProgramTableInvalidProgram", "{ProjectName} != -1", true, calcFactory));
                    }

                    /// <summary>
                    /// The names must match those used in the name-based constructor above, or the
                    /// casts get the wrong members.
                    /// </summary>
                    private void SetFields()
                    {
                        projectName = (TypeProjectNamesT)Members["ProjectName"];
                        programName = (TypeProgramNamesT)Members["ProgramName"];
                        comment = (StringVar)Members["Comment"];
                    }

                    TypeProjectNamesT IEntryT.ProjectName { get { return projectName; } }
                    TypeProgramNamesT IEntryT.ProgramName { get { return programName; } }
                    StringVar IEntryT.Comment { get { return comment; } }

                    EntryT IEntryT.GetVar() { return this; }

                    private TypeProjectNamesT projectName;
                    private TypeProgramNamesT programName;
                    private StringVar comment;
                }
                public interface IEntryT
                {
                    TypeProjectNamesT ProjectName { get; }
                    TypeProgramNamesT ProgramName { get; }
                    StringVar Comment { get; }
                    EntryT GetVar();
                }
            }

            /// <summary>
            /// Unlike ProgramIndexDefaultT, this array adds no entries at construction. GetCount is
            /// 0 until identifiers are added, and only the template exists at first.
            /// </summary>
            public class ReservedIdentifiersT : GenBaseArrayVar, IReservedIdentifiersT
            {
                public ReservedIdentifiersT(String name, VariantFactory varFactory)
                    : base(name, new IdentifierT("Identifier", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                }
                public ReservedIdentifiersT(ReservedIdentifiersT source) : base(source) { }
                protected ReservedIdentifiersT(ReservedIdentifiersT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
                /// <summary>
                /// The indexer returns the concrete IdentifierT, not an interface, so a member of
                /// any other type throws InvalidCastException.
                /// </summary>
                IdentifierT IReservedIdentifiersT.this[int i] { get { return (IdentifierT)Members[i]; } }
                int IReservedIdentifiersT.GetCount() { return Count; }
                ReservedIdentifiersT IReservedIdentifiersT.GetVar() { return this; }

                public class IdentifierT : StringVar
                {
                    /// <summary>
                    /// Each identifier is a StringVar marked to save by default.
                    /// </summary>
                    public IdentifierT(string name, VariantFactory varFactory) : base(name) { DefaultSaveData = true; }
                    public IdentifierT(IdentifierT source) : base(source) { }
                    protected IdentifierT(IdentifierT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
                }
            }

            public interface ICommunicationContentT
            {
                BoolVar Configuration { get; }
                BoolVar Projects { get; }
                BoolVar KeepProjects { get; }
                BoolVar Codesys { get; }
                CommunicationContentT GetVar();
            }

            /// <summary>
            /// ControllerVariant is given as the concrete TypeControllerVariantT, while
            /// FirmwareVersion is given through its interface.
            /// </summary>
            public interface IDeviceDataT
            {
                StringVar HardwareVersion { get; }
                TypeControllerVariantT ControllerVariant { get; }
                ITypeFirmwareVersionT FirmwareVersion { get; }
                StringVar SerialNumber { get; }
                StringVar MinimumVersion { get; }
                StringVar RecommendedVersion { get; }
                DeviceDataT GetVar();
            }

            public interface IFtlSystemsT
            {
                FtlSystemsT.ReferenceSystemsSelectableT ReferenceSystemsSelectable { get; }
                FtlSystemsT.ToolSystemsSelectableT ToolSystemsSelectable { get; }
                FtlSystemsT GetVar();
            }

            public interface IGuiT
            {
                BoolVar EnableCompileButton { get; }
                TypeOptionCardTypeT OptionCardSelection { get; }
                BoolVar AskUser { get; }
                BoolVar UserAsksForReset { get; }
                GuiT.IInterfaceSettingsT InterfaceSettings { get; }
                IntVar WristAxisOffset { get; }
                IntVar AuxiliaryAxisOffset { get; }
                GuiT.ICodesysT Codesys { get; }
                GuiT GetVar();
            }

            /// <summary>
            /// This follows the same array pattern as the tables above: an indexer for IEntryT
            /// rows, GetCount as the loop bound, and IEnumerable for foreach.
            /// </summary>
            public interface IProgramActiveListT : IEnumerable
            {
                ProgramActiveListT.IEntryT this[int index] { get; }
                int GetCount();
                ProgramActiveListT GetVar();
            }

            public interface IProgramIndexDefaultT : IEnumerable
            {
                ProgramIndexDefaultT.IEntryT this[int index] { get; }
                int GetCount();
                ProgramIndexDefaultT GetVar();
            }

            public interface IProgramIndexProfibusT : IEnumerable
            {
                ProgramIndexProfibusT.IEntryT this[int index] { get; }
                int GetCount();
                ProgramIndexProfibusT GetVar();
            }

            /// <summary>
            /// Unlike the other array interfaces here, its indexer gives the concrete IdentifierT
            /// rather than an entry interface.
            /// </summary>
            public interface IReservedIdentifiersT : IEnumerable
            {
                ReservedIdentifiersT.IdentifierT this[int index] { get; }
                int GetCount();
                ReservedIdentifiersT GetVar();
            }
        }
    }
}
