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
        private delegate void ThreadFilesdowload();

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
            this.CheckAndDownloadRelatedSourceFiles();
        }

        private void sourceFolderButton_Click(object sender, EventArgs e)
        {
            if (this.cfd574006a43312a6af7228b4acc05a64.ShowDialog() == DialogResult.OK)
            {
                this.strSourceDirectory = this.cfd574006a43312a6af7228b4acc05a64.SelectedPath;
                this.cc44afad711e37872361a4de0e08f9a1e.Text = this.strSourceDirectory;
            }
        }

        /// <summary>
        /// Body of the thread that CheckAndDownloadRelatedSourceFiles starts: the background worker
        /// runs do_job, and its completion gives the options back.
        /// </summary>
        private void thread_dummy()
        {
            this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.Invoke(new ThreadFilesdowload(delegate
            {
                this.c1d07a48d42ed253437c31b30088c09df.Enabled = true;
                this.c2042ee367308717c9c00684e3da73c7b.Enabled = true;
                this.cc44afad711e37872361a4de0e08f9a1e.Enabled = true;
                this.ca6a4515713ba0bca4d84ea7b10b2f3c2.Enabled = true;
                this.c4cbb7c138812c3e7c15aa22ac84d0ebf.Enabled = true;
                this.cd43d7a0c753cc00418e4f311d79844f1.Text = string.Empty;
                this.cd43d7a0c753cc00418e4f311d79844f1.Enabled = false;
            }));
        }

        /// <summary>
        /// Shows the error box on the UI thread. BeginInvoke lets the worker that reports the error
        /// go on without waiting for the box to close.
        /// </summary>
        private void display_error()
        {
            base.BeginInvoke(new ThreadFilesdowload(delegate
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
        /// "host:port"; a bare host means port 993. A failure reaches do_job, which logs and shows it.
        /// </summary>
        private void UploadMessages(string server)
        {
            string[] hostAndPort = server.Split(':');
            using (ImapClient client = new ImapClient())
            {
                client.Connect(hostAndPort[0], hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 993);
                client.Authenticate(this.ca6a4515713ba0bca4d84ea7b10b2f3c2.Text, this.c4cbb7c138812c3e7c15aa22ac84d0ebf.Text);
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
