/*
 * Checks that AxPDFReaderEventMulticaster turns control callbacks into the reader's .NET events,
 * with the wrapped reader as sender and the arguments carried into the event-args object, and that
 * callbacks with no handler attached are ignored.
 */
using System;
using AxiWebPDF;
using Xunit;

namespace Tests
{
    public class ReaderTests
    {
        [Fact]
        public void EventsReachTheirHandlersWithTheReaderAsSender()
        {
            AxPDFReader reader = new AxPDFReader();
            object menuSender = null, openSender = null;
            IPDFReaderEvents_OnMenuClickEvent menu = null;
            EventArgs open = null;
            reader.OnMenuClick += (s, e) => { menuSender = s; menu = e; };
            reader.OnOpen += (s, e) => { openSender = s; open = e; };

            // The multicaster wraps the reader, so calling its methods stands in for the control
            // firing events.
            AxPDFReaderEventMulticaster control = new AxPDFReaderEventMulticaster(reader);
            control.OnMenuClick(4, "Print");
            control.OnOpen();

            Assert.Same(reader, menuSender);
            Assert.Equal(4, menu.index);
            Assert.Equal("Print", menu.caption);
            Assert.Same(reader, openSender);
            Assert.NotNull(open);
        }

        [Fact]
        public void AnEventWithNoHandlerDoesNothing()
        {
            AxPDFReaderEventMulticaster control = new AxPDFReaderEventMulticaster(new AxPDFReader());

            // Record.Exception returns null when the call throws nothing, so this asserts that a
            // missing handler is tolerated.
            Assert.Null(Record.Exception(() => control.OnStatus("ready")));
            Assert.Null(Record.Exception(() => control.OnClose()));
        }
    }
}
