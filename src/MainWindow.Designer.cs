namespace WelneLix
{
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainWindow : System.Windows.Forms.Form
    {
        private TabControl wizardTabControl;
        private TabPage outputTabPage;
        private TabPage optionsTabPage;
        private Label optionsDescriptionLabel;
        private Button sourceFolderButton;
        private TextBox sourceFolderTextBox;
        private Label stepDescriptionLabel;
        private ComboBox saveFormatComboBox;
        private Label outputModeLabel;
        private ComboBox outputModeComboBox;
        private Label destinationLabel;
        private TextBox destinationPathTextBox;
        private Button browseDestinationButton;
        private CheckBox sameAsSourceCheckBox;
        private Panel formatInfoPanel;
        private Label formatInfoLabel;
        private Label accountLabel;
        private TextBox accountTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Label outputOptionLabel;
        private ComboBox outputOptionComboBox;
        private CheckBox additionalOptionCheckBox;
        private Label configurationLabel;
        private TextBox configurationTextBox;
        private Button configurationButton;
        private CheckBox configurationCheckBox;
        private CheckBox passwordProtectCheckBox;
        private Label passwordInfoLabel;
        private CheckBox customOptionCheckBox;
        private Label customOptionLabel;
        private GroupBox filterGroupBox;
        private RadioButton primaryModeRadioButton;
        private RadioButton alternateModeRadioButton;
        private CheckBox filterCheckBox;
        private Button filterSettingsButton;
        private CheckBox nameOptionsCheckBox;
        private CheckBox customNameCheckBox;
        private TextBox customNameTextBox;
        private ComboBox namingComboBox;
        private Label csvOptionsLabel;
        private ComboBox csvOptionsComboBox;
        private Button csvOptionsButton;
        private Button advancedSettingsButton;
        private Panel statusPanel;
        private Label statusLabel;
        private Button convertButton;
        private SaveFileDialog saveFileDialog;
        private FolderBrowserDialog folderBrowserDialog;
        private BackgroundWorker backgroundWorker;
        private Thread runThread;

        private string applicationTitle = "WelneLix";
        private string strSourceDirectory = string.Empty;
        private string selectedInputPstFileName;
        private int selectedFormatIndex;
        private string conversionWarningText;
        private bool profileFolderFound;
        private string profileFolderPath;
        private int selectedOutputModeIndex;
        private string defaultDestinationPath;
        private string outputPath;
        private bool c1630c807b2552bd5d5e86f143e23c764;
        private bool cc24b7513166f503783fb7d1a0039e460;

        private void InitializeComponent()
        {
            this.wizardTabControl = new TabControl();
            this.outputTabPage = new TabPage();
            this.optionsTabPage = new TabPage();
            this.optionsDescriptionLabel = new Label();
            this.sourceFolderButton = new Button();
            this.sourceFolderTextBox = new TextBox();
            this.stepDescriptionLabel = new Label();
            this.saveFormatComboBox = new ComboBox();
            this.outputModeLabel = new Label();
            this.outputModeComboBox = new ComboBox();
            this.destinationLabel = new Label();
            this.destinationPathTextBox = new TextBox();
            this.browseDestinationButton = new Button();
            this.sameAsSourceCheckBox = new CheckBox();
            this.formatInfoPanel = new Panel();
            this.formatInfoLabel = new Label();
            this.accountLabel = new Label();
            this.accountTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.outputOptionLabel = new Label();
            this.outputOptionComboBox = new ComboBox();
            this.additionalOptionCheckBox = new CheckBox();
            this.configurationLabel = new Label();
            this.configurationTextBox = new TextBox();
            this.configurationButton = new Button();
            this.configurationCheckBox = new CheckBox();
            this.passwordProtectCheckBox = new CheckBox();
            this.passwordInfoLabel = new Label();
            this.customOptionCheckBox = new CheckBox();
            this.customOptionLabel = new Label();
            this.filterGroupBox = new GroupBox();
            this.primaryModeRadioButton = new RadioButton();
            this.alternateModeRadioButton = new RadioButton();
            this.filterCheckBox = new CheckBox();
            this.filterSettingsButton = new Button();
            this.nameOptionsCheckBox = new CheckBox();
            this.customNameCheckBox = new CheckBox();
            this.customNameTextBox = new TextBox();
            this.namingComboBox = new ComboBox();
            this.csvOptionsLabel = new Label();
            this.csvOptionsComboBox = new ComboBox();
            this.csvOptionsButton = new Button();
            this.advancedSettingsButton = new Button();
            this.statusPanel = new Panel();
            this.statusLabel = new Label();
            this.convertButton = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.backgroundWorker = new BackgroundWorker();
            this.SuspendLayout();
            //
            // wizardTabControl: the output page, and the options page that the format handler takes away
            //
            this.wizardTabControl.Location = new System.Drawing.Point(5, 5);
            this.wizardTabControl.Size = new System.Drawing.Size(615, 405);
            this.wizardTabControl.TabPages.Add(this.outputTabPage);
            this.wizardTabControl.TabPages.Add(this.optionsTabPage);
            this.outputTabPage.Text = "Output";
            this.optionsTabPage.Text = "Options";
            this.optionsDescriptionLabel.Location = new System.Drawing.Point(10, 10);
            this.optionsDescriptionLabel.Size = new System.Drawing.Size(580, 60);
            this.optionsTabPage.Controls.Add(this.optionsDescriptionLabel);
            //
            // source folder: a folder of .eml messages
            //
            this.sourceFolderButton.Location = new System.Drawing.Point(10, 10);
            this.sourceFolderButton.Size = new System.Drawing.Size(120, 25);
            this.sourceFolderButton.Text = "Source folder...";
            this.sourceFolderButton.Click += new System.EventHandler(this.sourceFolderButton_Click);
            this.sourceFolderTextBox.Location = new System.Drawing.Point(140, 12);
            this.sourceFolderTextBox.Size = new System.Drawing.Size(450, 20);
            this.sourceFolderTextBox.ReadOnly = true;
            //
            // output format and mode
            //
            this.stepDescriptionLabel.Location = new System.Drawing.Point(10, 45);
            this.stepDescriptionLabel.Size = new System.Drawing.Size(580, 20);
            this.saveFormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.saveFormatComboBox.Location = new System.Drawing.Point(10, 70);
            this.saveFormatComboBox.Size = new System.Drawing.Size(300, 21);
            for (int code = 0; code < 38; code++)
            {
                this.saveFormatComboBox.Items.Add("Format " + code);
            }
            this.saveFormatComboBox.Items[4] = "CSV file";
            this.saveFormatComboBox.Items[24] = "Mail client profile folder";
            this.saveFormatComboBox.Items[25] = "Mail client store folder";
            foreach (int code in new int[] { 28, 30, 34, 35, 36, 37 })
            {
                this.saveFormatComboBox.Items[code] = "Gmail or IMAP server";
            }
            this.saveFormatComboBox.Items[29] = this.saveFormatComboBox.Items[31] = "Office 365";
            this.saveFormatComboBox.Items[32] = this.saveFormatComboBox.Items[33] = "Exchange Server";
            this.saveFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.SaveFormatComboBox_SelectedIndexChanged);
            this.outputModeLabel.Location = new System.Drawing.Point(320, 73);
            this.outputModeLabel.Size = new System.Drawing.Size(80, 20);
            this.outputModeLabel.Text = "Output mode";
            this.outputModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputModeComboBox.Location = new System.Drawing.Point(400, 70);
            this.outputModeComboBox.Size = new System.Drawing.Size(190, 21);
            this.outputModeComboBox.Items.AddRange(new object[] { "Mode 1", "Mode 2" });
            //
            // destination of a local format
            //
            this.destinationLabel.Location = new System.Drawing.Point(10, 108);
            this.destinationLabel.Size = new System.Drawing.Size(80, 20);
            this.destinationLabel.Text = "Destination";
            this.destinationPathTextBox.Location = new System.Drawing.Point(90, 105);
            this.destinationPathTextBox.Size = new System.Drawing.Size(405, 20);
            this.browseDestinationButton.Location = new System.Drawing.Point(505, 104);
            this.browseDestinationButton.Size = new System.Drawing.Size(85, 25);
            this.browseDestinationButton.Text = "Browse...";
            this.browseDestinationButton.Click += new System.EventHandler(this.browseDestinationButton_Click);
            this.sameAsSourceCheckBox.Location = new System.Drawing.Point(90, 135);
            this.sameAsSourceCheckBox.Size = new System.Drawing.Size(250, 20);
            this.sameAsSourceCheckBox.Text = "Same folder as the source";
            //
            // formatInfoPanel: the mail service of codes 28-37, its account and server
            //
            this.formatInfoPanel.Location = new System.Drawing.Point(10, 100);
            this.formatInfoPanel.Size = new System.Drawing.Size(580, 140);
            this.formatInfoPanel.Visible = false;
            this.formatInfoLabel.Location = new System.Drawing.Point(0, 0);
            this.formatInfoLabel.Size = new System.Drawing.Size(580, 20);
            this.accountLabel.Location = new System.Drawing.Point(0, 28);
            this.accountLabel.Size = new System.Drawing.Size(70, 20);
            this.accountLabel.Text = "Account";
            this.accountTextBox.Location = new System.Drawing.Point(75, 25);
            this.accountTextBox.Size = new System.Drawing.Size(200, 20);
            this.passwordLabel.Location = new System.Drawing.Point(290, 28);
            this.passwordLabel.Size = new System.Drawing.Size(70, 20);
            this.passwordLabel.Text = "Password";
            this.passwordTextBox.Location = new System.Drawing.Point(365, 25);
            this.passwordTextBox.Size = new System.Drawing.Size(200, 20);
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.outputOptionLabel.Location = new System.Drawing.Point(0, 58);
            this.outputOptionLabel.Size = new System.Drawing.Size(70, 20);
            this.outputOptionLabel.Text = "Option";
            this.outputOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputOptionComboBox.Location = new System.Drawing.Point(75, 55);
            this.outputOptionComboBox.Size = new System.Drawing.Size(200, 21);
            this.outputOptionComboBox.Items.AddRange(new object[] { "Option 1", "Option 2" });
            this.additionalOptionCheckBox.Location = new System.Drawing.Point(290, 55);
            this.additionalOptionCheckBox.Size = new System.Drawing.Size(280, 20);
            this.additionalOptionCheckBox.Text = "Other IMAP server";
            this.configurationLabel.Location = new System.Drawing.Point(0, 88);
            this.configurationLabel.Size = new System.Drawing.Size(70, 20);
            this.configurationTextBox.Location = new System.Drawing.Point(75, 85);
            this.configurationTextBox.Size = new System.Drawing.Size(360, 20);
            this.configurationButton.Location = new System.Drawing.Point(440, 84);
            this.configurationButton.Size = new System.Drawing.Size(30, 25);
            this.configurationButton.Text = "...";
            this.configurationCheckBox.Location = new System.Drawing.Point(480, 85);
            this.configurationCheckBox.Size = new System.Drawing.Size(90, 20);
            this.passwordProtectCheckBox.Location = new System.Drawing.Point(0, 115);
            this.passwordProtectCheckBox.Size = new System.Drawing.Size(280, 20);
            this.passwordInfoLabel.Location = new System.Drawing.Point(290, 115);
            this.passwordInfoLabel.Size = new System.Drawing.Size(280, 20);
            this.customOptionCheckBox.Location = new System.Drawing.Point(0, 115);
            this.customOptionCheckBox.Size = new System.Drawing.Size(20, 20);
            this.customOptionLabel.Location = new System.Drawing.Point(25, 118);
            this.customOptionLabel.Size = new System.Drawing.Size(545, 20);
            this.formatInfoPanel.Controls.AddRange(new Control[] {
                this.formatInfoLabel, this.accountLabel, this.accountTextBox,
                this.passwordLabel, this.passwordTextBox, this.outputOptionLabel,
                this.outputOptionComboBox, this.additionalOptionCheckBox, this.configurationLabel,
                this.configurationTextBox, this.configurationButton, this.configurationCheckBox,
                this.passwordProtectCheckBox, this.passwordInfoLabel, this.customOptionCheckBox,
                this.customOptionLabel });
            //
            // modes and filter
            //
            this.filterGroupBox.Location = new System.Drawing.Point(10, 245);
            this.filterGroupBox.Size = new System.Drawing.Size(300, 50);
            this.filterGroupBox.Text = "Mode";
            this.primaryModeRadioButton.Location = new System.Drawing.Point(10, 20);
            this.primaryModeRadioButton.Size = new System.Drawing.Size(130, 20);
            this.primaryModeRadioButton.Text = "Mode 1";
            this.alternateModeRadioButton.Location = new System.Drawing.Point(150, 20);
            this.alternateModeRadioButton.Size = new System.Drawing.Size(130, 20);
            this.alternateModeRadioButton.Text = "Mode 2";
            this.filterGroupBox.Controls.Add(this.primaryModeRadioButton);
            this.filterGroupBox.Controls.Add(this.alternateModeRadioButton);
            this.filterCheckBox.Location = new System.Drawing.Point(320, 262);
            this.filterCheckBox.Size = new System.Drawing.Size(80, 20);
            this.filterCheckBox.Text = "Filter";
            this.filterSettingsButton.Location = new System.Drawing.Point(400, 258);
            this.filterSettingsButton.Size = new System.Drawing.Size(190, 25);
            this.filterSettingsButton.Text = "Filter settings...";
            //
            // custom output name, CSV options and advanced settings
            //
            this.nameOptionsCheckBox.Location = new System.Drawing.Point(10, 310);
            this.nameOptionsCheckBox.Size = new System.Drawing.Size(110, 20);
            this.nameOptionsCheckBox.Text = "Name options";
            this.customNameCheckBox.Location = new System.Drawing.Point(125, 310);
            this.customNameCheckBox.Size = new System.Drawing.Size(110, 20);
            this.customNameCheckBox.Text = "Custom name";
            this.customNameTextBox.Location = new System.Drawing.Point(240, 308);
            this.customNameTextBox.Size = new System.Drawing.Size(150, 20);
            this.namingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.namingComboBox.Location = new System.Drawing.Point(400, 308);
            this.namingComboBox.Size = new System.Drawing.Size(190, 21);
            this.namingComboBox.Items.AddRange(new object[] { "Naming 1", "Naming 2" });
            this.csvOptionsLabel.Location = new System.Drawing.Point(10, 343);
            this.csvOptionsLabel.Size = new System.Drawing.Size(85, 20);
            this.csvOptionsLabel.Text = "CSV options";
            this.csvOptionsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.csvOptionsComboBox.Location = new System.Drawing.Point(100, 340);
            this.csvOptionsComboBox.Size = new System.Drawing.Size(150, 21);
            this.csvOptionsComboBox.Items.AddRange(new object[] { "CSV 1", "CSV 2" });
            this.csvOptionsButton.Location = new System.Drawing.Point(260, 339);
            this.csvOptionsButton.Size = new System.Drawing.Size(30, 25);
            this.csvOptionsButton.Text = "...";
            this.advancedSettingsButton.Location = new System.Drawing.Point(400, 339);
            this.advancedSettingsButton.Size = new System.Drawing.Size(190, 25);
            this.advancedSettingsButton.Text = "Advanced settings...";
            this.outputTabPage.Controls.AddRange(new Control[] {
                this.sourceFolderButton, this.sourceFolderTextBox,
                this.stepDescriptionLabel, this.saveFormatComboBox, this.outputModeLabel,
                this.outputModeComboBox, this.destinationLabel, this.destinationPathTextBox,
                this.browseDestinationButton, this.sameAsSourceCheckBox, this.formatInfoPanel,
                this.filterGroupBox, this.filterCheckBox, this.filterSettingsButton,
                this.nameOptionsCheckBox, this.customNameCheckBox,
                this.customNameTextBox, this.namingComboBox,
                this.csvOptionsLabel, this.csvOptionsComboBox, this.csvOptionsButton,
                this.advancedSettingsButton });
            //
            // status of a run, and the convert button that starts one
            //
            this.statusPanel.Location = new System.Drawing.Point(5, 420);
            this.statusPanel.Size = new System.Drawing.Size(490, 30);
            this.statusPanel.BorderStyle = BorderStyle.FixedSingle;
            this.statusLabel.Location = new System.Drawing.Point(5, 6);
            this.statusLabel.Size = new System.Drawing.Size(475, 20);
            this.statusLabel.Enabled = false;
            this.statusPanel.Controls.Add(this.statusLabel);
            this.convertButton.Location = new System.Drawing.Point(505, 420);
            this.convertButton.Size = new System.Drawing.Size(115, 30);
            this.convertButton.Text = "Convert";
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(625, 460);
            this.Controls.Add(this.wizardTabControl);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.convertButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResumeLayout(false);
        }
    }
}
