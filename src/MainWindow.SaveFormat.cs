namespace WelneLix
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	
	public partial class MainWindow : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Every format-dependent control is first hidden or reset. Each branch below then turns on
		/// only what its index needs, so no choice leaves controls from the previous one showing.
		/// </summary>
		private void SaveFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.stepDescriptionLabel.Text = StringTable.Get(2678);
			this.configurationLabel.Visible = false;
			this.configurationTextBox.Visible = false;
			this.configurationButton.Visible = false;
			this.configurationCheckBox.Visible = false;
			this.customOptionLabel.Visible = false;
			this.customOptionCheckBox.Visible = false;
			this.destinationPathTextBox.Text = "";
			this.browseDestinationButton.Enabled = true;
			this.sameAsSourceCheckBox.Checked = false;
			this.filterGroupBox.Visible = false;
			this.additionalOptionCheckBox.Visible = false;
			this.primaryModeRadioButton.Visible = false;
			this.alternateModeRadioButton.Visible = false;
			this.passwordProtectCheckBox.Visible = false;
			this.passwordInfoLabel.Visible = false;
			// Some of the upload indices overwrite these default texts below.
			this.passwordInfoLabel.Text = StringTable.Get(6852);
			this.passwordProtectCheckBox.Text = StringTable.Get(6531);
			this.wizardTabControl.TabPages.Remove(this.optionsTabPage);
			// backgroundWorker_DoWork and browseDestinationButton_Click read this field, not the
			// combo box.
			this.selectedFormatIndex = this.saveFormatComboBox.SelectedIndex;
			
			// Index 4 returns early, so none of the shared steps after this block run for it. It
			// is the only index that enables the CSV controls.
			if (this.selectedFormatIndex == 4)
			{
				this.destinationLabel.Visible = true;
				this.destinationPathTextBox.Visible = true;
				this.browseDestinationButton.Visible = true;
				this.formatInfoLabel.Visible = false;
				this.formatInfoPanel.Visible = false;
				this.outputOptionLabel.Visible = false;
				this.outputOptionComboBox.Visible = false;
				this.configurationLabel.Visible = false;
				this.configurationButton.Visible = false;
				this.configurationTextBox.Visible = false;
				this.configurationCheckBox.Visible = false;
				this.filterCheckBox.Visible = true;
				this.filterSettingsButton.Visible = true;
				this.filterCheckBox.Enabled = true;
				// The filter settings button is enabled only while the filter box is checked. The
				// same rule repeats in every branch that shows the filter.
				if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
				else this.filterSettingsButton.Enabled = false;
				this.sameAsSourceCheckBox.Visible = false;
				this.outputModeComboBox.Enabled = false;
				this.outputModeLabel.Visible = false;
				this.outputModeComboBox.Visible = false;
				// The bare Desktop folder goes into InitialDirectory before the file name is
				// appended to the text box.
				this.destinationPathTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				this.saveFileDialog.InitialDirectory = this.destinationPathTextBox.Text;
				this.conversionWarningText = StringTable.Get(5672);
				this.saveFileDialog.Filter = StringTable.Get(16128);
				string dateNow = DateTime.Now.ToString(StringTable.Get(3668));
				string saveCsvFilename = string.Empty;
				// A custom name is used as given. The default name gets a separator and the
				// timestamp, the same rule browseDestinationButton_Click uses.
				if (this.selectedInputPstFileName != StringTable.Get(3140))
					saveCsvFilename = this.selectedInputPstFileName;
				else
					saveCsvFilename = this.selectedInputPstFileName + StringTable.Get(5576) + dateNow;
				this.saveFileDialog.FileName = saveCsvFilename;
				// The destination is the Desktop folder, a separator, the file name, then a
				// suffix.
				this.destinationPathTextBox.Text = this.destinationPathTextBox.Text + StringTable.Get(5617)+saveCsvFilename+StringTable.Get(16646);
				this.csvOptionsLabel.Enabled = true;
				this.csvOptionsButton.Enabled = true;
				this.csvOptionsComboBox.Enabled = true;
				this.advancedSettingsButton.Enabled = false;
				return;
			}
			
			this.filterCheckBox.Visible = false;
			this.filterSettingsButton.Visible = false;
			this.advancedSettingsButton.Enabled = true;
			this.csvOptionsLabel.Enabled = false;
			this.csvOptionsButton.Enabled = false;
			this.csvOptionsComboBox.Enabled = false;
			// Indices 28 to 37 are the ones backgroundWorker_DoWork uploads for. They hide the
			// destination path and show the info panel instead.
			if (this.selectedFormatIndex == 28 
				|| this.selectedFormatIndex == 29 
				|| this.selectedFormatIndex == 30 
				|| this.selectedFormatIndex == 31
				|| this.selectedFormatIndex == 32
				|| this.selectedFormatIndex == 33
				|| this.selectedFormatIndex == 34
				|| this.selectedFormatIndex == 35
				|| this.selectedFormatIndex == 36
				|| this.selectedFormatIndex == 37
				) 
			{
				if (this.selectedFormatIndex == 28)
				{
					this.passwordProtectCheckBox.Visible = true;
					this.passwordInfoLabel.Visible = true;
					this.formatInfoLabel.Text = StringTable.Get(16655);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
					// For 28, 30 and 34 these texts replace the defaults set at the top of the
					// method.
					this.passwordInfoLabel.Text = StringTable.Get(16704);
					this.passwordProtectCheckBox.Visible = true;
					this.passwordProtectCheckBox.Text = StringTable.Get(16811);
				}
				else if (this.selectedFormatIndex == 29) this.formatInfoLabel.Text = StringTable.Get(9447);
				else if (this.selectedFormatIndex == 30) 
				{
					this.passwordProtectCheckBox.Visible = true;
					this.passwordInfoLabel.Visible = true;
					this.passwordInfoLabel.Text = StringTable.Get(17281);
					this.passwordProtectCheckBox.Text = StringTable.Get(16811);
					this.formatInfoLabel.Text = StringTable.Get(17388);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
				}
				else if (this.selectedFormatIndex == 31) 
				{
					this.optionsTabPage.Text = StringTable.Get(17433);
					this.optionsDescriptionLabel.Text = StringTable.Get(17464);
					this.formatInfoLabel.Text = StringTable.Get(17513);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
					this.customOptionCheckBox.Visible = true;
					this.customOptionLabel.Visible = true;
					this.customOptionLabel.Text = StringTable.Get(17558);
					// The step text changes only if the custom box is already checked. Otherwise
					// it keeps the text set at the top.
					if (this.customOptionCheckBox.Checked) this.stepDescriptionLabel.Text = StringTable.Get(2739);
					this.primaryModeRadioButton.Visible = true;
					this.alternateModeRadioButton.Visible = true;
					// The primary mode is selected again each time this index is chosen, so an
					// earlier pick is not carried over.
					this.primaryModeRadioButton.Checked = true;
					this.alternateModeRadioButton.Checked = false;
				}
				else if (this.selectedFormatIndex == 32) 
				{
					this.optionsTabPage.Text = StringTable.Get(17433);
					this.optionsDescriptionLabel.Text = StringTable.Get(17464);
					this.formatInfoLabel.Text = StringTable.Get(17692);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
					this.customOptionCheckBox.Visible = true;
					this.customOptionLabel.Visible = true;
					this.customOptionLabel.Text = StringTable.Get(7185);
					if (this.customOptionCheckBox.Checked) this.stepDescriptionLabel.Text = StringTable.Get(2739);
					this.primaryModeRadioButton.Visible = true;
					this.alternateModeRadioButton.Visible = true;
					this.primaryModeRadioButton.Checked = true;
					this.alternateModeRadioButton.Checked = false;
				}
				else if (this.selectedFormatIndex == 33)
				{
					this.optionsTabPage.Text = StringTable.Get(17433);
					this.optionsDescriptionLabel.Text = StringTable.Get(17464);
					this.formatInfoLabel.Text = StringTable.Get(17729);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
					this.customOptionCheckBox.Visible = true;
					this.customOptionLabel.Visible = true;
					this.customOptionLabel.Text = StringTable.Get(7185);
					if (this.customOptionCheckBox.Checked) this.stepDescriptionLabel.Text = StringTable.Get(2739);
					this.primaryModeRadioButton.Visible = true;
					this.alternateModeRadioButton.Visible = true;
					this.primaryModeRadioButton.Checked = true;
					this.alternateModeRadioButton.Checked = false;
				}
				else if (this.selectedFormatIndex == 34)
				{
					this.passwordProtectCheckBox.Visible = true;
					this.passwordInfoLabel.Visible = true;
					this.formatInfoLabel.Text = StringTable.Get(17776);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
					this.passwordInfoLabel.Text = StringTable.Get(17829);
					this.passwordProtectCheckBox.Visible = true;
					this.passwordProtectCheckBox.Text = StringTable.Get(16811);
				}
				else if (this.selectedFormatIndex == 35)
				{
					this.formatInfoLabel.Text = StringTable.Get(17940);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
				}
				else if (this.selectedFormatIndex == 36)
				{
					this.formatInfoLabel.Text = StringTable.Get(17985);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
				}
				else if (this.selectedFormatIndex == 37)
				{
					this.formatInfoLabel.Text = StringTable.Get(18022);
					this.filterGroupBox.Visible = true;
					this.filterCheckBox.Visible = true;
					this.filterSettingsButton.Visible = true;
					this.filterCheckBox.Enabled = true;
					if (this.filterCheckBox.Checked) this.filterSettingsButton.Enabled = true;
					else this.filterSettingsButton.Enabled = false;
				}
				this.conversionWarningText = StringTable.Get(5579);
				this.sameAsSourceCheckBox.Visible = false;
				this.outputModeComboBox.Enabled = false;
				this.outputModeComboBox.Visible = false;
				this.outputModeLabel.Visible = false;
				// backgroundWorker_DoWork reads this box to choose between IMAPOption and
				// GmailOption. It is shown for exactly 28, 30 and 34 to 37, the indices that make
				// that choice.
				if (this.selectedFormatIndex != 29
					&& this.selectedFormatIndex != 31
					&& this.selectedFormatIndex != 32
					&& this.selectedFormatIndex != 33)
				{
					this.additionalOptionCheckBox.Visible = true;
				}
				else this.additionalOptionCheckBox.Visible = false;
				this.destinationLabel.Visible = false;
				this.destinationPathTextBox.Visible = false;
				this.browseDestinationButton.Visible = false;
				this.formatInfoLabel.Visible = true;
				this.formatInfoPanel.Visible = true;
				if (this.selectedFormatIndex == 31) 
				{
					this.outputOptionLabel.Visible = false;
					this.outputOptionComboBox.Visible = false;
				}
				else 
				{
					this.outputOptionLabel.Visible = true;
					this.outputOptionComboBox.Visible = true;
				}
				string dateNow = DateTime.Now.ToString(StringTable.Get(3668));
				// UploadMessages uses this text as the mailbox folder name. With the box hidden,
				// uploads go to a folder named after the time the format was chosen.
				this.destinationPathTextBox.Text = dateNow;
				this.advancedSettingsButton.Enabled = false;
				// The custom box is disabled here and enabled again only for 31, 32 and 33.
				this.customOptionCheckBox.Enabled = false;
				if (this.selectedFormatIndex == 31)
				{
					this.customOptionCheckBox.Enabled = true;
				}
				else if (this.selectedFormatIndex == 32 || this.selectedFormatIndex == 33)
				{
					// For 32 and 33 the text box holds the server that ExchangeServerOption reads,
					// as "host" or "host:port".
					this.configurationLabel.Visible = true;
					this.configurationLabel.Text = StringTable.Get(18065);
					this.configurationTextBox.Visible = true;
					this.configurationButton.Visible = false;
					this.configurationCheckBox.Visible = false;
					this.customOptionCheckBox.Enabled = true;
				}
				else if (this.selectedFormatIndex == 37) 
				{
					this.configurationLabel.Visible = true;
					// For 37 the text box holds the server that IMAPOption reads.
					this.configurationLabel.Text = StringTable.Get(18092);
					this.configurationButton.Visible = true;
					this.configurationTextBox.Visible = true;
					this.configurationCheckBox.Visible = true;
				}
				else
				{
					this.configurationLabel.Visible = false;
					this.configurationButton.Visible = false;
					this.configurationTextBox.Visible = false;
					this.configurationCheckBox.Visible = false;
				}
			}
			else if (this.selectedFormatIndex == 21)
			{
				this.destinationLabel.Visible = true;
				this.destinationPathTextBox.Visible = true;
				this.browseDestinationButton.Visible = true;
				this.formatInfoLabel.Visible = false;
				this.formatInfoPanel.Visible = false;
				this.outputOptionLabel.Visible = false;
				this.outputOptionComboBox.Visible = false;
				this.configurationLabel.Visible = false;
				this.configurationButton.Visible = false;
				this.configurationTextBox.Visible = false;
				this.configurationCheckBox.Visible = false;
				this.sameAsSourceCheckBox.Visible = false;
				this.outputModeComboBox.Enabled = false;
				this.outputModeLabel.Visible = false;
				this.outputModeComboBox.Visible = false;
				this.destinationPathTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				this.saveFileDialog.InitialDirectory = this.destinationPathTextBox.Text;
				this.conversionWarningText = StringTable.Get(5672);
				string dateNow = DateTime.Now.ToString(StringTable.Get(3668));
				string saveFilename = string.Empty;
				if (this.selectedInputPstFileName != StringTable.Get(3140))
					saveFilename = this.selectedInputPstFileName;
				else
					saveFilename = this.selectedInputPstFileName + StringTable.Get(5576) + dateNow;
				this.saveFileDialog.FileName = saveFilename;
				this.saveFileDialog.Filter = StringTable.Get(18123);
				this.destinationPathTextBox.Text = this.destinationPathTextBox.Text + StringTable.Get(5617) + saveFilename + StringTable.Get(18154);
				this.advancedSettingsButton.Enabled = false;
			}
			else
			{
				this.outputModeComboBox.Enabled = true;
				this.outputModeComboBox.Visible = true;
				this.outputModeLabel.Visible = true;
				this.destinationLabel.Visible = true;
				this.destinationPathTextBox.Visible = true;
				this.browseDestinationButton.Visible = true;
				this.formatInfoLabel.Visible = false;
				this.formatInfoPanel.Visible = false;
				this.outputOptionLabel.Visible = false;
				this.outputOptionComboBox.Visible = false;
				this.configurationLabel.Visible = false;
				this.configurationButton.Visible = false;
				this.configurationTextBox.Visible = false;
				this.configurationCheckBox.Visible = false;
				// Indices 24 and 25 need an existing folder. When it is found, profileFolderFound
				// is set and the folder becomes the destination.
				if (this.selectedFormatIndex == 24)
				{
					this.advancedSettingsButton.Enabled = false;
					this.sameAsSourceCheckBox.Visible = false;
					this.profileFolderFound = false;
					this.outputModeComboBox.Enabled = false;
					this.outputModeLabel.Visible = false;
					this.outputModeComboBox.Visible = false;
					string profilesFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
					profilesFolder += StringTable.Get(18163);
					if (!Directory.Exists(profilesFolder))
					{
						MessageBox.Show(StringTable.Get(18206), this.applicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// Returning here leaves profileFolderFound false and the destination text
						// empty, as it was cleared at the top.
						return;
					}
					string profileName = string.Empty;
					// A missing or unreadable file leaves profileName empty, and the directory
					// scan below is used instead.
					try
					{
						string profilesIniPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
						profilesIniPath += StringTable.Get(18346);
						using (StreamReader reader = new StreamReader(profilesIniPath))
						{
							// Only the second line is read. The first is skipped.
							reader.ReadLine();
							profileName = reader.ReadLine() ?? string.Empty;
							profileName = profileName.Replace(StringTable.Get(18397), "");
						}
					}
					catch
					{
					}
					this.conversionWarningText = StringTable.Get(5579);
					DirectoryInfo profilesDirectory = new DirectoryInfo(profilesFolder);
					string profilePath = string.Empty;
					// Without the length check, an empty name would make this test the profiles
					// folder itself, which exists.
					if (Directory.Exists(profilesFolder + StringTable.Get(5617) + profileName) && profileName.Length > 0)
					{
						profilePath = profilesFolder + StringTable.Get(5617) + profileName;
					}
					else
					{
						// The first directory whose name ends with the suffix is used. Later
						// matches are ignored.
						foreach (DirectoryInfo directory in profilesDirectory.EnumerateDirectories())
						{
							if (directory.Name.EndsWith(StringTable.Get(18432)))
							{
								profilePath = directory.FullName;
								break;
							}
						}
					}
					if (profilePath.Length > 0)
					{
						this.profileFolderFound = true;
						profilePath += StringTable.Get(18449);
						this.profileFolderPath = profilePath;
						this.destinationPathTextBox.Text = this.profileFolderPath;
					}
					else
					{
						MessageBox.Show(StringTable.Get(18488), this.applicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else if (this.selectedFormatIndex == 25)
				{
					this.advancedSettingsButton.Enabled = false;
					this.sameAsSourceCheckBox.Visible = false;
					this.profileFolderFound = false;
					this.outputModeComboBox.Enabled = false;
					this.outputModeLabel.Visible = false;
					this.outputModeComboBox.Visible = false;
					string storeFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
					storeFolder += StringTable.Get(18632);
					// Index 25 shows no message when either folder is missing. The destination
					// then stays empty and profileFolderFound stays false.
					if (Directory.Exists(storeFolder))
					{
						this.conversionWarningText = StringTable.Get(5579);
						storeFolder += StringTable.Get(18449);
						if (Directory.Exists(storeFolder))
						{
							this.profileFolderFound = true;
							this.profileFolderPath = storeFolder;
							this.destinationPathTextBox.Text = this.profileFolderPath;
						}
					}
				}
				else
				{
					// These indices hide both the output mode and the same-as-source box. Index 23
					// hides only the box.
					if (this.selectedFormatIndex == 5
						|| this.selectedFormatIndex == 12
						|| this.selectedFormatIndex == 13
						|| this.selectedFormatIndex == 14
						|| this.selectedFormatIndex == 22
						|| this.selectedFormatIndex == 26
						|| this.selectedFormatIndex == 27)
					{
						this.outputModeComboBox.Enabled = false;
						this.sameAsSourceCheckBox.Visible = false;
						this.outputModeLabel.Visible = false;
						this.outputModeComboBox.Visible = false;
					}
					else
					{
						this.outputModeComboBox.Enabled = true;
						this.sameAsSourceCheckBox.Visible = true;
						this.outputModeLabel.Visible = true;
						this.outputModeComboBox.Visible = true;
					}
					if (this.selectedFormatIndex == 23) this.sameAsSourceCheckBox.Visible = false;
					if (this.sameAsSourceCheckBox.Checked)
					{
						// The destination becomes the source folder's parent. For example,
						// "C:\Mail\In" gives "C:\Mail". A path with no backslash is used whole.
						int lastSeparator = this.strSourceDirectory.LastIndexOf('\\');
						if (lastSeparator != -1)
						{
							this.destinationPathTextBox.Text = this.strSourceDirectory.Substring(0, lastSeparator);
						}
						else this.destinationPathTextBox.Text = this.strSourceDirectory;
						this.conversionWarningText = StringTable.Get(5579);
						this.browseDestinationButton.Enabled = false;
					}
					else
					{
						string dateNow = DateTime.Now.ToString(StringTable.Get(3668));
						string destinationPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
						// Index 26 adds a suffix at the end and uses a different separator before
						// the timestamp.
						if (this.selectedFormatIndex == 26)
						{
							if (this.selectedInputPstFileName != StringTable.Get(3140))
								destinationPath += string.Concat(StringTable.Get(5617), this.selectedInputPstFileName, StringTable.Get(18641));
							else
								destinationPath += string.Concat(StringTable.Get(5617), this.selectedInputPstFileName, StringTable.Get(18650), dateNow, StringTable.Get(18641));
						}
						else
						{
							if (this.selectedInputPstFileName != StringTable.Get(3140))
								destinationPath += string.Concat(StringTable.Get(5617), this.selectedInputPstFileName);
							else
								destinationPath += string.Concat(StringTable.Get(5617), this.selectedInputPstFileName, StringTable.Get(5576), dateNow);
						}
						this.destinationPathTextBox.Text = destinationPath;
						this.conversionWarningText = StringTable.Get(5579);
					}
				}
			}
		}
	}
}
