/*
 * Runs uploads end to end against the IMAP server named by the GmailServer setting, then reads the
 * mailbox back to check that every message arrived with its HTML normalized. Each test gets a
 * fresh temp folder, seeded with two HTML .eml messages, which serves as the source folder and as
 * the installation path. The log files are read back from that folder. Upload calls
 * backgroundWorker_DoWork directly on the test thread, and a timer closes any other form that
 * opens, recording that one did.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;
using Xunit;

namespace WelneLix.Tests
{
    /// <summary>
    /// A run, the uploads and the logs, against the local IMAP server that tests/run starts;
    /// App.config points the Gmail and Office 365 servers at it.
    /// </summary>
    public class RunTests
    {
        /// <summary>
        /// Must be "host:port": Landed parses the port with no fallback, unlike the 993 default in
        /// UploadMessages.
        /// </summary>
        private static readonly string Server = ConfigurationManager.AppSettings["GmailServer"];
        /// <summary>
        /// The same input as the normalizer's first chain minus its last piece. After upload, piece
        /// 39257 must be gone and 39270 present.
        /// </summary>
        private static readonly string Body = StringTable.Get(39209) + StringTable.Get(39241) + StringTable.Get(39257);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welnelix-" + Guid.NewGuid().ToString("N"));

        public RunTests()
        {
            Directory.CreateDirectory(this.folder);
            // Two messages, matching the count that the upload assertions expect.
            for (int i = 0; i < 2; i++)
            {
                MimeMessage message = new MimeMessage();
                message.From.Add(new MailboxAddress("Sender", "sender@example.com"));
                message.To.Add(new MailboxAddress("Reader", "reader@example.com"));
                message.Subject = "Message " + i;
                message.Body = new TextPart("html") { Text = Body };
                // The ".eml" extension matches the pattern that UploadMessages lists.
                message.WriteTo(Path.Combine(this.folder, i + ".eml"));
            }
        }

        /// <summary>
        /// Sets the format on a window that has a handle but is never shown (the gate acts at Load),
        /// then runs backgroundWorker_DoWork as the background worker does. Tells whether an error
        /// box came up.
        /// </summary>
        private bool Upload(int code, bool otherImapServer, string configuration, string account, string password)
        {
            using (MainWindow window = new MainWindow())
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Reading Handle creates the window handle without showing the window, so Load
                // never trims the format list and codes up to 37 stay valid. BeginInvoke, used by
                // display_error, needs that handle.
                IntPtr handle = window.Handle;
                bool errorShown = false;
                // Any form other than the window is taken to be the error box. Setting
                // DialogResult closes it and ends its modal loop.
                answer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != window)
                        {
                            errorShown = true;
                            open.DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                };
                // Points the logs at the temp folder, where the tests look for Debug.txt and
                // AllProperties_WelneLix.txt.
                window.strInstallationPath = this.folder;
                window.Set("strSourceDirectory", this.folder);
                window.Get<ComboBox>("saveFormatComboBox").SelectedIndex = code;
                window.Get<CheckBox>("additionalOptionCheckBox").Checked = otherImapServer;
                window.Get<TextBox>("configurationTextBox").Text = configuration;
                window.Get<TextBox>("accountTextBox").Text = account;
                window.Get<TextBox>("passwordTextBox").Text = password;
                answer.Start();
                // The sender and event args are passed as null.
                window.Call("backgroundWorker_DoWork", null, null);
                // Runs the queued BeginInvoke, so an error box opens now and the timer can close
                // it before errorShown is read.
                Application.DoEvents();
                return errorShown;
            }
        }

        private static string[] Landed(string account)
        {
            using (ImapClient client = new ImapClient())
            {
                string[] hostAndPort = Server.Split(':');
                client.Connect(hostAndPort[0], int.Parse(hostAndPort[1]));
                // Logs in with the same password that the passing uploads use.
                client.Authenticate(account, "secret");
                // The mailbox is looked up by the formatted current time, so the upload must have
                // appended to a folder with that name.
                IMailFolder mailbox = client.GetFolder(DateTime.Now.ToString(StringTable.Get(3668)));
                mailbox.Open(FolderAccess.ReadOnly);
                return Enumerable.Range(0, mailbox.Count).Select(i => mailbox.GetMessage(i).HtmlBody).ToArray();
            }
        }

        [Theory]
        [InlineData(28, false, false)]
        [InlineData(37, true, true)]
        [InlineData(29, false, false)]
        [InlineData(32, false, true)]
        public void EachServiceLandsTheSourceMessagesNormalized(int code, bool otherImapServer, bool serverInWindow)
        {
            // A new account name per run keeps messages from earlier runs out of the expected
            // count of 2.
            string account = "user" + Guid.NewGuid().ToString("N");

            // Rows with serverInWindow false leave the configuration box empty, so those uploads
            // cannot take the address from that box.
            Assert.False(this.Upload(code, otherImapServer, serverInWindow ? Server : "", account, "secret"));

            string[] bodies = Landed(account);
            Assert.Equal(2, bodies.Length);
            Assert.All(bodies, body => Assert.Contains(StringTable.Get(39270), body));
            Assert.All(bodies, body => Assert.DoesNotContain(StringTable.Get(39257), body));
        }

        [Fact]
        public void UploadWritesOnePropertiesLinePerMessage()
        {
            // UploadMessages writes one Date, From and Subject line for each file it appends. Two
            // source messages give two lines.
            this.Upload(29, false, "", "user" + Guid.NewGuid().ToString("N"), "secret");

            string[] lines = File.ReadAllLines(Path.Combine(this.folder, "AllProperties_WelneLix.txt"));
            Assert.Equal(2, lines.Length);
            Assert.Contains(lines, line => line.Contains("Message 0") && line.Contains("sender@example.com"));
        }

        [Fact]
        public void WrongPasswordIsLoggedToDebugTxtAndShown()
        {
            // Authenticate throws before any message is read, so no properties line is written and
            // only the error reaches Debug.txt.
            Assert.True(this.Upload(28, false, "", "user" + Guid.NewGuid().ToString("N"), "wrong"));

            Assert.Single(File.ReadAllLines(Path.Combine(this.folder, "Debug.txt")));
            Assert.False(File.Exists(Path.Combine(this.folder, "AllProperties_WelneLix.txt")));
        }

        [Fact]
        public void RunLocksTheOptionsUntilItEnds()
        {
            using (MainWindow window = Window.Shown())
            {
                Control[] options =
                {
                    window.Get<Button>("convertButton"), window.Get<Button>("sourceFolderButton"),
                    window.Get<TextBox>("sourceFolderTextBox"), window.Get<TextBox>("accountTextBox"),
                    window.Get<TextBox>("passwordTextBox"),
                };
                Label status = window.Get<Label>("statusLabel");

                // The click runs StartRun, which is expected to lock these options and show status
                // text 3015 right away.
                window.Get<Button>("convertButton").PerformClick();

                Assert.All(options, option => Assert.False(option.Enabled));
                Assert.True(status.Enabled);
                Assert.Equal(StringTable.Get(3015), status.Text);
                DateTime deadline = DateTime.Now.AddSeconds(10);
                // RunWorkerCompleted re-enables the controls through Invoke on the UI thread. The
                // loop pumps messages for up to 10 seconds until convertButton is enabled again.
                while (!options[0].Enabled && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.All(options, option => Assert.True(option.Enabled));
                Assert.False(status.Enabled);
            }
        }
    }
}
