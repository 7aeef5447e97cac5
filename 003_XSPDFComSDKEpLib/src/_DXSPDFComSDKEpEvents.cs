/*
 * Turns the control's COM connection-point callbacks into .NET events: an interface declares the
 * seventeen callbacks, a delegate type mirrors each one, and the event provider keeps subscribers
 * on a sink helper. The provider is built on the control object. The first handler added to any of
 * its events looks up the connection point for the interface's GUID and advises one sink helper,
 * and from then on all events share that sink and its cookie. Removing handlers never unadvises;
 * only Dispose does, and a handler added after Dispose advises a fresh sink.
 */
namespace XSPDFComSDKEpLib {
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The control's event source interface, through which the control calls each advised sink.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7418939f-e821-482d-9804-d787fa98a483")]
    public interface _DXSPDFComSDKEpEvents {
        void AfterOpenFile();
        void AfterCloseFile();
        void AfterControlReady();
        void AfterUploadFile();
        void AfterDelSignature();
        void AfterSignPDF();
        void AfterAutoChageView();
        void AfterNormalSealBtnDown();
        void Ep_AfterDelSignature();
        void Ep_AfterSignPDF();
        void Ep_AfterAddComment(string a);
        void Ep_AfterDelComment(string a);
        void Ep_AfterControlReady();
        void Ep_AfterUpload();
        /// <summary>
        /// Unlike the Ep_ comment callbacks above, which get the string by value, these three take
        /// it by ref, so whatever the callee assigns is visible to the caller once the call
        /// returns.
        /// </summary>
        void AfterAddComment(ref string a);
        void AfterDeleteComment(ref string a);
        void AfterUpdateCommentInfo(ref string a);
    }

    /// <summary>
    /// There is one delegate type per interface method, with that method's parameters; the provider
    /// event of the same name accepts handlers of this type.
    /// </summary>
    public delegate void _DXSPDFComSDKEpEvents_AfterOpenFileEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterCloseFileEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterControlReadyEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterUploadFileEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterDelSignatureEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterSignPDFEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterAutoChageViewEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_AfterNormalSealBtnDownEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterDelSignatureEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterSignPDFEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterAddCommentEventHandler(string a);

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterDelCommentEventHandler(string a);

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterControlReadyEventHandler();

    public delegate void _DXSPDFComSDKEpEvents_Ep_AfterUploadEventHandler();

    /// <summary>
    /// These keep the by-ref parameter, so a handler lambda must be written with an explicit (ref
    /// string a) and may assign to a.
    /// </summary>
    public delegate void _DXSPDFComSDKEpEvents_AfterAddCommentEventHandler(ref string a);

    public delegate void _DXSPDFComSDKEpEvents_AfterDeleteCommentEventHandler(ref string a);

    public delegate void _DXSPDFComSDKEpEvents_AfterUpdateCommentInfoEventHandler(ref string a);

    /// <summary>
    /// Owns the sink helper: on the first subscription it advises one sink to the control's
    /// connection point for _DXSPDFComSDKEpEvents, and each event combines its handlers on the
    /// sink's delegate field. Dispose unadvises the sink with the cookie it was given.
    /// </summary>
    public sealed class _DXSPDFComSDKEpEvents_EventProvider : System.IDisposable {
        /// <summary>
        /// Set once by the constructor; only Init reads it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Null until Init's first lookup, and Dispose unadvises through it. Init assigns it before
        /// m_SinkHelper, so whenever m_SinkHelper is non-null this field is set.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The single advised sink, which is null before the first subscription and again after
        /// Dispose; Init, every remove accessor and Dispose branch on that null.
        /// </summary>
        private _DXSPDFComSDKEpEvents_SinkHelper m_SinkHelper;

        public _DXSPDFComSDKEpEvents_EventProvider(object pointContainer) {
            // The cast runs here, so an object that is not a connection-point container fails at
            // construction with InvalidCastException rather than on the first subscription.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        /// <summary>
        /// Returns the cached sink and creates and advises one only when none is held, so the add
        /// accessors of all events share one Advise and one cookie.
        /// </summary>
        private _DXSPDFComSDKEpEvents_SinkHelper Init() {
            if ((this.m_SinkHelper == null)) {
                // The IID comes from the interface's GuidAttribute. If the container has no
                // connection point for it, the failure surfaces as an exception and no sink is
                // cached, so the next subscription tries again.
                System.Guid riid = typeof(_DXSPDFComSDKEpEvents).GUID;
                this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
                _DXSPDFComSDKEpEvents_SinkHelper sinkHelper = new _DXSPDFComSDKEpEvents_SinkHelper();
                // Advise writes the cookie straight into the new sink's field, and the sink is
                // cached only after Advise returns, so a failing Advise leaves m_SinkHelper null.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                this.m_SinkHelper = sinkHelper;
            }
            return this.m_SinkHelper;
        }

        public event _DXSPDFComSDKEpEvents_AfterOpenFileEventHandler AfterOpenFile {
            add {
                // Each add accessor advises on demand through Init and then combines the handler
                // onto the sink's matching delegate field; every event below follows the same two
                // steps.
                this.Init().m_AfterOpenFileDelegate += value;
            }
            remove {
                // Removal does nothing when there is no sink, which is the case before any
                // subscription and after Dispose. Removal never unadvises, so the sink stays
                // advised even after its last handler is removed.
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterOpenFileDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterCloseFileEventHandler AfterCloseFile {
            add {
                this.Init().m_AfterCloseFileDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterCloseFileDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterControlReadyEventHandler AfterControlReady {
            add {
                this.Init().m_AfterControlReadyDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterControlReadyDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterUploadFileEventHandler AfterUploadFile {
            add {
                this.Init().m_AfterUploadFileDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterUploadFileDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterDelSignatureEventHandler AfterDelSignature {
            add {
                this.Init().m_AfterDelSignatureDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterDelSignatureDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterSignPDFEventHandler AfterSignPDF {
            add {
                this.Init().m_AfterSignPDFDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterSignPDFDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterAutoChageViewEventHandler AfterAutoChageView {
            add {
                this.Init().m_AfterAutoChageViewDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterAutoChageViewDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterNormalSealBtnDownEventHandler AfterNormalSealBtnDown {
            add {
                this.Init().m_AfterNormalSealBtnDownDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterNormalSealBtnDownDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterDelSignatureEventHandler Ep_AfterDelSignature {
            add {
                this.Init().m_Ep_AfterDelSignatureDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterDelSignatureDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterSignPDFEventHandler Ep_AfterSignPDF {
            add {
                this.Init().m_Ep_AfterSignPDFDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterSignPDFDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterAddCommentEventHandler Ep_AfterAddComment {
            add {
                this.Init().m_Ep_AfterAddCommentDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterAddCommentDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterDelCommentEventHandler Ep_AfterDelComment {
            add {
                this.Init().m_Ep_AfterDelCommentDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterDelCommentDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterControlReadyEventHandler Ep_AfterControlReady {
            add {
                this.Init().m_Ep_AfterControlReadyDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterControlReadyDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_Ep_AfterUploadEventHandler Ep_AfterUpload {
            add {
                this.Init().m_Ep_AfterUploadDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_Ep_AfterUploadDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterAddCommentEventHandler AfterAddComment {
            add {
                this.Init().m_AfterAddCommentDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterAddCommentDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterDeleteCommentEventHandler AfterDeleteComment {
            add {
                this.Init().m_AfterDeleteCommentDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterDeleteCommentDelegate -= value;
                }
            }
        }

        public event _DXSPDFComSDKEpEvents_AfterUpdateCommentInfoEventHandler AfterUpdateCommentInfo {
            add {
                this.Init().m_AfterUpdateCommentInfoDelegate += value;
            }
            remove {
                if ((this.m_SinkHelper != null)) {
                    this.m_SinkHelper.m_AfterUpdateCommentInfoDelegate -= value;
                }
            }
        }

        /// <summary>
        /// Unadvises with the cookie that Advise returned, then drops the sink and with it every
        /// handler subscribed through this provider. Calling it again, or when nothing was ever
        /// subscribed, does nothing. m_ConnectionPoint is kept, but Init looks it up afresh on the
        /// next subscription.
        /// </summary>
        public void Dispose() {
            if ((this.m_SinkHelper != null)) {
                this.m_ConnectionPoint.Unadvise(this.m_SinkHelper.m_dwCookie);
                this.m_SinkHelper = null;
            }
        }
    }
}
