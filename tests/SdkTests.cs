/*
 * Tests the event provider against a stub control that records advised sinks. Each test attaches
 * handlers to the provider, then fires events straight into the recorded sink to check routing,
 * ref-string round trips and behaviour when no handler is attached. Disposal is checked by
 * watching the stub's sink list empty.
 */
using System.Collections.Generic;
using System.Linq;
using XSPDFComSDKEpLib;
using Xunit;

namespace Tests
{
    public class SdkTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance per test, so every test starts with a fresh stub
        /// and an empty sink list.
        /// </summary>
        private readonly Stubs.XSPDFComSDKEp control = new Stubs.XSPDFComSDKEp();

        private _DXSPDFComSDKEpEvents Sink
        {
            // Single throws unless exactly one sink is advised, so each test fails if the provider
            // advises none or several.
            get { return control.Sinks.Single(); }
        }

        [Fact]
        public void HandlersGetTheirEventsAndARefStringComesBack()
        {
            _DXSPDFComSDKEpEvents_EventProvider provider = new _DXSPDFComSDKEpEvents_EventProvider(control);
            List<string> seen = new List<string>();
            provider.AfterOpenFile += () => seen.Add("open");
            provider.Ep_AfterAddComment += a => seen.Add(a);
            // The handler changes the ref argument, and the assertion below shows that change
            // reaching the caller's variable.
            provider.AfterAddComment += (ref string a) => a += " (seen)";

            string comment = "note";
            Sink.AfterOpenFile();
            Sink.Ep_AfterAddComment("ep note");
            Sink.AfterAddComment(ref comment);

            Assert.Equal(new[] { "open", "ep note" }, seen);
            Assert.Equal("note (seen)", comment);
        }

        [Fact]
        public void AnEventWithNoHandlerOrARemovedOneDoesNothing()
        {
            _DXSPDFComSDKEpEvents_EventProvider provider = new _DXSPDFComSDKEpEvents_EventProvider(control);
            int calls = 0;
            _DXSPDFComSDKEpEvents_AfterCloseFileEventHandler handler = () => calls++;
            provider.AfterCloseFile += handler;
            provider.AfterCloseFile -= handler;

            string comment = "note";
            // Sink must still find one advised sink here, so this test expects removing the last
            // handler to leave it advised.
            Sink.AfterCloseFile();
            // No handler is attached for this event, so the ref string must come back unchanged.
            Sink.AfterDeleteComment(ref comment);

            Assert.Equal(0, calls);
            Assert.Equal("note", comment);
        }

        [Fact]
        public void OneSinkIsAdvisedAndDisposeUnadvisesIt()
        {
            _DXSPDFComSDKEpEvents_EventProvider provider = new _DXSPDFComSDKEpEvents_EventProvider(control);
            provider.AfterOpenFile += () => { };
            provider.AfterSignPDF += () => { };
            // Two different events share a single sink.
            Assert.Single(control.Sinks);

            provider.Dispose();

            Assert.Empty(control.Sinks);
        }
    }
}
