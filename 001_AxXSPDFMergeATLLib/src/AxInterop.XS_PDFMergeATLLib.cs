/*
 * Hosts an ActiveX control, identified by its CLSID, in a Windows Forms AxHost so managed code can
 * call it. AttachInterfaces casts the hosted control's object to its interface and stores it in
 * ocx. Each public method forwards its arguments to ocx, or throws InvalidActiveXStateException
 * while ocx is unset, so calls work only after attachment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxXS_PDFMergeATLLib
{
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{e8e643ef-b07b-4541-b417-dbc08fc7fbc5}")]
    public class AxXSMergServer : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds; every forwarding method checks it first.
        /// </summary>
        private XS_PDFMergeATLLib.IXSMergServer ocx = null;

        /// <summary>
        /// The base constructor takes the same CLSID as the class attribute, written without
        /// braces.
        /// </summary>
        public AxXSMergServer() : base("e8e643ef-b07b-4541-b417-dbc08fc7fbc5")
        {
        }
        public virtual void AddMergeData(string cODE)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("AddMergeData", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.AddMergeData(cODE);
        }

        /// <summary>
        /// Returns the control's integer result unchanged.
        /// </summary>
        public virtual int MergeFile(string strPath, string passWord)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("MergeFile", AxHost.ActiveXInvokeKind.MethodInvoke);

            return ocx.MergeFile(strPath, passWord);
        }

        public virtual void SetLogFile(string logPath)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetLogFile", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetLogFile(logPath);
        }

        public virtual void RemoveAll()
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("RemoveAll", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.RemoveAll();
        }

        public virtual void AddMergeDataFromFile(string strFilePath)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("AddMergeDataFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.AddMergeDataFromFile(strFilePath);
        }

        /// <summary>
        /// AxHost calls this once the control exists; any exception is swallowed, leaving ocx null
        /// so later method calls throw instead.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (XS_PDFMergeATLLib.IXSMergServer)GetOcx();
            }
            catch (Exception) { }
        }
    }
}
