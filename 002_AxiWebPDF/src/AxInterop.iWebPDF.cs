/*
 * Wraps a COM PDF reader control for Windows Forms and turns its COM callbacks into .NET events.
 * AxPDFReader hosts the control by its CLSID. When AxHost calls CreateSink, AxPDFReader builds an
 * AxPDFReaderEventMulticaster and connects it to the control's IPDFReaderEvents connection point.
 * Each callback on the multicaster packs its arguments into one of the small argument classes, or
 * into an empty EventArgs when it has none. It then calls the matching internal Raise method on
 * the parent, which invokes the public event if anyone has subscribed. DetachSink disconnects the
 * cookie so that callbacks stop arriving.
 */
namespace AxiWebPDF {
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Carries the status string from an OnStatus callback unchanged. Like the other argument
    /// classes here, it is a plain holder with public fields and does not derive from EventArgs, so
    /// handlers use the matching delegate types below rather than EventHandler.
    /// </summary>
    public class IPDFReaderEvents_OnStatusEvent {
        public string status;

        public IPDFReaderEvents_OnStatusEvent(string status) {
            this.status = status;
        }
    }

    /// <summary>
    /// The add and delete signature arguments hold only the index the control passed, with no range
    /// check.
    /// </summary>
    public class IPDFReaderEvents_OnAddSignatureEvent {
        public int index;

        public IPDFReaderEvents_OnAddSignatureEvent(int index) {
            this.index = index;
        }
    }

    public class IPDFReaderEvents_OnDelSignatureEvent {
        public int index;

        public IPDFReaderEvents_OnDelSignatureEvent(int index) {
            this.index = index;
        }
    }

    /// <summary>
    /// The index and effect values are stored exactly as the control passed them, and nothing
    /// validates them.
    /// </summary>
    public class IPDFReaderEvents_OnModSignatureEvent {
        public int index;

        public bool effect;

        public IPDFReaderEvents_OnModSignatureEvent(int index, bool effect) {
            this.index = index;
            this.effect = effect;
        }
    }

    /// <summary>
    /// The menu and tools click arguments have the same shape, an index plus a caption, but are
    /// separate types so each event keeps its own delegate.
    /// </summary>
    public class IPDFReaderEvents_OnMenuClickEvent {
        public int index;

        public string caption;

        public IPDFReaderEvents_OnMenuClickEvent(int index, string caption) {
            this.index = index;
            this.caption = caption;
        }
    }

    public class IPDFReaderEvents_OnToolsClickEvent {
        public int index;

        public string caption;

        public IPDFReaderEvents_OnToolsClickEvent(int index, string caption) {
            this.index = index;
            this.caption = caption;
        }
    }

    /// <summary>
    /// The page number is stored as given, with no check against any page count.
    /// </summary>
    public class IPDFReaderEvents_OnPageNoChangeEvent {
        public int pageNo;

        public IPDFReaderEvents_OnPageNoChangeEvent(int pageNo) {
            this.pageNo = pageNo;
        }
    }

    /// <summary>
    /// key and shiftState are raw ints from the control, and nothing here maps them to Keys or
    /// modifier values.
    /// </summary>
    public class IPDFReaderEvents_OnKeyPressEvent {
        public int key;

        public int shiftState;

        public IPDFReaderEvents_OnKeyPressEvent(int key, int shiftState) {
            this.key = key;
            this.shiftState = shiftState;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees this sink only
    /// through IPDFReaderEvents, the interface the connection point asks for.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxPDFReaderEventMulticaster : iWebPDF.IPDFReaderEvents {
        
        /// <summary>
        /// Set once in the constructor. Every callback forwards to it, so the multicaster does
        /// nothing useful without its parent.
        /// </summary>
        private AxPDFReader parent;
        
        public AxPDFReaderEventMulticaster(AxPDFReader parent) {
            this.parent = parent;
        }
        
        public virtual void OnCreate() {
            System.EventArgs e = new System.EventArgs();
            // The parent is passed as sender, not this multicaster, so subscribers see the
            // AxPDFReader whose control raised the event.
            parent.RaiseOnOnCreate(parent, e);
        }
        
        public virtual void OnDestroy() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
        
        public virtual void OnStatus(string status) {
            // A fresh argument object is built for each callback, so one handler changing its
            // fields affects only the later handlers of the same event.
            IPDFReaderEvents_OnStatusEvent e = new IPDFReaderEvents_OnStatusEvent(status);
            parent.RaiseOnOnStatus(parent, e);
        }
        
        public virtual void OnOpen() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnOpen(parent, e);
        }
        
        public virtual void OnClose() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClose(parent, e);
        }
        
        public virtual void OnAddSignature(int index) {
            IPDFReaderEvents_OnAddSignatureEvent e = new IPDFReaderEvents_OnAddSignatureEvent(index);
            parent.RaiseOnOnAddSignature(parent, e);
        }
        
        public virtual void OnDelSignature(int index) {
            IPDFReaderEvents_OnDelSignatureEvent e = new IPDFReaderEvents_OnDelSignatureEvent(index);
            parent.RaiseOnOnDelSignature(parent, e);
        }
        
        public virtual void OnModSignature(int index, bool effect) {
            IPDFReaderEvents_OnModSignatureEvent e = new IPDFReaderEvents_OnModSignatureEvent(index, effect);
            parent.RaiseOnOnModSignature(parent, e);
        }
        
        public virtual void OnMenuClick(int index, string caption) {
            IPDFReaderEvents_OnMenuClickEvent e = new IPDFReaderEvents_OnMenuClickEvent(index, caption);
            parent.RaiseOnOnMenuClick(parent, e);
        }
        
        public virtual void OnToolsClick(int index, string caption) {
            IPDFReaderEvents_OnToolsClickEvent e = new IPDFReaderEvents_OnToolsClickEvent(index, caption);
            parent.RaiseOnOnToolsClick(parent, e);
        }
        
        public virtual void OnPageNoChange(int pageNo) {
            IPDFReaderEvents_OnPageNoChangeEvent e = new IPDFReaderEvents_OnPageNoChangeEvent(pageNo);
            parent.RaiseOnOnPageNoChange(parent, e);
        }
        
        public virtual void OnKeyPress(int key, int shiftState) {
            IPDFReaderEvents_OnKeyPressEvent e = new IPDFReaderEvents_OnKeyPressEvent(key, shiftState);
            parent.RaiseOnOnKeyPress(parent, e);
        }
        
        public virtual void OnSnapShot() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnSnapShot(parent, e);
        }
        
        public virtual void OnWebOpenAfter() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWebOpenAfter(parent, e);
        }
        
        public virtual void OnWebSaveAfter() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWebSaveAfter(parent, e);
        }
        
        public virtual void OnPostilFinish() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPostilFinish(parent, e);
        }
        
        public virtual void OnPostilCancel() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPostilCancel(parent, e);
        }
    }

    /// <summary>
    /// Delegates exist only for callbacks that carry data. Callbacks without arguments use
    /// System.EventHandler with an empty EventArgs instead.
    /// </summary>
    public delegate void IPDFReaderEvents_OnAddSignatureEventHandler(object sender, IPDFReaderEvents_OnAddSignatureEvent e);

    public delegate void IPDFReaderEvents_OnDelSignatureEventHandler(object sender, IPDFReaderEvents_OnDelSignatureEvent e);

    public delegate void IPDFReaderEvents_OnKeyPressEventHandler(object sender, IPDFReaderEvents_OnKeyPressEvent e);

    public delegate void IPDFReaderEvents_OnMenuClickEventHandler(object sender, IPDFReaderEvents_OnMenuClickEvent e);

    public delegate void IPDFReaderEvents_OnModSignatureEventHandler(object sender, IPDFReaderEvents_OnModSignatureEvent e);

    public delegate void IPDFReaderEvents_OnPageNoChangeEventHandler(object sender, IPDFReaderEvents_OnPageNoChangeEvent e);

    public delegate void IPDFReaderEvents_OnStatusEventHandler(object sender, IPDFReaderEvents_OnStatusEvent e);

    public delegate void IPDFReaderEvents_OnToolsClickEventHandler(object sender, IPDFReaderEvents_OnToolsClickEvent e);

    /// <summary>
    /// Hosts the reader control. Its events come through an AxPDFReaderEventMulticaster, which
    /// CreateSink connects to the control's IPDFReaderEvents.
    /// </summary>
    [AxHost.ClsidAttribute("{83ca285e-c990-4da6-878d-a25056f5ef74}")]
    public class AxPDFReader : AxHost {

        /// <summary>
        /// Holds the connection made in CreateSink. It stays null if that connection failed, and
        /// DetachSink reads it to disconnect.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Kept in a field next to the cookie, which keeps the sink object referenced by this
        /// control while the connection is up.
        /// </summary>
        private AxPDFReaderEventMulticaster eventMulticaster;

        /// <summary>
        /// The CLSID string passed to AxHost has the same value as the ClsidAttribute above, and
        /// AxHost uses it to create the hosted control.
        /// </summary>
        public AxPDFReader() : base("83ca285e-c990-4da6-878d-a25056f5ef74") {
        }

        public event System.EventHandler OnCreate;

        public event System.EventHandler OnDestroy;

        public event IPDFReaderEvents_OnStatusEventHandler OnStatus;

        public event System.EventHandler OnOpen;

        public event System.EventHandler OnClose;

        public event IPDFReaderEvents_OnAddSignatureEventHandler OnAddSignature;

        public event IPDFReaderEvents_OnDelSignatureEventHandler OnDelSignature;

        public event IPDFReaderEvents_OnModSignatureEventHandler OnModSignature;

        public event IPDFReaderEvents_OnMenuClickEventHandler OnMenuClick;

        public event IPDFReaderEvents_OnToolsClickEventHandler OnToolsClick;

        public event IPDFReaderEvents_OnPageNoChangeEventHandler OnPageNoChange;

        /// <summary>
        /// new hides the OnKeyPress member inherited from Control, so code that names OnKeyPress on
        /// an AxPDFReader reference reaches this event, not the base method.
        /// </summary>
        public new event IPDFReaderEvents_OnKeyPressEventHandler OnKeyPress;

        public event System.EventHandler OnSnapShot;

        public event System.EventHandler OnWebOpenAfter;

        public event System.EventHandler OnWebSaveAfter;

        public event System.EventHandler OnPostilFinish;

        public event System.EventHandler OnPostilCancel;

        /// <summary>
        /// Like AttachInterfaces in AxXSMergServer, any failure to connect is swallowed, and the
        /// reader then raises no events.
        /// </summary>
        protected override void CreateSink() {
            // The multicaster must exist before the cookie, because the cookie constructor takes
            // it as the sink to connect. If GetOcx or the connection throws, eventMulticaster may
            // be set while cookie stays null.
            try {
                this.eventMulticaster = new AxPDFReaderEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(iWebPDF.IPDFReaderEvents));
            }
            catch (System.Exception) {
            }
        }

        protected override void DetachSink() {
            try {
                // If CreateSink never produced a cookie, this throws a NullReferenceException that
                // the catch absorbs, so detaching does not fail in either case.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Each Raise method invokes its event only when at least one handler is subscribed, and
        /// with none the callback is dropped without notice. Handlers run synchronously on the
        /// thread that called the multicaster, and an exception from a handler is not caught here
        /// or in the multicaster.
        /// </summary>
        internal void RaiseOnOnCreate(object sender, System.EventArgs e) {
            if ((this.OnCreate != null)) {
                this.OnCreate(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, System.EventArgs e) {
            if ((this.OnDestroy != null)) {
                this.OnDestroy(sender, e);
            }
        }

        internal void RaiseOnOnStatus(object sender, IPDFReaderEvents_OnStatusEvent e) {
            if ((this.OnStatus != null)) {
                this.OnStatus(sender, e);
            }
        }

        internal void RaiseOnOnOpen(object sender, System.EventArgs e) {
            if ((this.OnOpen != null)) {
                this.OnOpen(sender, e);
            }
        }

        internal void RaiseOnOnClose(object sender, System.EventArgs e) {
            if ((this.OnClose != null)) {
                this.OnClose(sender, e);
            }
        }

        internal void RaiseOnOnAddSignature(object sender, IPDFReaderEvents_OnAddSignatureEvent e) {
            if ((this.OnAddSignature != null)) {
                this.OnAddSignature(sender, e);
            }
        }

        internal void RaiseOnOnDelSignature(object sender, IPDFReaderEvents_OnDelSignatureEvent e) {
            if ((this.OnDelSignature != null)) {
                this.OnDelSignature(sender, e);
            }
        }

        internal void RaiseOnOnModSignature(object sender, IPDFReaderEvents_OnModSignatureEvent e) {
            if ((this.OnModSignature != null)) {
                this.OnModSignature(sender, e);
            }
        }

        internal void RaiseOnOnMenuClick(object sender, IPDFReaderEvents_OnMenuClickEvent e) {
            if ((this.OnMenuClick != null)) {
                this.OnMenuClick(sender, e);
            }
        }

        internal void RaiseOnOnToolsClick(object sender, IPDFReaderEvents_OnToolsClickEvent e) {
            if ((this.OnToolsClick != null)) {
                this.OnToolsClick(sender, e);
            }
        }

        internal void RaiseOnOnPageNoChange(object sender, IPDFReaderEvents_OnPageNoChangeEvent e) {
            if ((this.OnPageNoChange != null)) {
                this.OnPageNoChange(sender, e);
            }
        }

        /// <summary>
        /// This reads the event declared with new above, not any member of Control.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IPDFReaderEvents_OnKeyPressEvent e) {
            if ((this.OnKeyPress != null)) {
                this.OnKeyPress(sender, e);
            }
        }

        internal void RaiseOnOnSnapShot(object sender, System.EventArgs e) {
            if ((this.OnSnapShot != null)) {
                this.OnSnapShot(sender, e);
            }
        }

        internal void RaiseOnOnWebOpenAfter(object sender, System.EventArgs e) {
            if ((this.OnWebOpenAfter != null)) {
                this.OnWebOpenAfter(sender, e);
            }
        }

        internal void RaiseOnOnWebSaveAfter(object sender, System.EventArgs e) {
            if ((this.OnWebSaveAfter != null)) {
                this.OnWebSaveAfter(sender, e);
            }
        }

        internal void RaiseOnOnPostilFinish(object sender, System.EventArgs e) {
            if ((this.OnPostilFinish != null)) {
                this.OnPostilFinish(sender, e);
            }
        }

        /// <summary>
        /// This is the last Raise method. A new callback needs three matching parts to reach
        /// subscribers: an event, a Raise method here and a forwarding method on the multicaster.
        /// </summary>
        internal void RaiseOnOnPostilCancel(object sender, System.EventArgs e) {
            if ((this.OnPostilCancel != null)) {
                this.OnPostilCancel(sender, e);
            }
        }
    }
}
