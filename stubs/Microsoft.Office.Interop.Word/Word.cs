// Stand-in for the Word interop library (Microsoft.Office.Interop.Word): Word is a host program that cannot be had
// here. Only the members Calrinix.Document (007) calls. A document is opened as plain text; Selection.Find /
// Range.Find with a replacement text replace the next match (case-insensitive, wrapping round, "^0nnn" in the
// replacement gives the character with code nnn); Save/SaveAs/Quit(save) write the text back. Headers and footers
// are empty stories. Printing, dialogs, windows and fonts do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2 }
    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1 }
    public enum WdWordDialog { wdDialogFilePrintSetup = 97 }
    public enum WdPrintOutItem { wdPrintDocumentContent = 0 }
    public enum WdPrintOutPages { wdPrintAllPages = 0 }

    public interface _Application
    {
        Selection Selection { get; }
    }

    public interface _Document
    {
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter);
    }

    public interface _Font
    {
        string Name { get; set; }
    }

    public class Application : _Application
    {
        private readonly Documents documents;

        public Application()
        {
            documents = new Documents(this);
            Dialogs = new Dialogs();
        }

        /// <summary>Word 2003.</summary>
        public string Version { get { return "11.0"; } }
        public bool Visible { get; set; }
        public Documents Documents { get { return documents; } }
        public Dialogs Dialogs { get; private set; }
        public Document ActiveDocument { get { return documents.Active; } }
        public Selection Selection { get { return documents.Active == null ? null : documents.Active.Selection; } }

        public void Activate() { }

        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object FileName, ref object ActivePrinterMacGX, ref object ManualDuplex, ref object PrintZoomColumn,
            ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight) { }

        public void PrintOut2000(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object FileName, ref object ActivePrinterMacGX, ref object ManualDuplex, ref object PrintZoomColumn,
            ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight) { }

        public void PrintOutOld(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object FileName, ref object ActivePrinterMacGX, ref object ManualDuplex) { }

        /// <summary>Closes every document, saving them first when SaveChanges is true.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                foreach (Document document in documents.All)
                    document.Save();
            }
            documents.All.Clear();
        }
    }

    public class Documents : IEnumerable
    {
        private readonly Application application;
        internal readonly List<Document> All = new List<Document>();

        internal Documents(Application application)
        {
            this.application = application;
        }

        internal Document Active { get { return All.Count == 0 ? null : All[All.Count - 1]; } }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog)
        {
            return OpenFile((string)FileName);
        }

        public Document Open2000(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            return OpenFile((string)FileName);
        }

        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format)
        {
            return OpenFile((string)FileName);
        }

        private Document OpenFile(string fileName)
        {
            Document document = new Document(application, fileName, File.ReadAllText(fileName));
            All.Add(document);
            return document;
        }

        public IEnumerator GetEnumerator() { return All.GetEnumerator(); }
    }

    public class Document : _Document
    {
        private readonly Application application;
        private string fileName;

        internal Document(Application application, string fileName, string text)
        {
            this.application = application;
            this.fileName = fileName;
            Content = new Story(text);
            Selection = new Selection(application, Content);
            Sections = new Sections(application);
        }

        internal Story Content { get; private set; }
        internal Selection Selection { get; private set; }
        public Sections Sections { get; private set; }

        public void Save()
        {
            File.WriteAllText(fileName, Content.Text);
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            fileName = (string)FileName;
            Save();
        }

        public void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            fileName = (string)FileName;
            Save();
        }
    }

    /// <summary>The text of one story (the main text, a header or a footer) shared by the ranges on it.</summary>
    internal class Story
    {
        internal Story(string text) { Text = text; }
        internal string Text;
    }

    public class Sections : IEnumerable
    {
        private readonly List<Section> sections = new List<Section>();

        internal Sections(Application application)
        {
            sections.Add(new Section(application));
        }

        public IEnumerator GetEnumerator() { return sections.GetEnumerator(); }
    }

    public class Section
    {
        internal Section(Application application)
        {
            Headers = new HeadersFooters(application);
            Footers = new HeadersFooters(application);
            PageSetup = new PageSetup();
        }

        public HeadersFooters Headers { get; private set; }
        public HeadersFooters Footers { get; private set; }
        public PageSetup PageSetup { get; private set; }
    }

    public class PageSetup
    {
        public int DifferentFirstPageHeaderFooter { get; set; }
    }

    public class HeadersFooters
    {
        private readonly Dictionary<WdHeaderFooterIndex, HeaderFooter> items = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();
        private readonly Application application;

        internal HeadersFooters(Application application)
        {
            this.application = application;
        }

        public HeaderFooter this[WdHeaderFooterIndex index]
        {
            get
            {
                if (!items.ContainsKey(index))
                    items[index] = new HeaderFooter(new Range(application, new Story(string.Empty)));
                return items[index];
            }
        }
    }

    public class HeaderFooter
    {
        internal HeaderFooter(Range range) { Range = range; }
        public Range Range { get; private set; }
    }

    /// <summary>A stretch [Start, End) of a story.</summary>
    public class Range
    {
        internal readonly Story Story;
        internal int Start;
        internal int End;

        internal Range(Application application, Story story)
        {
            Story = story;
            Find = new Find(application, this);
        }

        public Find Find { get; private set; }

        /// <summary>Adds the text after the range, which then takes the new text in.</summary>
        public void InsertAfter(string Text)
        {
            Story.Text = Story.Text.Insert(End, Text);
            End += Text.Length;
        }
    }

    public class Selection : Range
    {
        internal Selection(Application application, Story story) : base(application, story) { }
    }

    public class Find
    {
        private readonly Range range;

        internal Find(Application application, Range range)
        {
            this.range = range;
            Application = application;
            Replacement = new Replacement();
        }

        public Application Application { get; private set; }
        public Replacement Replacement { get; private set; }

        public void ClearFormatting() { }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        public bool ExecuteOld(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace)
        {
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        /// <summary>
        /// Finds the text after the range (then, when wrapping, from the start of the story); the range moves onto the
        /// match, which is replaced when a replacement is asked for.
        /// </summary>
        private bool Run(object findText, object matchCase, object wrap, object replaceWith, object replace)
        {
            string text = findText as string;
            if (string.IsNullOrEmpty(text))
                return false;
            StringComparison comparison = matchCase is bool && (bool)matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            Story story = range.Story;
            int at = story.Text.IndexOf(text, Math.Min(range.End, story.Text.Length), comparison);
            if (at < 0 && wrap is WdFindWrap && (WdFindWrap)wrap == WdFindWrap.wdFindContinue)
                at = story.Text.IndexOf(text, comparison);
            if (at < 0)
                return false;

            range.Start = at;
            range.End = at + text.Length;
            if (replace is WdReplace && (WdReplace)replace != WdReplace.wdReplaceNone && replaceWith != null)
            {
                string with = Regex.Replace(replaceWith.ToString(), @"\^0(\d{1,3})", m => ((char)int.Parse(m.Groups[1].Value)).ToString());
                story.Text = story.Text.Substring(0, at) + with + story.Text.Substring(range.End);
                range.End = at + with.Length;
            }
            return true;
        }
    }

    public class Replacement
    {
        public Replacement() { Font = new Font(); }
        public object Font { get; private set; }
        public void ClearFormatting() { }
    }

    public class Font : _Font
    {
        public string Name { get; set; }
    }

    public class Dialogs
    {
        public Dialog Item(WdWordDialog Index) { return new Dialog(); }
    }

    /// <summary>A Word dialog: its settings are taken and Execute does nothing.</summary>
    public class Dialog
    {
        public string Printer { get; set; }
        public int DoNotSetAsSysDefault { get; set; }
        public void Execute() { }
    }
}
