using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;

namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        public MainWindow()
        {
            this.InitializeComponent();
            this.strInstallationPath = Application.StartupPath;
            this.Text = this.applicationTitle;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            this.ResetSettings();
        }

        private void convertButton_Click(object sender, EventArgs e)
        {
            this.StartRun();
        }

        private void sourceFolderButton_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.strSourceDirectory = this.folderBrowserDialog.SelectedPath;
                this.sourceFolderTextBox.Text = this.strSourceDirectory;
            }
        }

        /// <summary>
        /// Body of the thread that StartRun starts: the background worker runs
        /// backgroundWorker_DoWork, and its completion gives the options back.
        /// </summary>
        private void RunWorker()
        {
            this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.Invoke(new MethodInvoker(delegate
            {
                this.convertButton.Enabled = true;
                this.sourceFolderButton.Enabled = true;
                this.sourceFolderTextBox.Enabled = true;
                this.accountTextBox.Enabled = true;
                this.passwordTextBox.Enabled = true;
                this.statusLabel.Text = string.Empty;
                this.statusLabel.Enabled = false;
            }));
        }

        /// <summary>
        /// Shows the error box on the UI thread. BeginInvoke lets the worker that reports the error
        /// go on without waiting for the box to close.
        /// </summary>
        private void display_error()
        {
            base.BeginInvoke(new MethodInvoker(delegate
            {
                MessageBox.Show(this, "The run stopped on an error; Debug.txt tells which.", this.applicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
        }

        private void IMAPOption()
        {
            this.UploadMessages(this.configurationTextBox.Text);
        }

        private void GmailOption()
        {
            this.UploadMessages(ConfigurationManager.AppSettings["GmailServer"]);
        }

        private void Office365Option()
        {
            this.UploadMessages(ConfigurationManager.AppSettings["Office365Server"]);
        }

        private void ExchangeServerOption()
        {
            this.UploadMessages(this.configurationTextBox.Text);
        }

        /// <summary>
        /// Appends every .eml message of the source folder, its HTML body normalized, to the mailbox
        /// folder named by the destination text, created when absent. The server is "host" or
        /// "host:port"; a bare host means port 993. A failure reaches backgroundWorker_DoWork, which
        /// logs and shows it.
        /// </summary>
        private void UploadMessages(string server)
        {
            string[] hostAndPort = server.Split(':');
            using (ImapClient client = new ImapClient())
            {
                client.Connect(hostAndPort[0], hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 993);
                client.Authenticate(this.accountTextBox.Text, this.passwordTextBox.Text);
                IMailFolder folder;
                try
                {
                    folder = client.GetFolder(this.destinationPathTextBox.Text);
                }
                catch (FolderNotFoundException)
                {
                    folder = client.GetFolder(client.PersonalNamespaces[0]).Create(this.destinationPathTextBox.Text, true);
                }
                foreach (string file in Directory.GetFiles(this.strSourceDirectory, "*.eml"))
                {
                    MimeMessage message = MimeMessage.Load(file);
                    TextPart htmlPart = message.BodyParts.OfType<TextPart>().FirstOrDefault(part => part.IsHtml);
                    if (htmlPart != null)
                    {
                        string html = htmlPart.Text;
                        this.NormalizeHtmlBody(ref html);
                        htmlPart.Text = html;
                    }
                    this.WriteAllProperty(message.Date + "\t" + message.From + "\t" + message.Subject);
                    folder.Append(message);
                }
                client.Disconnect(true);
            }
        }
    }
}
