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
        private Button c2042ee367308717c9c00684e3da73c7b;
        private TextBox cc44afad711e37872361a4de0e08f9a1e;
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
        private TextBox ca6a4515713ba0bca4d84ea7b10b2f3c2;
        private Label passwordLabel;
        private TextBox c4cbb7c138812c3e7c15aa22ac84d0ebf;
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
        private CheckBox c2c904fc7506094a40e6599cbb0c5a874;
        private CheckBox c95cc07bb4037b70fa21b1f75b7a464f6;
        private TextBox ca6c9399483be40024a0df9323eced136;
        private ComboBox cf9aaafcb183d39c93a0f5473031b888a;
        private Label csvOptionsLabel;
        private ComboBox csvOptionsComboBox;
        private Button csvOptionsButton;
        private Button advancedSettingsButton;
        private Panel c52bfdaf40b57f97514ba483327787763;
        private Label cd43d7a0c753cc00418e4f311d79844f1;
        private Button c1d07a48d42ed253437c31b30088c09df;
        private SaveFileDialog saveFileDialog;
        private FolderBrowserDialog cfd574006a43312a6af7228b4acc05a64;
        private BackgroundWorker backgroundWorker;
        private Thread cc00f79e1c395a4b019a826cf6fd1bdeb;

        private string applicationTitle = "WelneLix";
        private string strSourceDirectory = string.Empty;
        private string selectedInputPstFileName;
        private int selectedFormatIndex;
        private string conversionWarningText;
        private bool profileFolderFound;
        private string profileFolderPath;
        private int c7c2a2a981f34e9156e441f6eacabf11c;
        private string c968d762bd380ff1ab5c96a52274892f8;
        private string cd0f5da01872429509b1266daa1e17402;
        private bool c1630c807b2552bd5d5e86f143e23c764;
        private bool cc24b7513166f503783fb7d1a0039e460;

        private void InitializeComponent()
        {
            this.wizardTabControl = new TabControl();
            this.outputTabPage = new TabPage();
            this.optionsTabPage = new TabPage();
            this.optionsDescriptionLabel = new Label();
            this.c2042ee367308717c9c00684e3da73c7b = new Button();
            this.cc44afad711e37872361a4de0e08f9a1e = new TextBox();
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
            this.ca6a4515713ba0bca4d84ea7b10b2f3c2 = new TextBox();
            this.passwordLabel = new Label();
            this.c4cbb7c138812c3e7c15aa22ac84d0ebf = new TextBox();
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
            this.c2c904fc7506094a40e6599cbb0c5a874 = new CheckBox();
            this.c95cc07bb4037b70fa21b1f75b7a464f6 = new CheckBox();
            this.ca6c9399483be40024a0df9323eced136 = new TextBox();
            this.cf9aaafcb183d39c93a0f5473031b888a = new ComboBox();
            this.csvOptionsLabel = new Label();
            this.csvOptionsComboBox = new ComboBox();
            this.csvOptionsButton = new Button();
            this.advancedSettingsButton = new Button();
            this.c52bfdaf40b57f97514ba483327787763 = new Panel();
            this.cd43d7a0c753cc00418e4f311d79844f1 = new Label();
            this.c1d07a48d42ed253437c31b30088c09df = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.cfd574006a43312a6af7228b4acc05a64 = new FolderBrowserDialog();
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
            this.c2042ee367308717c9c00684e3da73c7b.Location = new System.Drawing.Point(10, 10);
            this.c2042ee367308717c9c00684e3da73c7b.Size = new System.Drawing.Size(120, 25);
            this.c2042ee367308717c9c00684e3da73c7b.Text = "Source folder...";
            this.c2042ee367308717c9c00684e3da73c7b.Click += new System.EventHandler(this.sourceFolderButton_Click);
            this.cc44afad711e37872361a4de0e08f9a1e.Location = new System.Drawing.Point(140, 12);
            this.cc44afad711e37872361a4de0e08f9a1e.Size = new System.Drawing.Size(450, 20);
            this.cc44afad711e37872361a4de0e08f9a1e.ReadOnly = true;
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
            this.browseDestinationButton.Click += new System.EventHandler(this.btnstopOK_Click);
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
            this.ca6a4515713ba0bca4d84ea7b10b2f3c2.Location = new System.Drawing.Point(75, 25);
            this.ca6a4515713ba0bca4d84ea7b10b2f3c2.Size = new System.Drawing.Size(200, 20);
            this.passwordLabel.Location = new System.Drawing.Point(290, 28);
            this.passwordLabel.Size = new System.Drawing.Size(70, 20);
            this.passwordLabel.Text = "Password";
            this.c4cbb7c138812c3e7c15aa22ac84d0ebf.Location = new System.Drawing.Point(365, 25);
            this.c4cbb7c138812c3e7c15aa22ac84d0ebf.Size = new System.Drawing.Size(200, 20);
            this.c4cbb7c138812c3e7c15aa22ac84d0ebf.UseSystemPasswordChar = true;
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
                this.formatInfoLabel, this.accountLabel, this.ca6a4515713ba0bca4d84ea7b10b2f3c2,
                this.passwordLabel, this.c4cbb7c138812c3e7c15aa22ac84d0ebf, this.outputOptionLabel,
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
            this.c2c904fc7506094a40e6599cbb0c5a874.Location = new System.Drawing.Point(10, 310);
            this.c2c904fc7506094a40e6599cbb0c5a874.Size = new System.Drawing.Size(110, 20);
            this.c2c904fc7506094a40e6599cbb0c5a874.Text = "Name options";
            this.c95cc07bb4037b70fa21b1f75b7a464f6.Location = new System.Drawing.Point(125, 310);
            this.c95cc07bb4037b70fa21b1f75b7a464f6.Size = new System.Drawing.Size(110, 20);
            this.c95cc07bb4037b70fa21b1f75b7a464f6.Text = "Custom name";
            this.ca6c9399483be40024a0df9323eced136.Location = new System.Drawing.Point(240, 308);
            this.ca6c9399483be40024a0df9323eced136.Size = new System.Drawing.Size(150, 20);
            this.cf9aaafcb183d39c93a0f5473031b888a.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cf9aaafcb183d39c93a0f5473031b888a.Location = new System.Drawing.Point(400, 308);
            this.cf9aaafcb183d39c93a0f5473031b888a.Size = new System.Drawing.Size(190, 21);
            this.cf9aaafcb183d39c93a0f5473031b888a.Items.AddRange(new object[] { "Naming 1", "Naming 2" });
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
                this.c2042ee367308717c9c00684e3da73c7b, this.cc44afad711e37872361a4de0e08f9a1e,
                this.stepDescriptionLabel, this.saveFormatComboBox, this.outputModeLabel,
                this.outputModeComboBox, this.destinationLabel, this.destinationPathTextBox,
                this.browseDestinationButton, this.sameAsSourceCheckBox, this.formatInfoPanel,
                this.filterGroupBox, this.filterCheckBox, this.filterSettingsButton,
                this.c2c904fc7506094a40e6599cbb0c5a874, this.c95cc07bb4037b70fa21b1f75b7a464f6,
                this.ca6c9399483be40024a0df9323eced136, this.cf9aaafcb183d39c93a0f5473031b888a,
                this.csvOptionsLabel, this.csvOptionsComboBox, this.csvOptionsButton,
                this.advancedSettingsButton });
            //
            // status of a run, and the convert button that starts one
            //
            this.c52bfdaf40b57f97514ba483327787763.Location = new System.Drawing.Point(5, 420);
            this.c52bfdaf40b57f97514ba483327787763.Size = new System.Drawing.Size(490, 30);
            this.c52bfdaf40b57f97514ba483327787763.BorderStyle = BorderStyle.FixedSingle;
            this.cd43d7a0c753cc00418e4f311d79844f1.Location = new System.Drawing.Point(5, 6);
            this.cd43d7a0c753cc00418e4f311d79844f1.Size = new System.Drawing.Size(475, 20);
            this.cd43d7a0c753cc00418e4f311d79844f1.Enabled = false;
            this.c52bfdaf40b57f97514ba483327787763.Controls.Add(this.cd43d7a0c753cc00418e4f311d79844f1);
            this.c1d07a48d42ed253437c31b30088c09df.Location = new System.Drawing.Point(505, 420);
            this.c1d07a48d42ed253437c31b30088c09df.Size = new System.Drawing.Size(115, 30);
            this.c1d07a48d42ed253437c31b30088c09df.Text = "Convert";
            this.c1d07a48d42ed253437c31b30088c09df.Click += new System.EventHandler(this.convertButton_Click);
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.do_job);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(625, 460);
            this.Controls.Add(this.wizardTabControl);
            this.Controls.Add(this.c52bfdaf40b57f97514ba483327787763);
            this.Controls.Add(this.c1d07a48d42ed253437c31b30088c09df);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResumeLayout(false);
        }
    }
}
