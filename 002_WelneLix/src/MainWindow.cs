using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private void CheckAndDownloadRelatedSourceFiles()
        {
            try
            {
                // Controls may only be touched on the thread that created them. From any other
                // thread, the method re-runs itself on the UI thread through Invoke.
                if (!this.c52bfdaf40b57f97514ba483327787763.InvokeRequired)
                {
                    this.cd43d7a0c753cc00418e4f311d79844f1.Enabled = true;
                    ThreadStart threadStart = new ThreadStart(this.thread_dummy);
                    cc00f79e1c395a4b019a826cf6fd1bdeb = new Thread(threadStart);

                    if (cc00f79e1c395a4b019a826cf6fd1bdeb != null)
                    {
                        cd43d7a0c753cc00418e4f311d79844f1.Text = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3015);

                        c1d07a48d42ed253437c31b30088c09df.Enabled = false;
                        c2042ee367308717c9c00684e3da73c7b.Enabled = false;
                        cc44afad711e37872361a4de0e08f9a1e.Enabled = false;
                        ca6a4515713ba0bca4d84ea7b10b2f3c2.Enabled = false;
                        c4cbb7c138812c3e7c15aa22ac84d0ebf.Enabled = false;
                    }
                    // The options are disabled before Start so they cannot change while the
                    // background thread runs.
                    cc00f79e1c395a4b019a826cf6fd1bdeb.Start();
                }
                else
                {
                    MainWindow.ThreadFilesdowload threadFilesdowload = new MainWindow.ThreadFilesdowload(this.CheckAndDownloadRelatedSourceFiles);
                    base.Invoke(threadFilesdowload);
                }
            }
            catch
            {
                this.display_error();
            }
        }

        /// <summary>
        /// Same sequence as CheckAndDownloadRelatedSourceFiles. The Invoke branch re-enters this
        /// method rather than the other one.
        /// </summary>
        private void CheckAndDownloadRelatedSourceFiles1()
        {
            try
            {
                if (!this.c52bfdaf40b57f97514ba483327787763.InvokeRequired)
                {
                    this.cd43d7a0c753cc00418e4f311d79844f1.Enabled = true;
                    cc00f79e1c395a4b019a826cf6fd1bdeb = new Thread(new ThreadStart(this.thread_dummy));
                    if (cc00f79e1c395a4b019a826cf6fd1bdeb != null)
                    {
                        cd43d7a0c753cc00418e4f311d79844f1.Text = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3015);

                        c1d07a48d42ed253437c31b30088c09df.Enabled = false;
                        c2042ee367308717c9c00684e3da73c7b.Enabled = false;
                        cc44afad711e37872361a4de0e08f9a1e.Enabled = false;
                        ca6a4515713ba0bca4d84ea7b10b2f3c2.Enabled = false;
                        c4cbb7c138812c3e7c15aa22ac84d0ebf.Enabled = false;
                    }

                    cc00f79e1c395a4b019a826cf6fd1bdeb.Start();
                }
                else
                {
                    MainWindow.ThreadFilesdowload threadFilesdowload = new MainWindow.ThreadFilesdowload(this.CheckAndDownloadRelatedSourceFiles1);
                    object obj = base.Invoke(threadFilesdowload);
                }
            }
            catch
            {
                this.display_error();
            }
        }

        /// <summary>
        /// Runs on the background worker. Codes 28, 30 and 34 to 37 use IMAP when the box is
        /// checked and Gmail otherwise. Codes 29 and 31 go to Office 365, and 32 and 33 go to
        /// Exchange Server. Any other code does nothing here.
        /// </summary>
        private void do_job(object sender1, DoWorkEventArgs e1)
        {
            try
            {
                if ((cc558b9b21df8ddb748bd3e6316ddade1 == 28 || cc558b9b21df8ddb748bd3e6316ddade1 == 30) || (cc558b9b21df8ddb748bd3e6316ddade1 == 34 || cc558b9b21df8ddb748bd3e6316ddade1 == 35 || cc558b9b21df8ddb748bd3e6316ddade1 == 36 || cc558b9b21df8ddb748bd3e6316ddade1 == 37))
                {
                    if (cafe5ebb7b8c3b306c4d8775cf7193795.Checked)
                        IMAPOption();
                    else
                        GmailOption();
                }
                else
                {
                    if (cc558b9b21df8ddb748bd3e6316ddade1 == 29 || cc558b9b21df8ddb748bd3e6316ddade1 == 31)
                        Office365Option();
                    else if (cc558b9b21df8ddb748bd3e6316ddade1 == 32 || cc558b9b21df8ddb748bd3e6316ddade1 == 33)
                        ExchangeServerOption();
                }
            }
            catch
            {
            }
        }

        private void btnstopOK_Click(object sender, EventArgs e)
        {
            string str;
            string selectedPath;
            DirectoryInfo directoryInfo;
            string fileName;
            DateTime now;
            // Codes 4 and 21 write a single file and use the save dialog. Every other code picks a
            // folder.
            if (cc558b9b21df8ddb748bd3e6316ddade1 != 4 && cc558b9b21df8ddb748bd3e6316ddade1 != 21)
            {
                if (cfd574006a43312a6af7228b4acc05a64.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    now = DateTime.Now;
                    str = now.ToString(A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3668));
                    selectedPath = cfd574006a43312a6af7228b4acc05a64.SelectedPath;
                    // The timestamp is added only when the name still equals the default, so
                    // repeated runs with the default name get distinct paths. A custom name is
                    // used as given.
                    if (c64bc6b6b2a685924e2c48b093a5d7c3c != A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3140))
                    {
                        selectedPath = string.Concat(new string[] { selectedPath, A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5617), c64bc6b6b2a685924e2c48b093a5d7c3c });
                    }
                    else
                    {
                        selectedPath = string.Concat(new string[] { selectedPath, A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5617), c64bc6b6b2a685924e2c48b093a5d7c3c, A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5576), str });
                    }
                    // For codes 24 and 25, a file is created at the chosen path, and a separate
                    // folder is created at that path plus a suffix. The text box then shows the
                    // folder, not the file.
                    if (cc558b9b21df8ddb748bd3e6316ddade1 == 24 || cc558b9b21df8ddb748bd3e6316ddade1 == 25)
                    {
                        cd0f5da01872429509b1266daa1e17402 = selectedPath;
                        File.Create(cd0f5da01872429509b1266daa1e17402);
                        cd0f5da01872429509b1266daa1e17402 = selectedPath + A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5663);
                        Directory.CreateDirectory(cd0f5da01872429509b1266daa1e17402);
                        c50ac9adbdfa9d4176e482aaf52c94fbc.Text = cd0f5da01872429509b1266daa1e17402;
                    }
                    else
                    {
                        // CreateDirectory does nothing if the folder already exists, so reusing a
                        // name does not fail here.
                        directoryInfo = Directory.CreateDirectory(selectedPath);
                        c50ac9adbdfa9d4176e482aaf52c94fbc.Text = selectedPath;
                    }
                    cad1261159eb4f5f50ecc5fd109af1896 = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5579);
                    if (cc558b9b21df8ddb748bd3e6316ddade1 == 24 || cc558b9b21df8ddb748bd3e6316ddade1 == 25)
                    {
                        // Codes 24 and 25 also keep the output folder in a second field, so it
                        // holds the suffixed folder, not the file.
                        cc448d624f750f8404605464baee68ec6 = c50ac9adbdfa9d4176e482aaf52c94fbc.Text;
                    }
                }
            }
            else
            {
                if (cc558b9b21df8ddb748bd3e6316ddade1 == 4)
                {
                    now = DateTime.Now;
                    str = now.ToString(A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3668));
                    fileName = string.Empty;
                    if (c64bc6b6b2a685924e2c48b093a5d7c3c != A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3140))
                    {
                        // The null fallback keeps the dialog's FileName from being set to null.
                        fileName = c64bc6b6b2a685924e2c48b093a5d7c3c ?? string.Empty;
                    }
                    else
                    {
                        fileName = c64bc6b6b2a685924e2c48b093a5d7c3c + A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5576) + str;
                    }
                    cd0027bb0fbbd785d582c0608d474110a.FileName = fileName;
                    if (cd0027bb0fbbd785d582c0608d474110a.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        c50ac9adbdfa9d4176e482aaf52c94fbc.Text = cd0027bb0fbbd785d582c0608d474110a.FileName;
                        // The suggested name goes back into the dialog after the chosen path is
                        // read. The next opening then starts from the suggestion, not the last
                        // choice.
                        cd0027bb0fbbd785d582c0608d474110a.FileName = fileName;
                        cad1261159eb4f5f50ecc5fd109af1896 = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5672);
                    }
                }
                else if (cc558b9b21df8ddb748bd3e6316ddade1 == 21)
                {
                    now = DateTime.Now;
                    str = now.ToString(A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3668));
                    fileName = string.Empty;
                    if (c64bc6b6b2a685924e2c48b093a5d7c3c != A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3140))
                    {
                        fileName = c64bc6b6b2a685924e2c48b093a5d7c3c ?? string.Empty;
                    }
                    else
                    {
                        fileName = c64bc6b6b2a685924e2c48b093a5d7c3c + A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5576) + str;
                    }
                    cd0027bb0fbbd785d582c0608d474110a.FileName = fileName;
                    // Only code 21 sets a filter. Code 4 keeps whatever filter the dialog already
                    // has.
                    cd0027bb0fbbd785d582c0608d474110a.Filter = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(18123);

                    if (cd0027bb0fbbd785d582c0608d474110a.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Unlike code 4, the chosen path stays in the dialog's FileName and
                        // becomes the next suggestion.
                        c50ac9adbdfa9d4176e482aaf52c94fbc.Text = cd0027bb0fbbd785d582c0608d474110a.FileName;

                        cad1261159eb4f5f50ecc5fd109af1896 = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5672);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the wizard to its default options, output location and output-type list. It
        /// returns true even when a step inside the try fails, so callers cannot tell a partial
        /// reset from a full one.
        /// </summary>
        private bool ResetSettings()
        {
            bool flag;
            bool flag1;
            try
            {
                // Start from the default name and replace it only when both boxes are checked and
                // the text is non-empty. An empty text keeps the default.
                c64bc6b6b2a685924e2c48b093a5d7c3c = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3140);
                if (c2c904fc7506094a40e6599cbb0c5a874.Checked)
                {
                    flag = (!c95cc07bb4037b70fa21b1f75b7a464f6.Checked ? false : ca6c9399483be40024a0df9323eced136.Text.Length > 0);
                    if (flag)
                    {
                        c64bc6b6b2a685924e2c48b093a5d7c3c = ca6c9399483be40024a0df9323eced136.Text;
                    }
                }
                cbbf0b9b1a1636b71afd3bd80945002ac.SelectedIndex = 0;
                c7c2a2a981f34e9156e441f6eacabf11c = 0;
                cf9aaafcb183d39c93a0f5473031b888a.SelectedIndex = 0;
                c196bb10316e432c617f28d650c7326ee.SelectedIndex = 0;
                // Zero means no output type is chosen, so do_job starts none of the mail-service
                // branches until a new type is picked.
                cc558b9b21df8ddb748bd3e6316ddade1 = 0;
                cf9aaafcb183d39c93a0f5473031b888a.Enabled = true;
                c8b836156fff8eae1fa59cbeb4404aade.Visible = false;
                cbbf0b9b1a1636b71afd3bd80945002ac.Visible = false;
                c8b836156fff8eae1fa59cbeb4404aade.Enabled = false;
                cbbf0b9b1a1636b71afd3bd80945002ac.Enabled = false;
                c50ac9adbdfa9d4176e482aaf52c94fbc.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The save dialog takes the bare Desktop folder before the text box is overwritten
                // below with the full timestamped path.
                cd0027bb0fbbd785d582c0608d474110a.InitialDirectory = c50ac9adbdfa9d4176e482aaf52c94fbc.Text;
                DateTime now = DateTime.Now;
                string str = now.ToString(A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(3668));
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Example of the shape: Desktop, a separator, the name, another separator, then
                // the timestamp. The result goes both to the stored field and to the text box.
                folderPath = string.Concat(new string[] { folderPath, A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5617), c64bc6b6b2a685924e2c48b093a5d7c3c, A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5576), str });
                c968d762bd380ff1ab5c96a52274892f8 = folderPath;
                c50ac9adbdfa9d4176e482aaf52c94fbc.Text = folderPath;
                cad1261159eb4f5f50ecc5fd109af1896 = A.ca0518e8acbb6561cbb92d9a169eb213b.cd3aafaaaaceb4bc06be82bdf177d3c7a(5579);
                c1d908f263e1d41d7840e5ac432da1c00.Enabled = true;
                ccc47ce6542561be38ebccc3c7c39c2ef.Enabled = false;
                ce584afe220349b12105b37b307396900.Enabled = false;
                c0c51d978d000e23ab1213d43b5166f3e.Enabled = false;
                // The seven-item trim applies only when the first flag is set and the second is
                // not. The else branch trims eighteen items only when the first flag is clear.
                flag = (!c1630c807b2552bd5d5e86f143e23c764 || cc24b7513166f503783fb7d1a0039e460 ? false : true);
                if (flag)
                {
                    // Each RemoveAt shifts the later items down one place, so seven removals at
                    // index 31 drop the items that sat at 31 to 37. The list must hold at least 38
                    // items, or the call throws and the catch skips the rest of this branch.
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                    c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(31);
                }
                else
                {
                    flag = !c1630c807b2552bd5d5e86f143e23c764;
                    if (flag)
                    {
                        // Eighteen removals at index 20 drop the items that sat at 20 to 37. This
                        // also needs at least 38 items, so the branch depends on the list still
                        // holding its full set when this runs.
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                        c196bb10316e432c617f28d650c7326ee.Items.RemoveAt(20);
                    }
                }
            }
            catch
            {
            }
            // This sits outside the try, so it runs even after a failed reset. If it throws, the
            // exception reaches the caller.
            c0c51d978d000e23ab1213d43b5166f3e.SelectedIndex = 0;
            flag1 = true;
            return flag1;
        }
    }
}
