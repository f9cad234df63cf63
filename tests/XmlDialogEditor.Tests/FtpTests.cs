/*
 * Tests upload and download against a real FTP server, reached through Main. A class fixture
 * starts pyftpdlib on a free loopback port, serving its own temp folder to user editor with
 * password secret, and the tests in the class share it. Each test writes config.xml for that port,
 * runs a command through Run, then checks the exit code, the output and the files on either side.
 * The failure cases check two things: a missing remote file leaves the local file as it was, and a
 * wrong password puts nothing on the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Renlarix.XmlDialogEditor.Tests
{
    /// <summary>
    /// Debian's pyftpdlib on a free loopback port, serving a temp folder to user "editor".
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        public readonly string Folder = Directory.CreateTempSubdirectory().FullName;
        public readonly int Port;
        private readonly Process _process;

        public FtpServer()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so the
            // server can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // -w allows writing, so uploads are accepted; the user and password match what
            // Run.Config and the tests pass.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d \"" + Folder + "\" -u editor -P secret");
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            _process = Process.Start(start);
            // Both redirected streams are drained asynchronously, so the server process does not
            // stall on a full pipe.
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Polls the port every 100 ms until a connection succeeds. It gives up after 101
            // failed tries, about ten seconds, or as soon as the server process has exited, and
            // rethrows the last socket error.
            for (int i = 0; ; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    if (i == 100 || _process.HasExited) { throw; }
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Waiting after Kill makes sure the process is gone before the fixture is released.
            _process.Kill();
            _process.WaitForExit();
        }
    }

    public class FtpTests : IClassFixture<FtpServer>
    {
        private readonly FtpServer _server;

        public FtpTests(FtpServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Spot-checks a loaded dialog against the Guard text: its name, three entries including
        /// the header, one Id and one Text.
        /// </summary>
        private static void AssertGuard(XmlDialog d)
        {
            Assert.Equal("Guard", d.Name);
            Assert.Equal(3, d.Entries.Count);
            Assert.Equal(10, d.Entries[1].Id);
            Assert.Equal("Halt!", d.Entries[2].Text);
        }

        /// <summary>
        /// Uploads the Guard dialog, from a local file of the given name, through Main.
        /// </summary>
        private int UploadGuard(string local, string password, out string output)
        {
            File.WriteAllText(local, ExportTests.Guard);
            Run.Config(_server.Port, password, "en");
            return Run.Command(out output, "upload", local);
        }

        [Fact]
        public void UploadPutsTheDialogOnTheServerAndKeepsTheLocalFile()
        {
            // Right in the temp folder, where the upload makes its own copy.
            string local = Path.Combine(Path.GetTempPath(), "upload.npc");
            string output;
            Assert.Equal(0, UploadGuard(local, "secret", out output));

            Assert.Contains("Dialog saved", output);
            Assert.True(File.Exists(local));
            // The client names the remote file by the local file name alone, so the upload lands
            // directly in the server folder.
            AssertGuard(XmlIO.loadXmlDialog(Path.Combine(_server.Folder, "upload.npc")));
            File.Delete(local);
        }

        [Fact]
        public void DownloadBringsTheServersDialogIntoALocalFile()
        {
            File.WriteAllText(Path.Combine(_server.Folder, "download.npc"), ExportTests.Guard);
            string local = Path.Combine(Directory.CreateTempSubdirectory().FullName, "download.npc");
            Run.Config(_server.Port, "secret", "en");

            string output;
            Assert.Equal(0, Run.Command(out output, "download", local));

            Assert.Contains("Dialog loaded", output);
            AssertGuard(XmlIO.loadXmlDialog(local));
        }

        [Fact]
        public void DownloadOfAMissingFileReportsTheErrorAndKeepsTheLocalFile()
        {
            string local = Path.Combine(Directory.CreateTempSubdirectory().FullName, "missing.npc");
            // The local file holds the Guard dialog beforehand, so loading it afterwards shows the
            // failed download did not overwrite it.
            File.WriteAllText(local, ExportTests.Guard);
            Run.Config(_server.Port, "secret", "en");

            string output;
            Assert.NotEqual(0, Run.Command(out output, "download", local));

            Assert.Contains("Error", output);
            AssertGuard(XmlIO.loadXmlDialog(local));
        }

        [Fact]
        public void UploadWithAWrongPasswordReportsTheError()
        {
            string output;
            Assert.NotEqual(0, UploadGuard(Path.Combine(Directory.CreateTempSubdirectory().FullName, "refused.npc"), "wrong", out output));

            Assert.Contains("Error", output);
            // Nothing of that name appears in the server folder after the refused login.
            Assert.False(File.Exists(Path.Combine(_server.Folder, "refused.npc")));
        }
    }
}
