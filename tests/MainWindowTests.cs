/*
 * Drives a shown MainWindow through format choices, the destination browse button and
 * ResetSettings, reading its private controls with the Window helpers. Each expected destination
 * is built from the desktop folder, string-table pieces and the current time formatted with string
 * 3668. The assertions rely on the window formatting its own moment to the same text as the Now
 * field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WelneLix.Tests
{
    /// <summary>Start, format choice, destination and defaults, through the window as the program builds it.</summary>
    public class MainWindowTests
    {
        private static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Captured once, when the class is first used, so every test compares against the same
        /// formatted time.
        /// </summary>
        private static readonly string Now = DateTime.Now.ToString(StringTable.Get(3668));

        /// <summary>
        /// After Load, the format list is expected to hold exactly 20 entries.
        /// </summary>
        [Fact]
        public void StartShowsTheDefaultsAndTheListOfTheEdition()
        {
            using (MainWindow window = Window.Shown())
            {
                Assert.Equal(20, window.Get<ComboBox>("saveFormatComboBox").Items.Count);
                // The default destination joins the desktop path, three string-table pieces and
                // the formatted time, with no separator added between them.
                Assert.Equal(Desktop + StringTable.Get(5617) + StringTable.Get(3140) + StringTable.Get(5576) + Now,
                    window.Get<TextBox>("destinationPathTextBox").Text);
                // The constructor copies Application.StartupPath into this field before anything
                // else runs.
                Assert.Equal(Application.StartupPath, window.strInstallationPath);
            }
        }

        [Fact]
        public void CsvFormatSuggestsAFileOnTheDesktop()
        {
            using (MainWindow window = Window.Shown())
            {
                // Setting SelectedIndex raises the combo box's change event, so the window reacts
                // just as it would to a user's pick.
                window.Get<ComboBox>("saveFormatComboBox").SelectedIndex = 4;

                // Code 4 appends string 16646 to the default folder path, naming a file in place
                // of a folder.
                Assert.Equal(Desktop + StringTable.Get(5617) + StringTable.Get(3140) + StringTable.Get(5576) + Now + StringTable.Get(16646),
                    window.Get<TextBox>("destinationPathTextBox").Text);
                Assert.Equal(StringTable.Get(16128), window.Get<SaveFileDialog>("saveFileDialog").Filter);
                Assert.True(window.Get<ComboBox>("csvOptionsComboBox").Enabled);
                Assert.False(window.Get<Button>("advancedSettingsButton").Enabled);
                Assert.False(window.Get<ComboBox>("outputModeComboBox").Visible);
            }
        }

        [Fact]
        public void FolderFormatShowsTheOutputModeAndAFolderOnTheDesktop()
        {
            using (MainWindow window = Window.Shown())
            {
                window.Get<ComboBox>("saveFormatComboBox").SelectedIndex = 1;

                Assert.Equal(Desktop + StringTable.Get(5617) + StringTable.Get(3140) + StringTable.Get(5576) + Now,
                    window.Get<TextBox>("destinationPathTextBox").Text);
                Assert.True(window.Get<ComboBox>("outputModeComboBox").Visible);
                Assert.True(window.Get<CheckBox>("sameAsSourceCheckBox").Visible);
                Assert.False(window.Get<ComboBox>("csvOptionsComboBox").Enabled);
            }
        }

        [Fact]
        public void ExchangeFormatBehindTheGateAsksForTheServerInsteadOfADestination()
        {
            using (MainWindow window = Window.Shown())
            {
                // The gate has trimmed the list at Load; the test puts back the entries that the
                // full edition keeps, then picks code 32.
                ComboBox formats = window.Get<ComboBox>("saveFormatComboBox");
                // The list holds 20 entries here, and setting SelectedIndex past the last item
                // throws ArgumentOutOfRangeException. The loop pads the list to 38 entries so that
                // index 32 exists.
                while (formats.Items.Count < 38)
                {
                    formats.Items.Add("Format " + formats.Items.Count);
                }
                formats.SelectedIndex = 32;

                Assert.False(window.Get<TextBox>("destinationPathTextBox").Visible);
                // Even while hidden, the destination box keeps a value: only the formatted time.
                Assert.Equal(Now, window.Get<TextBox>("destinationPathTextBox").Text);
                Assert.True(window.Get<Panel>("formatInfoPanel").Visible);
                Assert.True(window.Get<TextBox>("configurationTextBox").Visible);
                Assert.Equal(StringTable.Get(18065), window.Get<Label>("configurationLabel").Text);
                Assert.False(window.Get<CheckBox>("additionalOptionCheckBox").Visible);
            }
        }

        [Fact]
        public void BrowseShowsTheOutputFolderItMakesOrTheFileChosenToSave()
        {
            // A new GUID in the name gives each run its own folder.
            string chosen = Path.Combine(Path.GetTempPath(), "welnelix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(chosen);
            using (MainWindow window = Window.Shown())
            using (Timer answer = new Timer { Interval = 100 })
            {
                // Presets the folder dialog so that accepting it chooses the temp folder.
                window.Get<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = chosen;
                // The dialogs are modal: a timer finds the open one and accepts it (the preset folder, or
                // the suggested file of code 4).
                answer.Tick += (sender, e) =>
                {
                    // The timer ticks on the UI thread while the modal loop pumps messages. It
                    // stops itself before clicking, so each Start answers one dialog, which is why
                    // it is started again before every browse.
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != window && open.AcceptButton != null)
                        {
                            answer.Stop();
                            open.AcceptButton.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                window.Get<Button>("browseDestinationButton").PerformClick();

                // The test expects browse to create this folder under the chosen path, not just to
                // name it.
                string folder = chosen + StringTable.Get(5617) + StringTable.Get(3140) + StringTable.Get(5576) + Now;
                Assert.True(Directory.Exists(folder));
                Assert.Equal(folder, window.Get<TextBox>("destinationPathTextBox").Text);

                // Codes 24 and 25 also make a file at that path, closed for the run to write.
                window.Set("selectedFormatIndex", 24);
                // With code 24, the preset is the folder that the first browse made.
                window.Get<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = folder;
                answer.Start();
                window.Get<Button>("browseDestinationButton").PerformClick();
                string file = folder + StringTable.Get(5617) + StringTable.Get(3140) + StringTable.Get(5576) + Now;
                Assert.Equal(file + StringTable.Get(5663), window.Get<TextBox>("destinationPathTextBox").Text);
                // FileMode.Open throws if the file is missing, and FileShare.None fails while any
                // other handle is open on it. So this line checks both that the file exists and
                // that it was closed.
                File.Open(file, FileMode.Open, FileAccess.Write, FileShare.None).Dispose();

                // Selecting code 4 through the combo box runs its change handler. The browse then
                // goes through the save dialog, whose suggested name the timer accepts.
                window.Get<ComboBox>("saveFormatComboBox").SelectedIndex = 4;
                answer.Start();
                window.Get<Button>("browseDestinationButton").PerformClick();
                Assert.StartsWith(StringTable.Get(3140) + StringTable.Get(5576) + Now,
                    Path.GetFileName(window.Get<TextBox>("destinationPathTextBox").Text));
            }
        }

        /// <summary>
        /// Rows: both boxes checked with text gives "Mine"; the name box unchecked, or its text
        /// empty, falls back to the default piece.
        /// </summary>
        [Theory]
        [InlineData(true, "Mine", "Mine")]
        [InlineData(false, "Mine", null)]
        [InlineData(true, "", null)]
        public void ResetTakesTheCustomNameOnlyWhenBothBoxesAreCheckedAndItIsGiven(bool customName, string text, string expected)
        {
            using (MainWindow window = Window.Shown())
            {
                window.Get<CheckBox>("nameOptionsCheckBox").Checked = true;
                window.Get<CheckBox>("customNameCheckBox").Checked = customName;
                window.Get<TextBox>("customNameTextBox").Text = text;

                // Call returns ResetSettings' boxed bool; the test requires it to report true.
                Assert.True((bool)window.Call("ResetSettings"));

                // A null expected value stands for the default name piece, string 3140.
                string name = expected ?? StringTable.Get(3140);
                Assert.Equal(name, window.Get<string>("selectedInputPstFileName"));
                Assert.Equal(Desktop + StringTable.Get(5617) + name + StringTable.Get(5576) + Now,
                    window.Get<TextBox>("destinationPathTextBox").Text);
            }
        }
    }
}
