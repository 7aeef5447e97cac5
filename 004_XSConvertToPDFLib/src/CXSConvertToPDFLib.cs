/*
 * Converts Word, Excel and HTML files to PDF in two ways: through Word or Excel automation with
 * ExportAsFixedFormat, or by writing HTML into a temp folder and running an external converter
 * executable from the Windows system directory. Every public conversion method and XSInitialize
 * first check the static flag bvalid, which only XSAddAboutLience sets, so that call must come
 * first; until then int methods return 1 and bool methods return false. All methods share the
 * static tmpFilePath folder: XSInitialize empties it, the DOC path writes numbered .htm files into
 * it, and both HTML paths reuse the fixed name 1-temp.htm. Each Office path starts its own Word or
 * Excel instance and closes and quits it in a finally block.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace XSConvertToPDFLib
{
    public class CXSConvertToPDFLib
    {
        /// <summary>
        /// Counts DOC conversions in this process and names their HTML files, so the third call
        /// writes 3.htm; it is static and XSInitialize does not reset it.
        /// </summary>
        private static int num = 0;
        /// <summary>
        /// Gate checked at the top of every public method except XSAddAboutLience; it starts false,
        /// only XSAddAboutLience sets it true, and nothing sets it back.
        /// </summary>
        private static bool bvalid = false;
        /// <summary>
        /// Evaluated once when the type is first used: it creates or reuses a XSConvertToPDFLib
        /// subfolder under the user temp path and ends with a separator, so file names can be
        /// appended directly.
        /// </summary>
        private static string tmpFilePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "XSConvertToPDFLib")).FullName + Path.DirectorySeparatorChar;

        /// <summary>
        /// Works in two stages: Word saves the input as UTF-8 HTML into the temp folder, then the
        /// external converter turns that HTML into outputfilename. It returns 1 when not enabled,
        /// -1 when the converter is absent or cannot start, and 0 otherwise; exceptions from Word
        /// are not caught and propagate after the finally block.
        /// </summary>
        public static int XSConvertDOCToPDF(string filename, string outputfilename)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return 1;
            }
            // Incremented before the name is built, so the first call in a process writes 1.htm.
            CXSConvertToPDFLib.num++;
            object fileName = filename;
            object missing = Missing.Value;
            object fileFormat = WdSaveFormat.wdFormatHTML;
            object htmlFileName = CXSConvertToPDFLib.tmpFilePath + CXSConvertToPDFLib.num.ToString() + ".htm";
            Microsoft.Office.Interop.Word.ApplicationClass applicationClass = new Microsoft.Office.Interop.Word.ApplicationClass();
            Document document = null;
            try
            {
                // Documents.Add treats filename as a template and creates a new document from it,
                // so the source file itself is never opened for editing.
                document = applicationClass.Documents.Add(ref fileName, ref missing, ref missing, ref missing);
                applicationClass.Visible = false;
                // Sets one font on the whole document range before saving, so every run of text
                // carries that font name in the HTML.
                document.Range(ref missing, ref missing).Font.Name = "黑体";
                document.SaveEncoding = MsoEncoding.msoEncodingUTF8;
                // Writes wdFormatHTML to the numbered path, using the UTF-8 encoding set on the
                // line above.
                document.SaveAs(ref htmlFileName, ref fileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            finally
            {
                // The Word copy is discarded without saving; only the .htm written above is used
                // afterwards. This runs after a failed Add or SaveAs too, so Word always quits.
                object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                if (document != null)
                    document.Close(ref saveChanges, ref missing, ref missing);
                if (applicationClass != null)
                    applicationClass.Quit(ref missing, ref missing, ref missing);
                document = null;
                applicationClass = null;
            }
            // Rebuilt from the same num value as htmlFileName, so it names the file Word just
            // wrote.
            string htmlpath = CXSConvertToPDFLib.tmpFilePath + CXSConvertToPDFLib.num.ToString() + ".htm";
            try
            {
                // The converter must sit in the system directory, for example
                // C:\Windows\System32\XSConvertToPDF.exe; if it is absent, -1 is returned and no
                // process starts.
                string converterPath = Environment.SystemDirectory + "\\XSConvertToPDF.exe";
                if (!File.Exists(converterPath))
                {
                    return -1;
                }
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.CreateNoWindow = true;
                processStartInfo.UseShellExecute = false;
                processStartInfo.FileName = converterPath;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Each path is wrapped in quotes so spaces stay inside one argument; the converter
                // receives the input HTML first and the output path second.
                processStartInfo.Arguments = " \"" + htmlpath + "\" \"" + outputfilename + "\"";
                try
                {
                    using (Process process = Process.Start(processStartInfo))
                    {
                        // Waits for the converter to exit without reading its exit code, so 0
                        // means only that the process ran to completion.
                        process.WaitForExit();
                    }
                }
                catch
                {
                    return -1;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Copies htmlfile into the temp folder with text rewritten, runs the converter into a
        /// fixed intermediate file, then copies that file to outputfile. It returns 1 when not
        /// enabled, -1 for an empty outputfile, an absent converter or a failed start, and 0 after
        /// the copy.
        /// </summary>
        public static int XSConvertHTMLToPDF(string htmlfile, string outputfile)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return 1;
            }
            StreamReader reader = new StreamReader(htmlfile);
            string html = reader.ReadToEnd();
            reader.Close();
            // Inserts a dot into every "yellow" and "Yellow" anywhere in the text, so
            // "background:yellow" becomes "background:y.ellow"; other casings such as "YELLOW"
            // stay as they are.
            string rewrittenHtml = html.Replace("yellow", "y.ellow").Replace("Yellow", "Y.ellow");
            // These names are fixed rather than numbered like the DOC path, so each call reuses
            // the same two files in the temp folder.
            string tempHtmlPath = CXSConvertToPDFLib.tmpFilePath + "1-temp.htm";
            string convertedPath = CXSConvertToPDFLib.tmpFilePath + "XS_TMP_CONVERT_HTML_TO_PDF";
            StreamWriter writer = new StreamWriter(tempHtmlPath);
            writer.Write(rewrittenHtml);
            writer.Close();
            try
            {
                // tempHtmlPath is always set here, so in practice this returns -1 only for a null
                // or empty outputfile, before the converter runs.
                if (string.IsNullOrEmpty(tempHtmlPath) || string.IsNullOrEmpty(outputfile))
                {
                    return -1;
                }
                string converterPath = Environment.SystemDirectory + "\\XSConvertToPDF.exe";
                if (!File.Exists(converterPath))
                {
                    return -1;
                }
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.CreateNoWindow = true;
                processStartInfo.UseShellExecute = false;
                processStartInfo.FileName = converterPath;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.Arguments = " \"" + tempHtmlPath + "\" \"" + convertedPath + "\"";
                try
                {
                    using (Process process = Process.Start(processStartInfo))
                    {
                        process.WaitForExit();
                    }
                }
                catch
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
            // The converter's output file has no extension and is opened after the process exits;
            // if the converter wrote nothing, opening it throws to the caller. outputfile is
            // created or truncated.
            using (FileStream source = new FileStream(convertedPath, FileMode.Open))
            using (FileStream target = new FileStream(outputfile, FileMode.Create))
            {
                // Copies in 1 MiB chunks: a 2.5 MiB file takes reads of 1 MiB, 1 MiB and 0.5 MiB,
                // and a fourth read returns 0 and ends the loop.
                byte[] buffer = new byte[1048576];
                int count;
                while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                    target.Write(buffer, 0, count);
                source.Close();
                target.Close();
            }
            return 0;
        }

        /// <summary>
        /// Resets the shared temp folder to an empty state: if it exists it is deleted recursively
        /// and created again. It returns 1 when not enabled and 0 otherwise.
        /// </summary>
        public static int XSInitialize()
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return 1;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(CXSConvertToPDFLib.tmpFilePath);
            if (directoryInfo.Exists)
            {
                directoryInfo.Delete(true);
                Directory.CreateDirectory(CXSConvertToPDFLib.tmpFilePath);
            }
            else
                Directory.CreateDirectory(CXSConvertToPDFLib.tmpFilePath);
            // After the block above the folder always exists and is empty, so this branch deletes
            // it non-recursively and creates it again.
            if (Directory.Exists(CXSConvertToPDFLib.tmpFilePath))
            {
                Directory.Delete(CXSConvertToPDFLib.tmpFilePath);
                Directory.CreateDirectory(CXSConvertToPDFLib.tmpFilePath);
            }
            else
                Directory.CreateDirectory(CXSConvertToPDFLib.tmpFilePath);
            return 0;
        }

        /// <summary>
        /// Opens the file in Word read-only and exports it with Word's PDF export. It returns true
        /// after the export, and false when not enabled or when Open returns null; Word exceptions
        /// propagate after cleanup.
        /// </summary>
        public static bool XSConvertOfficeToPDF(string officefile, string outputfile)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return false;
            }
            bool converted;
            object missing = Type.Missing;
            Microsoft.Office.Interop.Word.ApplicationClass applicationClass = new Microsoft.Office.Interop.Word.ApplicationClass();
            Document document = null;
            object readOnly = true;
            try
            {
                object fileName = officefile;
                WdExportFormat exportFormat = WdExportFormat.wdExportFormatPDF;
                bool openAfterExport = false;
                WdExportOptimizeFor optimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
                WdExportRange range = WdExportRange.wdExportAllDocument;
                // from and to are ignored because the range is the whole document.
                int from = 0;
                int to = 0;
                // Tracked changes and comments are included, and headings become PDF bookmarks.
                WdExportItem item = WdExportItem.wdExportDocumentWithMarkup;
                bool includeDocProps = true;
                bool keepIRM = true;
                WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateHeadingBookmarks;
                bool docStructureTags = true;
                bool bitmapMissingFonts = true;
                // false means the output is plain PDF, not PDF/A (ISO 19005-1).
                bool useISO19005_1 = false;
                document = applicationClass.Documents.Open(ref fileName, ref missing, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                if (document != null)
                    document.ExportAsFixedFormat(outputfile, exportFormat, openAfterExport, optimizeFor, range, from, to, item, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1, ref missing);
                else
                    return false;
                converted = true;
            }
            finally
            {
                // Cleanup runs on success, early return and exception alike: the document is
                // closed without saving, Word quits, and the forced collection and finalizer wait
                // release the COM wrappers for Word objects.
                if (document != null)
                {
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    document.Close(ref saveChanges, ref missing, ref missing);
                    document = null;
                }
                if (applicationClass != null)
                {
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    applicationClass.Quit(ref saveChanges, ref missing, ref missing);
                    applicationClass = null;
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return converted;
        }

        /// <summary>
        /// Performs the same export as XSConvertOfficeToPDF, with options and a text shape added to
        /// the current page header. If showannot is false, only content is exported without markup;
        /// if showbookmark is false, no bookmarks are made; true for OrientationPage keeps portrait
        /// and false gives landscape. The file is not opened read-only, but changes are discarded
        /// on close.
        /// </summary>
        public static bool XSConvertOfficeToPDFWithAtrr(string officefile, string outputfile, bool showbookmark, bool showannot, bool OrientationPage)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return false;
            }
            bool converted;
            object missing = Type.Missing;
            Microsoft.Office.Interop.Word.ApplicationClass applicationClass = new Microsoft.Office.Interop.Word.ApplicationClass();
            Document document = null;
            try
            {
                object fileName = officefile;
                WdExportFormat exportFormat = WdExportFormat.wdExportFormatPDF;
                bool openAfterExport = false;
                WdExportOptimizeFor optimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
                WdExportRange range = WdExportRange.wdExportAllDocument;
                int from = 0;
                int to = 0;
                WdExportItem item = WdExportItem.wdExportDocumentWithMarkup;
                if (!showannot)
                    item = WdExportItem.wdExportDocumentContent;
                bool includeDocProps = true;
                bool keepIRM = true;
                WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateHeadingBookmarks;
                if (!showbookmark)
                    createBookmarks = WdExportCreateBookmarks.wdExportCreateNoBookmarks;
                bool docStructureTags = true;
                bool bitmapMissingFonts = true;
                bool useISO19005_1 = false;
                document = applicationClass.Documents.Open(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // ActiveDocument is the document just opened in this new Word instance. Portrait
                // is set first and replaced by landscape only when OrientationPage is false.
                applicationClass.ActiveDocument.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
                if (!OrientationPage)
                    applicationClass.ActiveDocument.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
                // Moving the active pane to the current page header makes the Selection below act
                // in the header story, so the added shape belongs to that header rather than the
                // body.
                document.Application.ActiveWindow.ActivePane.View.SeekView = WdSeekView.wdSeekCurrentPageHeader;
                // Adds a WordArt shape with fixed text in the 黑体 font at 40 points, neither bold
                // nor italic, and selects it so the following lines change it through
                // Selection.ShapeRange.
                document.Application.Selection.HeaderFooter.Shapes.AddTextEffect(MsoPresetTextEffect.msoTextEffect1, "示例科技", "黑体", 40.0F, MsoTriState.msoFalse, MsoTriState.msoFalse, 0.0F, 0.0F, ref missing).Select(ref missing);
                document.Application.Selection.ShapeRange.Name = "Wp";
                document.Application.Selection.ShapeRange.Fill.ForeColor.RGB = 32896;
                document.Application.Selection.ShapeRange.Fill.BackColor.RGB = 32896;
                document.Application.Selection.ShapeRange.LockAspectRatio = MsoTriState.msoTrue;
                // A negative rotation turns the shape 35 degrees counterclockwise.
                document.Application.Selection.ShapeRange.Rotation = -35.0F;
                // Left and Top get the same fixed value; the two lines after ZOrder make Word
                // measure both from the page.
                document.Application.Selection.ShapeRange.Left = -999995F;
                document.Application.Selection.ShapeRange.Top = -999995F;
                document.Application.Selection.ShapeRange.ZOrder(MsoZOrderCmd.msoBringToFront);
                document.Application.Selection.ShapeRange.RelativeHorizontalPosition = WdRelativeHorizontalPosition.wdRelativeHorizontalPositionPage;
                document.Application.Selection.ShapeRange.RelativeVerticalPosition = WdRelativeVerticalPosition.wdRelativeVerticalPositionPage;
                if (document != null)
                    document.ExportAsFixedFormat(outputfile, exportFormat, openAfterExport, optimizeFor, range, from, to, item, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1, ref missing);
                converted = true;
            }
            finally
            {
                if (document != null)
                {
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    document.Close(ref saveChanges, ref missing, ref missing);
                    document = null;
                }
                if (applicationClass != null)
                {
                    // Here Quit passes missing for SaveChanges instead of wdDoNotSaveChanges; the
                    // document was already closed without saving above.
                    applicationClass.Quit(ref missing, ref missing, ref missing);
                    applicationClass = null;
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return converted;
        }

        /// <summary>
        /// Opens the workbook read-only in Excel and exports it as PDF at standard quality. Unlike
        /// the Word methods, any exception is caught and returns false, as does a null workbook;
        /// otherwise it returns true.
        /// </summary>
        public static bool XSConvertExcelToPDF(string excelFilePath, string outFilePath)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return false;
            }
            Microsoft.Office.Interop.Excel.ApplicationClass applicationClass = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Workbook workbook = null;
            object missing = Type.Missing;
            XlFixedFormatType type = XlFixedFormatType.xlTypePDF;
            XlFixedFormatQuality quality = XlFixedFormatQuality.xlQualityStandard;
            bool openAfterPublish = false;
            bool includeDocProperties = true;
            // false makes Excel honour print areas defined in the workbook, so only those ranges
            // are exported.
            bool ignorePrintAreas = false;
            object readOnly = true;
            try
            {
                workbook = applicationClass.Workbooks.Open(excelFilePath, missing, readOnly, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                if (workbook != null)
                    workbook.ExportAsFixedFormat(type, outFilePath, quality, includeDocProperties, ignorePrintAreas, missing, missing, openAfterPublish, missing);
                else
                    return false;
            }
            catch (Exception)
            {
                // The finally block still runs before this false is returned, so the workbook is
                // closed and Excel quits on failure too.
                return false;
            }
            finally
            {
                if (workbook != null)
                {
                    // false closes the workbook without saving.
                    workbook.Close(false, missing, missing);
                    workbook = null;
                }
                if (applicationClass != null)
                {
                    applicationClass.Quit();
                    applicationClass = null;
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return true;
        }

        /// <summary>
        /// Sets bvalid only when strCode exactly matches the expected code, using the ordinal,
        /// case-sensitive string comparison; any other value leaves the flag unchanged, and a null
        /// strCode throws NullReferenceException.
        /// </summary>
        public static void XSAddAboutLience(string strCode)
        {
            if (!strCode.Equals("LICENSE_KEY_PLACEHOLDER"))
                return;
            CXSConvertToPDFLib.bvalid = true;
        }

        /// <summary>
        /// Like XSConvertHTMLToPDF this rewrites the HTML into 1-temp.htm, but it exports through
        /// Word instead of the external converter, with the same settings as XSConvertOfficeToPDF.
        /// It returns false when not enabled or when Open returns null, and true after the export.
        /// </summary>
        public static bool XSConvertHTMLToPDF2(string htmlfile, string outputfile)
        {
            if (!CXSConvertToPDFLib.bvalid)
            {
                return false;
            }
            StreamReader reader = new StreamReader(htmlfile);
            string html = reader.ReadToEnd();
            reader.Close();
            // A plain, case-sensitive text replace: "<input type=text>" becomes "<in_put
            // type=text>" and "textarea" becomes "text_area" wherever they occur, while "INPUT"
            // stays as it is.
            string rewrittenHtml = html.Replace("input", "in_put").Replace("textarea", "text_area");
            string tempHtmlPath = CXSConvertToPDFLib.tmpFilePath + "1-temp.htm";
            StreamWriter writer = new StreamWriter(tempHtmlPath);
            writer.Write(rewrittenHtml);
            writer.Close();
            bool converted;
            object missing = Type.Missing;
            Microsoft.Office.Interop.Word.ApplicationClass applicationClass = new Microsoft.Office.Interop.Word.ApplicationClass();
            Document document = null;
            object readOnly = true;
            try
            {
                object fileName = tempHtmlPath;
                WdExportFormat exportFormat = WdExportFormat.wdExportFormatPDF;
                bool openAfterExport = false;
                WdExportOptimizeFor optimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
                WdExportRange range = WdExportRange.wdExportAllDocument;
                int from = 0;
                int to = 0;
                WdExportItem item = WdExportItem.wdExportDocumentWithMarkup;
                bool includeDocProps = true;
                bool keepIRM = true;
                WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateHeadingBookmarks;
                bool docStructureTags = true;
                bool bitmapMissingFonts = true;
                bool useISO19005_1 = false;
                // Word opens the rewritten temporary copy read-only, not htmlfile itself.
                document = applicationClass.Documents.Open(ref fileName, ref missing, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // Because Word opens the rewritten copy read-only, htmlfile itself is never
                // touched by Word.
                if (document != null)
                    document.ExportAsFixedFormat(outputfile, exportFormat, openAfterExport, optimizeFor, range, from, to, item, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1, ref missing);
                else
                    return false;
                converted = true;
            }
            finally
            {
                // This cleanup mirrors XSConvertOfficeToPDF: the document closes without saving,
                // Word quits, and the forced collection releases the COM wrappers before converted
                // is returned.
                if (document != null)
                {
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    document.Close(ref saveChanges, ref missing, ref missing);
                    document = null;
                }
                if (applicationClass != null)
                {
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    applicationClass.Quit(ref saveChanges, ref missing, ref missing);
                    applicationClass = null;
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return converted;
        }
    }
}
