// A stand-in for the merge ActiveX control that AxXSMergServer hosts. There is no COM here, so the
// control cannot be created; this class does its part plainly: it keeps the data added, in order,
// and MergeFile appends each item as a line to the target file instead of merging into a PDF.
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
    public class XSMergServer : XS_PDFMergeATLLib.IXSMergServer
    {
        private readonly List<string> items = new List<string>();

        private string logFile;

        public void AddMergeData(string cODE)
        {
            items.Add(cODE);
        }

        public void AddMergeDataFromFile(string strFilePath)
        {
            items.Add(File.ReadAllText(strFilePath));
        }

        public void RemoveAll()
        {
            items.Clear();
        }

        public void SetLogFile(string logPath)
        {
            logFile = logPath;
        }

        /// <summary>
        /// Returns how many items were merged, or -1 when no file is at strPath.
        /// </summary>
        public int MergeFile(string strPath, string passWord)
        {
            if (!File.Exists(strPath))
                return -1;
            File.AppendAllLines(strPath, items);
            if (logFile != null)
                File.AppendAllLines(logFile, new[] { "merged " + items.Count + " items into " + strPath });
            return items.Count;
        }
    }
}
