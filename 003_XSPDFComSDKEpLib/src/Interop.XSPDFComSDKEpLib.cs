/*
 * Receives COM event calls for the PDF control's event interface and forwards each one to a .NET
 * delegate held in a public field. Each interface method reads its matching delegate field and, if
 * it is non-null, calls it with the same arguments; if the field is unset, the event does nothing.
 * Only code in this assembly can create an instance, because the constructor is internal. After
 * creation, the public delegate fields and the integer cookie are set directly on the instance.
 * Three comment events pass their string by reference, so a handler's change to it goes back to
 * the caller of the sink method.
 */
namespace XSPDFComSDKEpLib {
    
    
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// reach this object only through the event interface it implements. FHidden marks the type as
    /// hidden in the type library, so type library browsers do not list it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DXSPDFComSDKEpEvents_SinkHelper : _DXSPDFComSDKEpEvents {
        /// <summary>
        ///AfterOpenFile 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterOpenFileEventHandler m_AfterOpenFileDelegate;
        
        /// <summary>
        ///AfterCloseFile 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterCloseFileEventHandler m_AfterCloseFileDelegate;
        
        /// <summary>
        ///AfterControlReady 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterControlReadyEventHandler m_AfterControlReadyDelegate;
        
        /// <summary>
        ///AfterUploadFile 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterUploadFileEventHandler m_AfterUploadFileDelegate;
        
        /// <summary>
        ///AfterDelSignature 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterDelSignatureEventHandler m_AfterDelSignatureDelegate;
        
        /// <summary>
        ///AfterSignPDF 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterSignPDFEventHandler m_AfterSignPDFDelegate;
        
        /// <summary>
        ///AfterAutoChageView 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterAutoChageViewEventHandler m_AfterAutoChageViewDelegate;
        
        /// <summary>
        ///AfterNormalSealBtnDown 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterNormalSealBtnDownEventHandler m_AfterNormalSealBtnDownDelegate;
        
        /// <summary>
        ///Ep_AfterDelSignature 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterDelSignatureEventHandler m_Ep_AfterDelSignatureDelegate;
        
        /// <summary>
        ///Ep_AfterSignPDF 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterSignPDFEventHandler m_Ep_AfterSignPDFDelegate;
        
        /// <summary>
        ///Ep_AfterAddComment 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterAddCommentEventHandler m_Ep_AfterAddCommentDelegate;
        
        /// <summary>
        ///Ep_AfterDelComment 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterDelCommentEventHandler m_Ep_AfterDelCommentDelegate;
        
        /// <summary>
        ///Ep_AfterControlReady 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterControlReadyEventHandler m_Ep_AfterControlReadyDelegate;
        
        /// <summary>
        ///Ep_AfterUpload 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_Ep_AfterUploadEventHandler m_Ep_AfterUploadDelegate;
        
        /// <summary>
        ///AfterAddComment 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterAddCommentEventHandler m_AfterAddCommentDelegate;
        
        /// <summary>
        ///AfterDeleteComment 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterDeleteCommentEventHandler m_AfterDeleteCommentDelegate;
        
        /// <summary>
        ///AfterUpdateCommentInfo 的委托
        ///</summary>
        public _DXSPDFComSDKEpEvents_AfterUpdateCommentInfoEventHandler m_AfterUpdateCommentInfoDelegate;
        
        /// <summary>
        ///向事件源注册的 Cookie
        ///</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterOpenFile() {
            // The null check means an event raised before a handler is assigned is dropped
            // silently instead of throwing NullReferenceException. Every interface method below
            // follows the same pattern with its own field.
            if ((this.m_AfterOpenFileDelegate != null)) {
                this.m_AfterOpenFileDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterCloseFile() {
            // Parameterless events like this one give the handler no data, only the fact that the
            // call happened.
            if ((this.m_AfterCloseFileDelegate != null)) {
                this.m_AfterCloseFileDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterControlReady() {
            if ((this.m_AfterControlReadyDelegate != null)) {
                this.m_AfterControlReadyDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterUploadFile() {
            if ((this.m_AfterUploadFileDelegate != null)) {
                this.m_AfterUploadFileDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterDelSignature() {
            // AfterDelSignature and Ep_AfterDelSignature are separate interface methods with
            // separate fields. A handler assigned to one field is not invoked when the other
            // method is called.
            if ((this.m_AfterDelSignatureDelegate != null)) {
                this.m_AfterDelSignatureDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterSignPDF() {
            if ((this.m_AfterSignPDFDelegate != null)) {
                this.m_AfterSignPDFDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterAutoChageView() {
            if ((this.m_AfterAutoChageViewDelegate != null)) {
                this.m_AfterAutoChageViewDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterNormalSealBtnDown() {
            if ((this.m_AfterNormalSealBtnDownDelegate != null)) {
                this.m_AfterNormalSealBtnDownDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterDelSignature() {
            if ((this.m_Ep_AfterDelSignatureDelegate != null)) {
                this.m_Ep_AfterDelSignatureDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterSignPDF() {
            if ((this.m_Ep_AfterSignPDFDelegate != null)) {
                this.m_Ep_AfterSignPDFDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterAddComment(string a) {
            // The string is passed by value here. If a handler reassigns its parameter, only its
            // own copy changes and nothing flows back to the COM caller, unlike AfterAddComment
            // below.
            if ((this.m_Ep_AfterAddCommentDelegate != null)) {
                this.m_Ep_AfterAddCommentDelegate(a);
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterDelComment(string a) {
            // Uses the same by-value forwarding as Ep_AfterAddComment. The string reaches the
            // handler exactly as received, including null if the caller passes null.
            if ((this.m_Ep_AfterDelCommentDelegate != null)) {
                this.m_Ep_AfterDelCommentDelegate(a);
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterControlReady() {
            if ((this.m_Ep_AfterControlReadyDelegate != null)) {
                this.m_Ep_AfterControlReadyDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void Ep_AfterUpload() {
            if ((this.m_Ep_AfterUploadDelegate != null)) {
                this.m_Ep_AfterUploadDelegate();
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterAddComment(ref string a) {
            // The ref parameter is forwarded by reference. If the handler assigns a new string to
            // it, for example replacing "x" with "y", the caller of AfterAddComment sees "y" when
            // the call returns. When no handler is set, a is left unchanged.
            if ((this.m_AfterAddCommentDelegate != null)) {
                this.m_AfterAddCommentDelegate(ref a);
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterDeleteComment(ref string a) {
            // Uses the same by-reference forwarding as AfterAddComment, so any value the handler
            // writes into a is the value the caller holds afterwards.
            if ((this.m_AfterDeleteCommentDelegate != null)) {
                this.m_AfterDeleteCommentDelegate(ref a);
            }
        }
        
        /// <summary>
        ///面向 COM 的事件源接口
        ///</summary>
        public void AfterUpdateCommentInfo(ref string a) {
            // This is the third ref-string event. The handler may rewrite the string, and that
            // rewritten value is the one visible on return.
            if ((this.m_AfterUpdateCommentInfoDelegate != null)) {
                this.m_AfterUpdateCommentInfoDelegate(ref a);
            }
        }
        
        /// <summary>
        /// The constructor resets the cookie and every delegate field explicitly before any caller
        /// can assign handlers.
        /// </summary>
        internal _DXSPDFComSDKEpEvents_SinkHelper() {
            // The cookie starts at zero until code holding the sink stores another value in this
            // public field.
            this.m_dwCookie = 0;
            // Starting every delegate at null makes each interface method's null check skip its
            // handler until one is assigned. These assignments repeat the CLR's default field
            // values, so removing them would not change behaviour.
            this.m_AfterOpenFileDelegate = null;
            this.m_AfterCloseFileDelegate = null;
            this.m_AfterControlReadyDelegate = null;
            this.m_AfterUploadFileDelegate = null;
            this.m_AfterDelSignatureDelegate = null;
            this.m_AfterSignPDFDelegate = null;
            this.m_AfterAutoChageViewDelegate = null;
            this.m_AfterNormalSealBtnDownDelegate = null;
            this.m_Ep_AfterDelSignatureDelegate = null;
            this.m_Ep_AfterSignPDFDelegate = null;
            this.m_Ep_AfterAddCommentDelegate = null;
            this.m_Ep_AfterDelCommentDelegate = null;
            this.m_Ep_AfterControlReadyDelegate = null;
            this.m_Ep_AfterUploadDelegate = null;
            this.m_AfterAddCommentDelegate = null;
            this.m_AfterDeleteCommentDelegate = null;
            // This is the last of the seventeen delegate resets, one for each forwarding method
            // above. A new event method needs its own field and its own reset here to keep that
            // one-to-one pairing.
            this.m_AfterUpdateCommentInfoDelegate = null;
        }
    }
}
