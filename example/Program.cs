/*
 * Runs one of four demonstrations picked by the first argument and prints what each returns or
 * raises. reader subscribes a console handler to every reader event and raises them all through a
 * multicaster. convert may register a licence and then runs one converter. merge attaches a stub
 * control to the merge wrapper through Attach before feeding it items. sdk advises the event
 * provider on a stub control, raises three events through its sinks and disposes the provider.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AxiWebPDF;
using AxXS_PDFMergeATLLib;
using XSConvertToPDFLib;
using XSPDFComSDKEpLib;

namespace Example
{
    /// <summary>
    /// Starts each part from the command line: reader, convert, merge and sdk.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments, command is empty and matches no branch, so usage is printed. Each
            // branch also checks the argument count, and int.Parse throws FormatException when
            // reader's number is not an integer.
            string command = args.Length > 0 ? args[0] : "";
            if (command == "reader" && args.Length == 3)
                Reader(args[1], int.Parse(args[2]));
            else if (command == "convert" && (args.Length == 4 || args.Length == 5))
                Convert(args);
            else if (command == "merge" && args.Length >= 4)
                Merge(args);
            else if (command == "sdk" && args.Length == 2)
                Sdk(args[1]);
            else
            {
                Console.Error.WriteLine("usage: reader <text> <number>");
                Console.Error.WriteLine("       convert <doc|html|html2|init|office|officeattr|excel> <input> <output> [licence]");
                Console.Error.WriteLine("       merge <file> <password> <log> <item>...");
                Console.Error.WriteLine("       sdk <comment>");
                // Usage errors exit with 2; every other path returns 0, including an unknown
                // converter name.
                return 2;
            }
            return 0;
        }

        private static void Reader(string text, int number)
        {
            AxPDFReader reader = new AxPDFReader();
            reader.OnCreate += (s, e) => Console.WriteLine("OnCreate from " + s.GetType().Name);
            reader.OnDestroy += (s, e) => Console.WriteLine("OnDestroy");
            reader.OnStatus += (s, e) => Console.WriteLine("OnStatus " + e.status);
            reader.OnOpen += (s, e) => Console.WriteLine("OnOpen");
            reader.OnClose += (s, e) => Console.WriteLine("OnClose");
            reader.OnAddSignature += (s, e) => Console.WriteLine("OnAddSignature " + e.index);
            reader.OnDelSignature += (s, e) => Console.WriteLine("OnDelSignature " + e.index);
            reader.OnModSignature += (s, e) => Console.WriteLine("OnModSignature " + e.index + " " + e.effect);
            reader.OnMenuClick += (s, e) => Console.WriteLine("OnMenuClick " + e.index + " " + e.caption);
            reader.OnToolsClick += (s, e) => Console.WriteLine("OnToolsClick " + e.index + " " + e.caption);
            reader.OnPageNoChange += (s, e) => Console.WriteLine("OnPageNoChange " + e.pageNo);
            reader.OnKeyPress += (s, e) => Console.WriteLine("OnKeyPress " + e.key + " " + e.shiftState);
            reader.OnSnapShot += (s, e) => Console.WriteLine("OnSnapShot");
            reader.OnWebOpenAfter += (s, e) => Console.WriteLine("OnWebOpenAfter");
            reader.OnWebSaveAfter += (s, e) => Console.WriteLine("OnWebSaveAfter");
            reader.OnPostilFinish += (s, e) => Console.WriteLine("OnPostilFinish");
            reader.OnPostilCancel += (s, e) => Console.WriteLine("OnPostilCancel");

            // Plays the control's part: each event as the control calls it on the connected sink.
            AxPDFReaderEventMulticaster control = new AxPDFReaderEventMulticaster(reader);
            // Every index, page and key argument gets the same number, and every status or caption
            // the same text. With 'reader hi 3', for example, a handler that is reached prints
            // OnStatus hi or OnKeyPress 3 3.
            control.OnCreate();
            control.OnDestroy();
            control.OnStatus(text);
            control.OnOpen();
            control.OnClose();
            control.OnAddSignature(number);
            control.OnDelSignature(number);
            control.OnModSignature(number, true);
            control.OnMenuClick(number, text);
            control.OnToolsClick(number, text);
            control.OnPageNoChange(number);
            control.OnKeyPress(number, number);
            control.OnSnapShot();
            control.OnWebOpenAfter();
            control.OnWebSaveAfter();
            control.OnPostilFinish();
            control.OnPostilCancel();
        }

        private static void Convert(string[] args)
        {
            // The optional fifth argument is registered as the licence before any converter runs.
            if (args.Length == 5)
                CXSConvertToPDFLib.XSAddAboutLience(args[4]);
            string input = args[2], output = args[3];
            switch (args[1])
            {
                case "doc": Console.WriteLine(CXSConvertToPDFLib.XSConvertDOCToPDF(input, output)); break;
                case "html": Console.WriteLine(CXSConvertToPDFLib.XSConvertHTMLToPDF(input, output)); break;
                case "html2": Console.WriteLine(CXSConvertToPDFLib.XSConvertHTMLToPDF2(input, output)); break;
                // init ignores input and output, though Main still requires both.
                case "init": Console.WriteLine(CXSConvertToPDFLib.XSInitialize()); break;
                case "office": Console.WriteLine(CXSConvertToPDFLib.XSConvertOfficeToPDF(input, output)); break;
                case "officeattr": Console.WriteLine(CXSConvertToPDFLib.XSConvertOfficeToPDFWithAtrr(input, output, true, true, true)); break;
                case "excel": Console.WriteLine(CXSConvertToPDFLib.XSConvertExcelToPDF(input, output)); break;
                default: Console.Error.WriteLine("unknown converter: " + args[1]); break;
            }
        }

        /// <summary>
        /// Does the host's part, as AxHost does on Windows once it has made the control: hands the
        /// control to the wrapper and lets it attach its interfaces.
        /// </summary>
        public static void Attach(AxHost wrapper, object control)
        {
            // If AxHost has no private field named instance, GetField returns null and SetValue
            // throws NullReferenceException. AttachInterfaces is looked up on the wrapper's own
            // type so that its override runs. It comes second because the wrapper takes its
            // interface from the control set here.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wrapper, control);
            wrapper.GetType().GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wrapper, null);
        }

        private static void Merge(string[] args)
        {
            AxXSMergServer server = new AxXSMergServer();
            Attach(server, new Stubs.XSMergServer());
            // Items from index 4 on are added in order, and a leading @ marks a path whose file
            // text becomes one item. So 'merge out.pdf pw log.txt a @b.txt' adds 'a' and then the
            // text of b.txt.
            for (int i = 4; i < args.Length; i++)
            {
                if (args[i].StartsWith("@"))
                    server.AddMergeDataFromFile(args[i].Substring(1));
                else
                    server.AddMergeData(args[i]);
            }
            // With the stub control, the printed number is the item count, or -1 when args[1]
            // names no existing file, and the log line is written only during MergeFile.
            server.SetLogFile(args[3]);
            Console.WriteLine(server.MergeFile(args[1], args[2]));
        }

        private static void Sdk(string comment)
        {
            Stubs.XSPDFComSDKEp control = new Stubs.XSPDFComSDKEp();
            // Nothing is advised until the first += below; that one Advise gives the stub a single
            // sink, which carries all three handlers.
            _DXSPDFComSDKEpEvents_EventProvider provider = new _DXSPDFComSDKEpEvents_EventProvider(control);
            provider.AfterOpenFile += () => Console.WriteLine("AfterOpenFile");
            provider.Ep_AfterAddComment += a => Console.WriteLine("Ep_AfterAddComment " + a);
            provider.AfterAddComment += (ref string a) =>
            {
                Console.WriteLine("AfterAddComment " + a);
                a += " (seen)";
            };
            foreach (_DXSPDFComSDKEpEvents sink in control.Sinks)
            {
                sink.AfterOpenFile();
                sink.Ep_AfterAddComment(comment);
                // comment goes by ref, so the next line shows whether the ' (seen)' that the
                // handler appends came back.
                sink.AfterAddComment(ref comment);
            }
            Console.WriteLine("comment back at the control: " + comment);
            // Dispose unadvises by cookie, so the stub's count printed next is 0.
            provider.Dispose();
            Console.WriteLine("sinks still advised: " + control.Sinks.Count);
        }
    }
}
