// A stand-in for the SDK ActiveX control whose events XSPDFComSDKEpLib delivers. There is no COM
// here: this class plays the control's connection point for _DXSPDFComSDKEpEvents, keeping the
// sinks advised to it so that a caller can raise the control's events through them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using XSPDFComSDKEpLib;

namespace Stubs
{
    public class XSPDFComSDKEp : IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _DXSPDFComSDKEpEvents> sinks = new Dictionary<int, _DXSPDFComSDKEpEvents>();

        private int lastCookie;

        /// <summary>
        /// The advised sinks, through which the control's events are raised.
        /// </summary>
        public ICollection<_DXSPDFComSDKEpEvents> Sinks
        {
            get { return sinks.Values; }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DXSPDFComSDKEpEvents).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_DXSPDFComSDKEpEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    }
}
