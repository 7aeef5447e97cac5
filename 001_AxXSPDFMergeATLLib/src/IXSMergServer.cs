using System.Runtime.InteropServices;

namespace XS_PDFMergeATLLib
{
    /// <summary>
    /// The merge control's interface, which AxXSMergServer takes from GetOcx() and forwards each
    /// call to.
    /// </summary>
    [Guid("79798ab7-c87c-4b7e-9aaf-1b3626699950")]
    public interface IXSMergServer
    {
        void AddMergeData(string cODE);

        int MergeFile(string strPath, string passWord);

        void SetLogFile(string logPath);

        void RemoveAll();

        void AddMergeDataFromFile(string strFilePath);
    }
}
