// A plain stand-in for Microsoft Office's Word and Excel interop assemblies and its core type
// library (Microsoft.Office.Interop.Word, Microsoft.Office.Interop.Excel, Microsoft.Office.Core),
// which no registry serves here. Office is a host program and is not rebuilt: this file holds only
// the types, members and enum values that CXSConvertToPDFLib names, so that it builds. Nothing is
// opened, converted or written; each call hands back the objects that the next call chains
// through.
namespace Microsoft.Office.Core
{
    public enum MsoEncoding { msoEncodingUTF8 }

    public enum MsoPresetTextEffect { msoTextEffect1 }

    /// <summary>
    /// msoTrue is 1 here, while Office's MsoTriState defines msoTrue as -1.
    /// </summary>
    public enum MsoTriState { msoFalse, msoTrue }

    public enum MsoZOrderCmd { msoBringToFront }
}

namespace Microsoft.Office.Interop.Word
{
    using Microsoft.Office.Core;

    public enum WdSaveFormat { wdFormatHTML }

    public enum WdSaveOptions { wdDoNotSaveChanges }

    public enum WdExportFormat { wdExportFormatPDF }

    public enum WdExportOptimizeFor { wdExportOptimizeForPrint }

    public enum WdExportRange { wdExportAllDocument }

    public enum WdExportItem { wdExportDocumentContent, wdExportDocumentWithMarkup }

    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks, wdExportCreateHeadingBookmarks }

    public enum WdOrientation { wdOrientPortrait, wdOrientLandscape }

    public enum WdSeekView { wdSeekCurrentPageHeader }

    public enum WdRelativeHorizontalPosition { wdRelativeHorizontalPositionPage }

    public enum WdRelativeVerticalPosition { wdRelativeVerticalPositionPage }

    public class ApplicationClass
    {
        public ApplicationClass() { Documents = new Documents(this); }

        public Documents Documents { get; }

        public bool Visible { get; set; }

        public Document ActiveDocument { get; set; }

        public Window ActiveWindow { get; } = new Window();

        public Selection Selection { get; } = new Selection();

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        private readonly ApplicationClass application;

        public Documents(ApplicationClass application) { this.application = application; }

        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return application.ActiveDocument = new Document(application);
        }

        /// <summary>
        /// Ignores fileName and every option and never fails, unlike Word, whose Open raises an
        /// error for a file it cannot open.
        /// </summary>
        public Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object addToRecentFiles,
            ref object passwordDocument, ref object passwordTemplate, ref object revert, ref object writePasswordDocument,
            ref object writePasswordTemplate, ref object format, ref object encoding, ref object visible,
            ref object openAndRepair, ref object documentDirection, ref object noEncodingDialog, ref object xmlTransform)
        {
            return application.ActiveDocument = new Document(application);
        }
    }

    public class Document
    {
        public Document(ApplicationClass application) { Application = application; }

        public ApplicationClass Application { get; }

        public MsoEncoding SaveEncoding { get; set; }

        public PageSetup PageSetup { get; } = new PageSetup();

        /// <summary>
        /// Ignores start and end and returns a new Range on each call, so a font name set through
        /// it is kept nowhere; in Word the range spans the document's text and the font applies to
        /// it.
        /// </summary>
        public Range Range(ref object start, ref object end) { return new Range(); }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
            ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts,
            ref object saveNativePictureFormat, ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding,
            ref object insertLineBreaks, ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks) { }

        public void ExportAsFixedFormat(string outputFileName, WdExportFormat exportFormat, bool openAfterExport,
            WdExportOptimizeFor optimizeFor, WdExportRange range, int from, int to, WdExportItem item, bool includeDocProps,
            bool keepIRM, WdExportCreateBookmarks createBookmarks, bool docStructureTags, bool bitmapMissingFonts,
            bool useISO19005_1, ref object fixedFormatExtClassPtr) { }

        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Range
    {
        public Font Font { get; } = new Font();
    }

    public class Font
    {
        public string Name { get; set; }
    }

    public class PageSetup
    {
        public WdOrientation Orientation { get; set; }
    }

    public class Window
    {
        public Pane ActivePane { get; } = new Pane();
    }

    public class Pane
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdSeekView SeekView { get; set; }
    }

    public class Selection
    {
        public HeaderFooter HeaderFooter { get; } = new HeaderFooter();

        public ShapeRange ShapeRange { get; } = new ShapeRange();
    }

    public class HeaderFooter
    {
        public Shapes Shapes { get; } = new Shapes();
    }

    public class Shapes
    {
        public Shape AddTextEffect(MsoPresetTextEffect presetTextEffect, string text, string fontName, float fontSize,
            MsoTriState fontBold, MsoTriState fontItalic, float left, float top, ref object anchor)
        {
            return new Shape();
        }
    }

    public class Shape
    {
        public void Select(ref object replace) { }
    }

    public class ShapeRange
    {
        public string Name { get; set; }

        public FillFormat Fill { get; } = new FillFormat();

        public MsoTriState LockAspectRatio { get; set; }

        public float Rotation { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public WdRelativeHorizontalPosition RelativeHorizontalPosition { get; set; }

        public WdRelativeVerticalPosition RelativeVerticalPosition { get; set; }

        public void ZOrder(MsoZOrderCmd zOrderCmd) { }
    }

    public class FillFormat
    {
        public ColorFormat ForeColor { get; } = new ColorFormat();

        public ColorFormat BackColor { get; } = new ColorFormat();
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF }

    public enum XlFixedFormatQuality { xlQualityStandard }

    public class ApplicationClass
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>
        /// Ignores filename and returns a new Workbook, whereas Excel's Workbooks.Open raises an
        /// error for a file it cannot open.
        /// </summary>
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public void ExportAsFixedFormat(XlFixedFormatType type, object filename, object quality, object includeDocProperties,
            object ignorePrintAreas, object from, object to, object openAfterPublish, object fixedFormatExtClassPtr) { }

        public void Close(object saveChanges, object filename, object routeWorkbook) { }
    }
}
