/*
 * Holds the part of the main form that starts a run, sends background work to a mail-service
 * routine, picks a destination and resets the form's settings. StartRun, or StartRun1, locks the
 * input controls on the UI thread and starts RunWorker on a new thread. backgroundWorker_DoWork
 * chooses its routine from selectedFormatIndex. The destination handler and ResetSettings build
 * output names from selectedInputPstFileName and share that field, selectedFormatIndex,
 * conversionWarningText and destinationPathTextBox. ResetSettings sets selectedFormatIndex to 0,
 * so no mail-service routine runs until a type is picked again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// If called off the UI thread, the InvokeRequired check on statusPanel sends the call back
        /// through Invoke, so control changes happen on the owning thread. Each call makes a new
        /// RunWorker thread and replaces the runThread field. Any exception, including one from
        /// Start, goes to display_error.
        /// </summary>
        private void StartRun()
        {
            try
            {
                if (!this.statusPanel.InvokeRequired)
                {
                    this.statusLabel.Enabled = true;
                    // The thread is created but not started, so the controls below are disabled
                    // before any work begins and cannot be edited during the run.
                    runThread = new Thread(new ThreadStart(this.RunWorker));

                    if (runThread != null)
                    {
                        statusLabel.Text = StringTable.Get(3015);

                        convertButton.Enabled = false;
                        sourceFolderButton.Enabled = false;
                        sourceFolderTextBox.Enabled = false;
                        accountTextBox.Enabled = false;
                        passwordTextBox.Enabled = false;
                    }
                    runThread.Start();
                }
                else
                {
                    // Invoke blocks the calling thread until the re-entered call finishes on the
                    // UI thread, where InvokeRequired is false.
                    base.Invoke(new MethodInvoker(this.StartRun));
                }
            }
            catch
            {
                this.display_error();
            }
        }

        /// <summary>
        /// Same sequence as StartRun. The Invoke branch re-enters this method rather than the other
        /// one.
        /// </summary>
        private void StartRun1()
        {
            try
            {
                if (!this.statusPanel.InvokeRequired)
                {
                    this.statusLabel.Enabled = true;
                    runThread = new Thread(new ThreadStart(this.RunWorker));
                    if (runThread != null)
                    {
                        statusLabel.Text = StringTable.Get(3015);

                        convertButton.Enabled = false;
                        sourceFolderButton.Enabled = false;
                        sourceFolderTextBox.Enabled = false;
                        accountTextBox.Enabled = false;
                        passwordTextBox.Enabled = false;
                    }

                    runThread.Start();
                }
                else
                {
                    base.Invoke(new MethodInvoker(this.StartRun1));
                }
            }
            catch
            {
                this.display_error();
            }
        }

        /// <summary>
        /// Indexes 28, 30 and 34 to 37 run IMAPOption when additionalOptionCheckBox is checked and
        /// GmailOption otherwise. Indexes 29 and 31 run Office365Option, and 32 and 33 run
        /// ExchangeServerOption. Any other index, including 0, does nothing. For example, index 35
        /// with the box unchecked runs GmailOption.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if ((selectedFormatIndex == 28 || selectedFormatIndex == 30) || (selectedFormatIndex == 34 || selectedFormatIndex == 35 || selectedFormatIndex == 36 || selectedFormatIndex == 37))
                {
                    if (additionalOptionCheckBox.Checked)
                        IMAPOption();
                    else
                        GmailOption();
                }
                else
                {
                    if (selectedFormatIndex == 29 || selectedFormatIndex == 31)
                        Office365Option();
                    else if (selectedFormatIndex == 32 || selectedFormatIndex == 33)
                        ExchangeServerOption();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged before the error display.
                this.CreateLogFile(ex.Message);
                this.display_error();
            }
        }

        /// <summary>
        /// Indexes 4 and 21 choose a single file through saveFileDialog, and every other index
        /// chooses a folder that is created on disk. A name different from StringTable.Get(3140),
        /// the value ResetSettings assigns when no custom name applies, is used as it is. Otherwise
        /// StringTable.Get(5576) and the current time, formatted with StringTable.Get(3668), are
        /// appended. Cancelling a dialog leaves the text box and conversionWarningText unchanged.
        /// </summary>
        private void browseDestinationButton_Click(object sender, EventArgs e)
        {
            string dateNow;
            string selectedPath;
            string fileName;
            if (selectedFormatIndex != 4 && selectedFormatIndex != 21)
            {
                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dateNow = DateTime.Now.ToString(StringTable.Get(3668));
                    selectedPath = folderBrowserDialog.SelectedPath;
                    if (selectedInputPstFileName != StringTable.Get(3140))
                    {
                        // The path is the chosen folder, then StringTable.Get(5617), then the
                        // name.
                        selectedPath = string.Concat(new string[] { selectedPath, StringTable.Get(5617), selectedInputPstFileName });
                    }
                    else
                    {
                        selectedPath = string.Concat(new string[] { selectedPath, StringTable.Get(5617), selectedInputPstFileName, StringTable.Get(5576), dateNow });
                    }
                    if (selectedFormatIndex == 24 || selectedFormatIndex == 25)
                    {
                        outputPath = selectedPath;
                        // For 24 and 25 an empty file is created at the combined path, and Close
                        // releases the stream that File.Create returns. A folder at that path plus
                        // StringTable.Get(5663) then becomes the destination.
                        File.Create(outputPath).Close();
                        outputPath = selectedPath + StringTable.Get(5663);
                        Directory.CreateDirectory(outputPath);
                        destinationPathTextBox.Text = outputPath;
                    }
                    else
                    {
                        // Directory.CreateDirectory does not fail if the folder already exists, so
                        // picking the same place again is harmless.
                        Directory.CreateDirectory(selectedPath);
                        destinationPathTextBox.Text = selectedPath;
                    }
                    // Folder choices set the StringTable.Get(5579) text and file choices set 5672,
                    // matching the folder default that ResetSettings sets.
                    conversionWarningText = StringTable.Get(5579);
                    if (selectedFormatIndex == 24 || selectedFormatIndex == 25)
                    {
                        // For 24 and 25 only, profileFolderPath takes the folder with the 5663
                        // suffix.
                        profileFolderPath = destinationPathTextBox.Text;
                    }
                }
            }
            else
            {
                if (selectedFormatIndex == 4)
                {
                    dateNow = DateTime.Now.ToString(StringTable.Get(3668));
                    fileName = string.Empty;
                    if (selectedInputPstFileName != StringTable.Get(3140))
                    {
                        // A null name becomes an empty default file name.
                        fileName = selectedInputPstFileName ?? string.Empty;
                    }
                    else
                    {
                        fileName = selectedInputPstFileName + StringTable.Get(5576) + dateNow;
                    }
                    saveFileDialog.FileName = fileName;
                    if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        destinationPathTextBox.Text = saveFileDialog.FileName;
                        // After the chosen path is read, the dialog's default name is restored.
                        saveFileDialog.FileName = fileName;
                        conversionWarningText = StringTable.Get(5672);
                    }
                }
                else if (selectedFormatIndex == 21)
                {
                    dateNow = DateTime.Now.ToString(StringTable.Get(3668));
                    fileName = string.Empty;
                    if (selectedInputPstFileName != StringTable.Get(3140))
                    {
                        fileName = selectedInputPstFileName ?? string.Empty;
                    }
                    else
                    {
                        fileName = selectedInputPstFileName + StringTable.Get(5576) + dateNow;
                    }
                    saveFileDialog.FileName = fileName;
                    // Only index 21 sets Filter, and the filter stays on the shared dialog for
                    // later index 4 picks because that branch never resets it.
                    saveFileDialog.Filter = StringTable.Get(18123);

                    if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        destinationPathTextBox.Text = saveFileDialog.FileName;

                        conversionWarningText = StringTable.Get(5672);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the form to its defaults and returns true in every case. An exception inside the
        /// try is swallowed and skips the remaining steps. The final csvOptionsComboBox line is
        /// outside the try, so an exception there reaches the caller.
        /// </summary>
        private bool ResetSettings()
        {
            bool flag;
            try
            {
                selectedInputPstFileName = StringTable.Get(3140);
                if (nameOptionsCheckBox.Checked)
                {
                    // The custom name applies only when nameOptionsCheckBox and customNameCheckBox
                    // are both checked and customNameTextBox has text. Both boxes checked with
                    // empty text keep the default.
                    flag = (!customNameCheckBox.Checked ? false : customNameTextBox.Text.Length > 0);
                    if (flag)
                    {
                        selectedInputPstFileName = customNameTextBox.Text;
                    }
                }
                outputModeComboBox.SelectedIndex = 0;
                selectedOutputModeIndex = 0;
                namingComboBox.SelectedIndex = 0;
                saveFormatComboBox.SelectedIndex = 0;
                // Zero means no output type is chosen, so backgroundWorker_DoWork starts none of the
                // mail-service branches until a new type is picked.
                selectedFormatIndex = 0;
                namingComboBox.Enabled = true;
                outputModeLabel.Visible = false;
                outputModeComboBox.Visible = false;
                outputModeLabel.Enabled = false;
                outputModeComboBox.Enabled = false;
                // The bare Desktop path goes to InitialDirectory first. Then the text box and
                // defaultDestinationPath get Desktop, StringTable.Get(5617), the name,
                // StringTable.Get(5576) and the timestamp. Unlike the browse handler, the
                // timestamp is added whatever the name is.
                destinationPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog.InitialDirectory = destinationPathTextBox.Text;
                string dateNow = DateTime.Now.ToString(StringTable.Get(3668));
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                folderPath = string.Concat(new string[] { folderPath, StringTable.Get(5617), selectedInputPstFileName, StringTable.Get(5576), dateNow });
                defaultDestinationPath = folderPath;
                destinationPathTextBox.Text = folderPath;
                conversionWarningText = StringTable.Get(5579);
                advancedSettingsButton.Enabled = true;
                csvOptionsLabel.Enabled = false;
                csvOptionsButton.Enabled = false;
                csvOptionsComboBox.Enabled = false;
                // True only when c1630c807b2552bd5d5e86f143e23c764 is true and
                // cc24b7513166f503783fb7d1a0039e460 is false. Each RemoveAt shifts later items
                // down, so seven removals at 31 drop the original items 31 to 37. The list needs
                // at least 38 items, or ArgumentOutOfRangeException ends the removals in the
                // silent catch.
                flag = (!c1630c807b2552bd5d5e86f143e23c764 || cc24b7513166f503783fb7d1a0039e460 ? false : true);
                if (flag)
                {
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                    saveFormatComboBox.Items.RemoveAt(31);
                }
                else
                {
                    // When c1630c807b2552bd5d5e86f143e23c764 is false, eighteen removals at index
                    // 20 drop the original items 20 to 37. When both fields are true, no items are
                    // removed.
                    flag = !c1630c807b2552bd5d5e86f143e23c764;
                    if (flag)
                    {
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                        saveFormatComboBox.Items.RemoveAt(20);
                    }
                }
            }
            catch
            {
            }
            // Runs even after a swallowed exception, so the CSV option always returns to its first
            // entry.
            csvOptionsComboBox.SelectedIndex = 0;
            return true;
        }
    }
}
