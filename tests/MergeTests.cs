/*
 * Drives AxXSMergServer with the stub merge control attached through Example.Program.Attach. The
 * tests check that items added as text and from a file reach the target file in call order, that
 * their count is returned and one log line written, and that RemoveAll empties the list. They also
 * check that every call on a wrapper with no control attached throws InvalidActiveXStateException.
 */
using System.IO;
using System.Windows.Forms;
using AxXS_PDFMergeATLLib;
using Xunit;

namespace Tests
{
    public class MergeTests
    {
        private static AxXSMergServer AttachedServer()
        {
            AxXSMergServer server = new AxXSMergServer();
            Example.Program.Attach(server, new Stubs.XSMergServer());
            return server;
        }

        [Fact]
        public void ItemsOfBothKindsReachTheFileAndTheirCountComesBack()
        {
            // GetTempFileName creates each file empty, so the target exists and the stub's
            // MergeFile does not return -1.
            string target = Path.GetTempFileName(), source = Path.GetTempFileName(), log = Path.GetTempFileName();
            File.WriteAllText(source, "from a file");
            AxXSMergServer server = AttachedServer();

            server.AddMergeData("plain");
            server.AddMergeDataFromFile(source);
            server.SetLogFile(log);

            Assert.Equal(2, server.MergeFile(target, "secret"));
            Assert.Equal(new[] { "plain", "from a file" }, File.ReadAllLines(target));
            Assert.Single(File.ReadAllLines(log));
        }

        [Fact]
        public void AfterRemoveAllNothingIsMerged()
        {
            string target = Path.GetTempFileName();
            AxXSMergServer server = AttachedServer();
            server.AddMergeData("gone");

            server.RemoveAll();

            Assert.Equal(0, server.MergeFile(target, ""));
            Assert.Equal("", File.ReadAllText(target));
        }

        [Fact]
        public void EveryCallWithNoControlAttachedThrows()
        {
            AxXSMergServer server = new AxXSMergServer();

            // Without Attach the wrapper holds no control, and the test expects each of the five
            // calls to throw.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => server.AddMergeData("a"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => server.AddMergeDataFromFile("a"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => server.SetLogFile("a"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => server.RemoveAll());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => server.MergeFile("a", "b"));
        }
    }
}
