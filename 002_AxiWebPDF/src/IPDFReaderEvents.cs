namespace iWebPDF {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The reader control's event interface: the control calls these methods on each sink that is
    /// connected to it.
    /// </summary>
    [Guid("b53389ba-c740-4bbe-890c-6d3f65b55f0f")]
    public interface IPDFReaderEvents {
        void OnCreate();
        void OnDestroy();
        void OnStatus(string status);
        void OnOpen();
        void OnClose();
        void OnAddSignature(int index);
        void OnDelSignature(int index);
        void OnModSignature(int index, bool effect);
        void OnMenuClick(int index, string caption);
        void OnToolsClick(int index, string caption);
        void OnPageNoChange(int pageNo);
        void OnKeyPress(int key, int shiftState);
        void OnSnapShot();
        void OnWebOpenAfter();
        void OnWebSaveAfter();
        void OnPostilFinish();
        void OnPostilCancel();
    }
}
