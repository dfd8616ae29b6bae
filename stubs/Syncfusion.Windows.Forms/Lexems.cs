// Stand-in for Syncfusion Windows Forms (edit control): the language configuration (lexems and formats read from a
// configuration XML), and the parser that splits text into lexems by that configuration.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;

namespace Syncfusion.Windows.Forms.Edit.Enums
{
    /// <summary>Kind of a lexem.</summary>
    public enum FormatType { Normal, Whitespace, KeyWord, String, Number, Operator, Comment, Custom, ID, Text }

    public enum TextParsingMode { Normal }

    public enum UnderlineWeight { Thin, Bold }

    public enum UnderlineStyle { Solid, Wave, Dot }
}

namespace Syncfusion.Windows.Forms.Edit.Interfaces
{
    /// <summary>How text of one kind looks.</summary>
    public interface ISnippetFormat
    {
        string Name { get; }
        Font Font { get; set; }
        Color FontColor { get; set; }
    }

    public interface IBackgroundFormat
    {
        Color BackColor { get; set; }
    }

    /// <summary>The named formats of a language.</summary>
    public interface IFormatManager
    {
        /// <summary>The format of that name, or the format named "Default".</summary>
        ISnippetFormat this[string name] { get; }
        ISnippetFormat Add(string name);
    }

    /// <summary>One entry of a language: a text that begins (and may end) a lexem, with the lexems that may follow it.</summary>
    public interface IConfigLexem
    {
        int ID { get; }
        string BeginBlock { get; set; }
        string EndBlock { get; set; }
        FormatType Type { get; set; }
        string FormatName { get; set; }
        ISnippetFormat Format { get; }
        bool IsComplex { get; set; }
        int Priority { get; set; }
        bool DropContextChoiceList { get; set; }
        bool DropContextPrompt { get; set; }
        IConfigLexem ParentConfig { get; set; }
        Syncfusion.Windows.Forms.Edit.Implementation.Config.ConfigLexemCollection SubLexems { get; }
    }

    /// <summary>A language: its configured lexems, the lexems added in code (SubLexems) and its formats.</summary>
    public interface IConfigLanguage : IConfigLexem
    {
        string Name { get; }
        ArrayList Lexems { get; }
        ArrayList Extensions { get; }
        string StartComment { get; set; }
        /// <summary>Drops what was parsed with the old lexems, so the text is parsed again.</summary>
        void ResetCaches();
    }

    /// <summary>A piece of text as the parser found it.</summary>
    public interface ILexem
    {
        string Text { get; }
        /// <summary>One-based column of the first character.</summary>
        int Column { get; }
        int Length { get; }
        IConfigLexem Config { get; }
    }

    public interface IRenderedLexem : ILexem
    {
    }

    /// <summary>One parsed line.</summary>
    public interface ILexemLine
    {
        /// <summary>One-based line number.</summary>
        int LineIndex { get; }
        int LineLength { get; }
        ArrayList LineLexems { get; }
        ILexem FindLexemByColumn(int column);
        Syncfusion.Windows.Forms.Edit.Implementation.ConfigStack GetStackByColumn(int column);
    }

    public interface INamedImage
    {
        string Name { get; }
        Image Image { get; }
        int Index { get; }
    }

    public interface IBookmark
    {
        int Line { get; }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Implementation.Config
{
    /// <summary>A format (font and colours) of a language.</summary>
    public class SnippetFormat : ISnippetFormat, IBackgroundFormat
    {
        public SnippetFormat(string name)
        {
            Name = name;
            FontColor = Color.Black;
            BackColor = Color.White;
        }

        public string Name { get; private set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public Color BackColor { get; set; }
        public UnderlineStyle UnderlineStyle { get; set; }
        public UnderlineWeight UnderlineWeight { get; set; }
        public Color UnderlineColor { get; set; }
    }

    /// <summary>The lexems that may follow a lexem.</summary>
    public class ConfigLexemCollection : ArrayList
    {
        public new System.Collections.Generic.IEnumerator<IConfigLexem> GetEnumerator()
        {
            foreach (object lexem in (ArrayList)this)
                yield return (IConfigLexem)lexem;
        }
    }

    /// <summary>One entry of a language (see IConfigLexem).</summary>
    public class ConfigLexem : IConfigLexem
    {
        private static int sNextId;
        private readonly ConfigLexemCollection subLexems = new ConfigLexemCollection();
        private string formatName;

        public ConfigLexem()
        {
            ID = System.Threading.Interlocked.Increment(ref sNextId);
            BeginBlock = string.Empty;
            EndBlock = string.Empty;
        }

        public ConfigLexem(string beginBlock, string endBlock, FormatType type, bool isComplex) : this()
        {
            BeginBlock = beginBlock ?? string.Empty;
            EndBlock = endBlock ?? string.Empty;
            Type = type;
            IsComplex = isComplex;
        }

        public int ID { get; private set; }
        public string BeginBlock { get; set; }
        public string EndBlock { get; set; }
        /// <summary>BeginBlock is a regular expression (numbers and the like).</summary>
        public bool IsBeginRegex { get; set; }
        public FormatType Type { get; set; }
        public bool IsComplex { get; set; }
        public int Priority { get; set; }
        public bool DropContextChoiceList { get; set; }
        public bool DropContextPrompt { get; set; }
        public IConfigLexem ParentConfig { get; set; }
        public ConfigLexemCollection SubLexems { get { return subLexems; } }

        /// <summary>Name of the format; without one, the name of the lexem's kind.</summary>
        public string FormatName
        {
            get { return formatName ?? Type.ToString(); }
            set { formatName = value; }
        }

        /// <summary>The format of that name in the language the lexem belongs to.</summary>
        public ISnippetFormat Format
        {
            get
            {
                IConfigLexem config = this;
                while (config != null && !(config is IFormatManager))
                    config = config.ParentConfig;
                IFormatManager formats = config as IFormatManager;
                return formats != null ? formats[FormatName] : new SnippetFormat(FormatName);
            }
        }

        public override string ToString()
        {
            return BeginBlock;
        }
    }

    /// <summary>A language read from the configuration XML.</summary>
    public class ConfigLanguage : ConfigLexem, IConfigLanguage, IFormatManager
    {
        private readonly ArrayList lexems = new ArrayList();
        private readonly ArrayList extensions = new ArrayList();
        private readonly Hashtable formats = new Hashtable();
        private readonly SnippetFormat defaultFormat = new SnippetFormat("Default");

        public ConfigLanguage(string name)
        {
            Name = name;
            FormatName = "Text";
        }

        public string Name { get; private set; }
        public ArrayList Lexems { get { return lexems; } }
        public ArrayList Extensions { get { return extensions; } }
        public string StartComment { get; set; }
        public bool CaseInsensitive { get; set; }

        /// <summary>Raised by ResetCaches.</summary>
        public event EventHandler CachesReset;

        public void ResetCaches()
        {
            if (CachesReset != null)
                CachesReset(this, EventArgs.Empty);
        }

        public ISnippetFormat this[string name]
        {
            get
            {
                ISnippetFormat format = name == null ? null : (ISnippetFormat)formats[name];
                return format ?? defaultFormat;
            }
        }

        public ISnippetFormat Add(string name)
        {
            SnippetFormat format = new SnippetFormat(name);
            formats[name] = format;
            return format;
        }

        /// <summary>Reads the languages of a configuration XML (ArrayOfConfigLanguage/ConfigLanguage with formats and lexems).</summary>
        public static ArrayList Read(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            XmlNamespaceManager manager = new XmlNamespaceManager(document.NameTable);
            manager.AddNamespace("x", Configurator.Namespace);
            ArrayList languages = new ArrayList();
            foreach (XmlElement languageNode in document.SelectNodes("/x:ArrayOfConfigLanguage/x:ConfigLanguage", manager))
            {
                ConfigLanguage language = new ConfigLanguage(languageNode.GetAttribute("name"));
                language.CaseInsensitive = languageNode.GetAttribute("CaseInsensitive") == "true";
                foreach (XmlElement formatNode in languageNode.SelectNodes("x:formats/x:format", manager))
                {
                    ISnippetFormat format = language.Add(formatNode.GetAttribute("name"));
                    if (formatNode.HasAttribute("FontColor"))
                        format.FontColor = ColorTranslator.FromHtml(formatNode.GetAttribute("FontColor"));
                    if (formatNode.HasAttribute("Font"))
                        format.Font = new Font(formatNode.GetAttribute("Font"), 10);
                }
                foreach (XmlElement lexemNode in languageNode.SelectNodes("x:lexems/x:lexem", manager))
                {
                    language.Lexems.Add(ReadLexem(lexemNode, language, manager));
                }
                languages.Add(language);
            }
            return languages;
        }

        private static ConfigLexem ReadLexem(XmlElement node, IConfigLexem parent, XmlNamespaceManager manager)
        {
            ConfigLexem lexem = new ConfigLexem();
            lexem.BeginBlock = Unescape(node.GetAttribute("BeginBlock"));
            lexem.EndBlock = Unescape(node.GetAttribute("EndBlock"));
            lexem.IsBeginRegex = node.GetAttribute("IsBeginRegex") == "true";
            lexem.IsComplex = node.GetAttribute("IsComplex") == "true";
            if (node.HasAttribute("Type"))
                lexem.Type = (FormatType)Enum.Parse(typeof(FormatType), node.GetAttribute("Type"));
            if (node.HasAttribute("FormatName"))
                lexem.FormatName = node.GetAttribute("FormatName");
            lexem.DropContextChoiceList = node.GetAttribute("DropContextChoiceList") == "true";
            lexem.DropContextPrompt = node.GetAttribute("DropContextPrompt") == "true";
            lexem.ParentConfig = parent;
            foreach (XmlElement sub in node.SelectNodes("x:SubLexems/x:lexem", manager))
                lexem.SubLexems.Add(ReadLexem(sub, lexem, manager));
            return lexem;
        }

        private static string Unescape(string text)
        {
            return text.Replace("\\n", "\n").Replace("\\t", "\t");
        }
    }

    /// <summary>Reads configuration XML files into languages.</summary>
    public class Configurator
    {
        public const string Namespace = "http://www.syncfusion.com/SyncfusionEdit";
        private readonly ArrayList languages = new ArrayList();

        public void Open(Stream stream)
        {
            languages.AddRange(ConfigLanguage.Read(stream));
        }

        public ConfigLanguage this[string name]
        {
            get
            {
                foreach (ConfigLanguage language in languages)
                {
                    if (language.Name == name)
                        return language;
                }
                return null;
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Implementation
{
    /// <summary>An entered complex lexem on the parser's stack.</summary>
    public interface IStackData
    {
        ILexem Lexem { get; }
        Syncfusion.Windows.Forms.Edit.Utils.CoordinatePoint Location { get; }
    }

    /// <summary>The complex lexems (blocks) enclosing a position, innermost on top.</summary>
    public class ConfigStack : Stack
    {
        public new IStackData Pop()
        {
            return (IStackData)base.Pop();
        }

        public new IStackData Peek()
        {
            return (IStackData)base.Peek();
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Utils
{
    /// <summary>A one-based text position.</summary>
    public class CoordinatePoint
    {
        public CoordinatePoint(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; private set; }
        public int Column { get; private set; }

        public System.Drawing.Point ToPoint()
        {
            return new System.Drawing.Point(Column, Line);
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Implementation.Parser
{
    using Syncfusion.Windows.Forms.Edit.Implementation;
    using Syncfusion.Windows.Forms.Edit.Utils;

    /// <summary>A lexem found in a line.</summary>
    public class RenderedLexem : IRenderedLexem
    {
        internal RenderedLexem(string text, int column, IConfigLexem config)
        {
            Text = text;
            Column = column;
            Config = config;
        }

        public string Text { get; private set; }
        public int Column { get; private set; }
        public int Length { get { return Text.Length; } }
        public IConfigLexem Config { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>One line split into lexems, with the block stack at each lexem.</summary>
    public class UncachedLexemLine : ILexemLine
    {
        private readonly ArrayList lexems = new ArrayList();
        private readonly ArrayList stacks = new ArrayList();
        private readonly ConfigStack startStack;

        internal UncachedLexemLine(int lineIndex, string text, ConfigStack startStack)
        {
            LineIndex = lineIndex;
            Text = text;
            this.startStack = startStack;
        }

        public int LineIndex { get; private set; }
        public string Text { get; private set; }
        public int LineLength { get { return Text.Length; } }
        public ArrayList LineLexems { get { return lexems; } }

        internal void Add(RenderedLexem lexem, ConfigStack stackBefore)
        {
            lexems.Add(lexem);
            stacks.Add(stackBefore);
        }

        public ILexem FindLexemByColumn(int column)
        {
            foreach (RenderedLexem lexem in lexems)
            {
                if (column >= lexem.Column && column < lexem.Column + lexem.Length)
                    return lexem;
            }
            return null;
        }

        /// <summary>The blocks open at that column (a copy; popping it changes nothing here).</summary>
        public ConfigStack GetStackByColumn(int column)
        {
            ConfigStack found = startStack;
            for (int i = 0; i < lexems.Count; i++)
            {
                if (((RenderedLexem)lexems[i]).Column > column)
                    break;
                found = (ConfigStack)stacks[i];
            }
            return Copy(found);
        }

        internal static ConfigStack Copy(ConfigStack stack)
        {
            ConfigStack copy = new ConfigStack();
            object[] items = stack.ToArray();
            for (int i = items.Length - 1; i >= 0; i--)
                copy.Push(items[i]);
            return copy;
        }
    }

    /// <summary>The text's newline marker as the parser splits lines.</summary>
    public class BaseStream
    {
        public string NewLineStr { get { return "\n"; } }
    }

    /// <summary>Splits text into lexems by a language's lexems (see Parse).</summary>
    public class LexemParser
    {
        private sealed class StackData : IStackData
        {
            public StackData(ILexem lexem, CoordinatePoint location, bool fromLanguageRoot)
            {
                Lexem = lexem;
                Location = location;
                FromLanguageRoot = fromLanguageRoot;
            }

            public ILexem Lexem { get; private set; }
            public CoordinatePoint Location { get; private set; }
            public bool FromLanguageRoot { get; private set; }
        }

        private readonly BaseStream baseStream = new BaseStream();
        private readonly Func<string[]> lines;
        private IConfigLanguage language;
        private ArrayList parsed;
        private readonly ConfigLexem whitespace = new ConfigLexem(" ", string.Empty, FormatType.Whitespace, false);
        private readonly ConfigLexem text = new ConfigLexem(string.Empty, string.Empty, FormatType.Text, false);

        internal LexemParser(Func<string[]> lines)
        {
            this.lines = lines;
        }

        public BaseStream BaseStream { get { return baseStream; } }

        internal IConfigLanguage Language
        {
            get { return language; }
            set
            {
                language = value;
                whitespace.ParentConfig = value;
                text.ParentConfig = value;
                Invalidate();
            }
        }

        /// <summary>Forgets the parsed lines (after a text or lexem change).</summary>
        internal void Invalidate()
        {
            parsed = null;
        }

        internal int LineCount
        {
            get { return lines().Length; }
        }

        /// <summary>The parsed line (one-based), or null outside the text.</summary>
        public ILexemLine GetLine(int line)
        {
            EnsureParsed();
            return line >= 1 && line <= parsed.Count ? (ILexemLine)parsed[line - 1] : null;
        }

        public CoordinatePoint GetCoordinatePoint(int line, int column)
        {
            return new CoordinatePoint(line, column);
        }

        /// <summary>Where the character at the position (column X, line Y) is drawn.</summary>
        public System.Drawing.RectangleF VirtualToGraphical(System.Drawing.Point position)
        {
            return Geometry != null ? Geometry(position) : System.Drawing.RectangleF.Empty;
        }

        internal Func<System.Drawing.Point, System.Drawing.RectangleF> Geometry { get; set; }

        private void EnsureParsed()
        {
            if (parsed != null)
                return;
            parsed = new ArrayList();
            ConfigStack stack = new ConfigStack();
            string[] all = lines();
            for (int i = 0; i < all.Length; i++)
            {
                parsed.Add(ParseLine(i + 1, all[i], stack));
                // Blocks of the language's own lexems (IF ... END_IF) run on over lines; those opened by lexems added in
                // code (names with their members) end with the line.
                while (stack.Count > 0 && !((StackData)stack.Peek()).FromLanguageRoot)
                    stack.Pop();
            }
        }

        private UncachedLexemLine ParseLine(int lineIndex, string line, ConfigStack stack)
        {
            UncachedLexemLine result = new UncachedLexemLine(lineIndex, line, UncachedLexemLine.Copy(stack));
            int position = 0;
            while (position < line.Length)
            {
                ConfigStack before = UncachedLexemLine.Copy(stack);
                if (char.IsWhiteSpace(line[position]))
                {
                    int start = position;
                    while (position < line.Length && char.IsWhiteSpace(line[position]))
                        position++;
                    result.Add(new RenderedLexem(line.Substring(start, position - start), start + 1, whitespace), before);
                    continue;
                }

                // The end of the innermost block closes it.
                if (stack.Count > 0)
                {
                    IConfigLexem open = stack.Peek().Lexem.Config;
                    if (open.EndBlock.Length > 0 && Matches(line, position, open.EndBlock, IsWord(open.EndBlock)))
                    {
                        stack.Pop();
                        result.Add(new RenderedLexem(line.Substring(position, open.EndBlock.Length), position + 1, open), before);
                        position += open.EndBlock.Length;
                        continue;
                    }
                }

                int length;
                bool fromRoot;
                IConfigLexem config = FindLexem(line, position, stack, out length, out fromRoot);
                if (config == null)
                {
                    int start = position;
                    if (IsWordChar(line[position]))
                    {
                        while (position < line.Length && IsWordChar(line[position]))
                            position++;
                    }
                    else
                    {
                        position++;
                    }
                    result.Add(new RenderedLexem(line.Substring(start, position - start), start + 1, text), before);
                    continue;
                }

                if (!config.IsComplex && config.EndBlock.Length > 0)
                {
                    // A one-line block such as a comment or a string: up to its end or the end of the line.
                    int end = config.EndBlock == "\n" ? -1 : line.IndexOf(config.EndBlock, position + length, StringComparison.Ordinal);
                    int stop = end < 0 ? line.Length : end + config.EndBlock.Length;
                    result.Add(new RenderedLexem(line.Substring(position, stop - position), position + 1, config), before);
                    position = stop;
                    continue;
                }

                RenderedLexem lexem = new RenderedLexem(line.Substring(position, length), position + 1, config);
                result.Add(lexem, before);
                position += length;
                if (config.IsComplex)
                    stack.Push(new StackData(lexem, new CoordinatePoint(lineIndex, lexem.Column), fromRoot));
            }
            return result;
        }

        /// <summary>
        /// The lexem that begins at the position: first among the sub lexems of the open blocks (a name's members end
        /// its block when none of them follows), then among the language's lexems; the highest priority, then the
        /// longest text wins.
        /// </summary>
        private IConfigLexem FindLexem(string line, int position, ConfigStack stack, out int length, out bool fromRoot)
        {
            while (stack.Count > 0)
            {
                IConfigLexem open = stack.Peek().Lexem.Config;
                IConfigLexem found = Best(open.SubLexems, line, position, out length);
                if (found != null)
                {
                    fromRoot = ((StackData)stack.Peek()).FromLanguageRoot && found.EndBlock.Length > 0;
                    return found;
                }
                if (open.EndBlock.Length > 0)
                    break;
                stack.Pop();
            }
            fromRoot = true;
            if (language == null)
            {
                length = 0;
                return null;
            }
            ArrayList candidates = new ArrayList(language.SubLexems);
            candidates.AddRange(language.Lexems);
            IConfigLexem result = Best(candidates, line, position, out length);
            if (result != null && language.SubLexems.Contains(result))
                fromRoot = false;
            return result;
        }

        private IConfigLexem Best(IList candidates, string line, int position, out int length)
        {
            IConfigLexem best = null;
            length = 0;
            foreach (IConfigLexem candidate in candidates)
            {
                int matched = MatchLength(candidate, line, position);
                if (matched <= 0)
                    continue;
                if (best == null || candidate.Priority > best.Priority || (candidate.Priority == best.Priority && matched > length))
                {
                    best = candidate;
                    length = matched;
                }
            }
            return best;
        }

        private int MatchLength(IConfigLexem candidate, string line, int position)
        {
            ConfigLexem config = candidate as ConfigLexem;
            if (config != null && config.IsBeginRegex)
            {
                Match match = new Regex("\\G(?:" + config.BeginBlock + ")").Match(line, position);
                return match.Success ? match.Length : 0;
            }
            string begin = candidate.BeginBlock;
            if (string.IsNullOrEmpty(begin))
                return 0;
            return Matches(line, position, begin, IsWord(begin)) ? begin.Length : 0;
        }

        private bool Matches(string line, int position, string word, bool wholeWord)
        {
            if (position + word.Length > line.Length)
                return false;
            StringComparison comparison = language is ConfigLanguage && ((ConfigLanguage)language).CaseInsensitive
                ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            if (string.Compare(line, position, word, 0, word.Length, comparison) != 0)
                return false;
            int after = position + word.Length;
            return !wholeWord || after >= line.Length || !IsWordChar(line[after]);
        }

        private static bool IsWord(string text)
        {
            return text.Length > 0 && IsWordChar(text[text.Length - 1]);
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
