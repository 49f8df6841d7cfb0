namespace VisoneNote
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.oneNoteFileTextBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.purchaseButton = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.registerButton = new System.Windows.Forms.Button();
            this.btnAutoLocate = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.header1 = new Gui.Wizard.Header();
            this.wizard1 = new Gui.Wizard.Wizard();
            this.wizardPage2 = new Gui.Wizard.WizardPage();
            this.pictureBoxHandango = new System.Windows.Forms.PictureBox();
            this.pictureBoxPocketGear = new System.Windows.Forms.PictureBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.wizardPage1 = new Gui.Wizard.WizardPage();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCulture = new System.Windows.Forms.ComboBox();
            this.infoPage1 = new Gui.Wizard.InfoPage();
            this.wizardPage6 = new Gui.Wizard.WizardPage();
            this.infoPage2 = new Gui.Wizard.InfoPage();
            this.wizardPage5 = new Gui.Wizard.WizardPage();
            this.gbDeviceInfo = new System.Windows.Forms.GroupBox();
            this.txtDeviceInfo = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.lblDeviceLocation = new System.Windows.Forms.Label();
            this.tvDevice = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblInstalling = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.wizardPage3 = new Gui.Wizard.WizardPage();
            this.lblLocation = new System.Windows.Forms.Label();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.wizard1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandango)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocketGear)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.wizardPage6.SuspendLayout();
            this.wizardPage5.SuspendLayout();
            this.gbDeviceInfo.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "OneNoteMobile.cab";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.SetError(this.oneNoteFileTextBox, resources.GetString("oneNoteFileTextBox.Error"));
            // 
            // oneNoteFileTextBox
            // 
            resources.ApplyResources(this.oneNoteFileTextBox, "oneNoteFileTextBox");
            this.oneNoteFileTextBox.Name = "oneNoteFileTextBox";
            this.helpProvider1.SetShowHelp(this.oneNoteFileTextBox, ((bool)(resources.GetObject("oneNoteFileTextBox.ShowHelp"))));
            this.toolTip1.SetToolTip(this.oneNoteFileTextBox, resources.GetString("oneNoteFileTextBox.ToolTip"));
            this.oneNoteFileTextBox.TextChanged += new System.EventHandler(this.oneNoteFileTextBox_TextChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(250)))), ((int)(((byte)(197)))));
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "IxleRix Soft VisoneNote";
            // 
            // purchaseButton
            // 
            resources.ApplyResources(this.purchaseButton, "purchaseButton");
            this.purchaseButton.Name = "purchaseButton";
            this.helpProvider1.SetShowHelp(this.purchaseButton, ((bool)(resources.GetObject("purchaseButton.ShowHelp"))));
            this.toolTip1.SetToolTip(this.purchaseButton, resources.GetString("purchaseButton.ToolTip"));
            this.toolTip2.SetToolTip(this.purchaseButton, resources.GetString("purchaseButton.ToolTip1"));
            this.purchaseButton.UseVisualStyleBackColor = true;
            this.purchaseButton.Click += new System.EventHandler(this.purchaseButton_Click);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.helpProvider1.SetShowHelp(this.textBox2, ((bool)(resources.GetObject("textBox2.ShowHelp"))));
            this.toolTip1.SetToolTip(this.textBox2, resources.GetString("textBox2.ToolTip"));
            this.toolTip2.SetToolTip(this.textBox2, resources.GetString("textBox2.ToolTip1"));
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.helpProvider1.SetShowHelp(this.textBox1, ((bool)(resources.GetObject("textBox1.ShowHelp"))));
            this.toolTip1.SetToolTip(this.textBox1, resources.GetString("textBox1.ToolTip"));
            this.toolTip2.SetToolTip(this.textBox1, resources.GetString("textBox1.ToolTip1"));
            // 
            // registerButton
            // 
            resources.ApplyResources(this.registerButton, "registerButton");
            this.helpProvider1.SetHelpNavigator(this.registerButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("registerButton.HelpNavigator"))));
            this.registerButton.Name = "registerButton";
            this.helpProvider1.SetShowHelp(this.registerButton, ((bool)(resources.GetObject("registerButton.ShowHelp"))));
            this.toolTip1.SetToolTip(this.registerButton, resources.GetString("registerButton.ToolTip"));
            this.toolTip2.SetToolTip(this.registerButton, resources.GetString("registerButton.ToolTip1"));
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            // 
            // btnAutoLocate
            // 
            resources.ApplyResources(this.btnAutoLocate, "btnAutoLocate");
            this.btnAutoLocate.Name = "btnAutoLocate";
            this.helpProvider1.SetShowHelp(this.btnAutoLocate, ((bool)(resources.GetObject("btnAutoLocate.ShowHelp"))));
            this.toolTip1.SetToolTip(this.btnAutoLocate, resources.GetString("btnAutoLocate.ToolTip"));
            this.btnAutoLocate.UseVisualStyleBackColor = true;
            this.btnAutoLocate.Click += new System.EventHandler(this.btnAutoLocate_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.helpProvider1.SetShowHelp(this.button3, ((bool)(resources.GetObject("button3.ShowHelp"))));
            this.toolTip1.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Copyright © 2006-2007 ZalraTro Soft. All rights reserved.";
            this.header1.Image = ((System.Drawing.Image)(resources.GetObject("header1.Image")));
            resources.ApplyResources(this.header1, "header1");
            this.header1.Name = "header1";
            this.helpProvider1.SetShowHelp(this.header1, ((bool)(resources.GetObject("header1.ShowHelp"))));
            this.header1.Title = "ZalraTro Soft ® VisoneNote 2007 Release 1";
            // 
            // wizard1
            // 
            this.wizard1.ButtonBack = "< &Back";
            this.wizard1.ButtonCancel = "&Cancel";
            this.wizard1.ButtonNext = "&Next >";
            this.wizard1.Controls.Add(this.wizardPage2);
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Controls.Add(this.wizardPage6);
            this.wizard1.Controls.Add(this.wizardPage5);
            this.wizard1.Controls.Add(this.wizardPage3);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
        this.wizardPage1,
        this.wizardPage2,
        this.wizardPage3,
        this.wizardPage5,
        this.wizardPage6});
            this.helpProvider1.SetShowHelp(this.wizard1, ((bool)(resources.GetObject("wizard1.ShowHelp"))));
            this.wizard1.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizard1_CloseFromCancel);
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.pictureBoxHandango);
            this.wizardPage2.Controls.Add(this.pictureBoxPocketGear);
            this.wizardPage2.Controls.Add(this.lblSerialNumber);
            this.wizardPage2.Controls.Add(this.purchaseButton);
            this.wizardPage2.Controls.Add(this.lblUserName);
            this.wizardPage2.Controls.Add(this.textBox2);
            this.wizardPage2.Controls.Add(this.textBox1);
            this.wizardPage2.Controls.Add(this.registerButton);
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Name = "wizardPage2";
            this.helpProvider1.SetShowHelp(this.wizardPage2, ((bool)(resources.GetObject("wizardPage2.ShowHelp"))));
            this.wizardPage2.ShowFromNext += new System.EventHandler(this.wizardPage2_ShowFromNext);
            // 
            // pictureBoxHandango
            // 
            resources.ApplyResources(this.pictureBoxHandango, "pictureBoxHandango");
            this.pictureBoxHandango.Name = "pictureBoxHandango";
            this.pictureBoxHandango.TabStop = false;
            // 
            // pictureBoxPocketGear
            // 
            resources.ApplyResources(this.pictureBoxPocketGear, "pictureBoxPocketGear");
            this.pictureBoxPocketGear.Name = "pictureBoxPocketGear";
            this.pictureBoxPocketGear.TabStop = false;
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.helpProvider1.SetShowHelp(this.lblSerialNumber, ((bool)(resources.GetObject("lblSerialNumber.ShowHelp"))));
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            this.helpProvider1.SetShowHelp(this.lblUserName, ((bool)(resources.GetObject("lblUserName.ShowHelp"))));
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.button1);
            this.wizardPage1.Controls.Add(this.label2);
            this.wizardPage1.Controls.Add(this.cboCulture);
            this.wizardPage1.Controls.Add(this.infoPage1);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Name = "wizardPage1";
            this.helpProvider1.SetShowHelp(this.wizardPage1, ((bool)(resources.GetObject("wizardPage1.ShowHelp"))));
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.helpProvider1.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // cboCulture
            // 
            this.cboCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCulture.FormattingEnabled = true;
            resources.ApplyResources(this.cboCulture, "cboCulture");
            this.cboCulture.Name = "cboCulture";
            this.helpProvider1.SetShowHelp(this.cboCulture, ((bool)(resources.GetObject("cboCulture.ShowHelp"))));
            this.cboCulture.SelectedIndexChanged += new System.EventHandler(this.cboCulture_SelectedIndexChanged);
            // 
            // infoPage1
            // 
            this.infoPage1.BackColor = System.Drawing.Color.White;
            this.infoPage1.Contact = "Contact Us now:";
            this.infoPage1.ContactLink = "support@garveno.example";
            this.infoPage1.Image = ((System.Drawing.Image)(resources.GetObject("infoPage1.Image")));
            resources.ApplyResources(this.infoPage1, "infoPage1");
            this.infoPage1.Name = "infoPage1";
            this.infoPage1.PageText = "This wizard enables you to install OneNote Mobile on Windows Mobile 2003/2003 SE " +
                "device.";
            this.infoPage1.PageTitle = "Welcome to the VisoneNote Wizard";
            this.helpProvider1.SetShowHelp(this.infoPage1, ((bool)(resources.GetObject("infoPage1.ShowHelp"))));
            // 
            // wizardPage6
            // 
            this.wizardPage6.Controls.Add(this.infoPage2);
            resources.ApplyResources(this.wizardPage6, "wizardPage6");
            this.wizardPage6.IsFinishPage = false;
            this.wizardPage6.Name = "wizardPage6";
            this.helpProvider1.SetShowHelp(this.wizardPage6, ((bool)(resources.GetObject("wizardPage6.ShowHelp"))));
            this.wizardPage6.ShowFromNext += new System.EventHandler(this.wizardPage6_ShowFromNext);
            // 
            // infoPage2
            // 
            this.infoPage2.BackColor = System.Drawing.Color.White;
            this.infoPage2.Contact = "Contact us: ";
            this.infoPage2.ContactLink = "support@garveno.example";
            this.infoPage2.Image = ((System.Drawing.Image)(resources.GetObject("infoPage2.Image")));
            resources.ApplyResources(this.infoPage2, "infoPage2");
            this.infoPage2.Name = "infoPage2";
            this.infoPage2.PageText = "This wizard enables you to...";
            this.infoPage2.PageTitle = "VisoneNote";
            this.helpProvider1.SetShowHelp(this.infoPage2, ((bool)(resources.GetObject("infoPage2.ShowHelp"))));
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this.gbDeviceInfo);
            this.wizardPage5.Controls.Add(this.button2);
            this.wizardPage5.Controls.Add(this.btnInstall);
            this.wizardPage5.Controls.Add(this.lblDeviceLocation);
            this.wizardPage5.Controls.Add(this.tvDevice);
            this.wizardPage5.Controls.Add(this.lblInstalling);
            this.wizardPage5.Controls.Add(this.progressBar1);
            resources.ApplyResources(this.wizardPage5, "wizardPage5");
            this.wizardPage5.IsFinishPage = false;
            this.wizardPage5.Name = "wizardPage5";
            this.helpProvider1.SetShowHelp(this.wizardPage5, ((bool)(resources.GetObject("wizardPage5.ShowHelp"))));
            this.wizardPage5.ShowFromNext += new System.EventHandler(this.wizardPage5_ShowFromNext);
            // 
            // gbDeviceInfo
            // 
            this.gbDeviceInfo.Controls.Add(this.txtDeviceInfo);
            resources.ApplyResources(this.gbDeviceInfo, "gbDeviceInfo");
            this.gbDeviceInfo.Name = "gbDeviceInfo";
            this.helpProvider1.SetShowHelp(this.gbDeviceInfo, ((bool)(resources.GetObject("gbDeviceInfo.ShowHelp"))));
            this.gbDeviceInfo.TabStop = false;
            // 
            // txtDeviceInfo
            // 
            resources.ApplyResources(this.txtDeviceInfo, "txtDeviceInfo");
            this.txtDeviceInfo.Name = "txtDeviceInfo";
            this.helpProvider1.SetShowHelp(this.txtDeviceInfo, ((bool)(resources.GetObject("txtDeviceInfo.ShowHelp"))));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.helpProvider1.SetShowHelp(this.button2, ((bool)(resources.GetObject("button2.ShowHelp"))));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Name = "btnInstall";
            this.helpProvider1.SetShowHelp(this.btnInstall, ((bool)(resources.GetObject("btnInstall.ShowHelp"))));
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // lblDeviceLocation
            // 
            resources.ApplyResources(this.lblDeviceLocation, "lblDeviceLocation");
            this.lblDeviceLocation.Name = "lblDeviceLocation";
            this.helpProvider1.SetShowHelp(this.lblDeviceLocation, ((bool)(resources.GetObject("lblDeviceLocation.ShowHelp"))));
            // 
            // tvDevice
            // 
            this.tvDevice.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tvDevice.ForeColor = System.Drawing.Color.Blue;
            this.tvDevice.HideSelection = false;
            resources.ApplyResources(this.tvDevice, "tvDevice");
            this.tvDevice.ImageList = this.imageList1;
            this.tvDevice.Name = "tvDevice";
            this.helpProvider1.SetShowHelp(this.tvDevice, ((bool)(resources.GetObject("tvDevice.ShowHelp"))));
            this.tvDevice.StateImageList = this.imageList1;
            this.tvDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDevice_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // lblInstalling
            // 
            resources.ApplyResources(this.lblInstalling, "lblInstalling");
            this.lblInstalling.Name = "lblInstalling";
            this.helpProvider1.SetShowHelp(this.lblInstalling, ((bool)(resources.GetObject("lblInstalling.ShowHelp"))));
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.MarqueeAnimationSpeed = 500;
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.helpProvider1.SetShowHelp(this.progressBar1, ((bool)(resources.GetObject("progressBar1.ShowHelp"))));
            this.progressBar1.Step = 1;
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.lblLocation);
            this.wizardPage3.Controls.Add(this.btnAutoLocate);
            this.wizardPage3.Controls.Add(this.oneNoteFileTextBox);
            this.wizardPage3.Controls.Add(this.button3);
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.IsFinishPage = false;
            this.wizardPage3.Name = "wizardPage3";
            this.helpProvider1.SetShowHelp(this.wizardPage3, ((bool)(resources.GetObject("wizardPage3.ShowHelp"))));
            this.wizardPage3.ShowFromNext += new System.EventHandler(this.wizardPage3_ShowFromNext);
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            this.helpProvider1.SetShowHelp(this.lblLocation, ((bool)(resources.GetObject("lblLocation.ShowHelp"))));
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 100;
            this.toolTip2.AutoPopDelay = 1000;
            this.toolTip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(250)))), ((int)(((byte)(197)))));
            this.toolTip2.InitialDelay = 100;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ReshowDelay = 20;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "IxleRix Soft VisoneNote";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.header1);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form1_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.wizard1.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandango)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocketGear)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.wizardPage6.ResumeLayout(false);
            this.wizardPage5.ResumeLayout(false);
            this.wizardPage5.PerformLayout();
            this.gbDeviceInfo.ResumeLayout(false);
            this.gbDeviceInfo.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Gui.Wizard.Header header1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip2;
        private Gui.Wizard.Wizard wizard1;
        private Gui.Wizard.WizardPage wizardPage1;
        private Gui.Wizard.InfoPage infoPage1;
        private Gui.Wizard.WizardPage wizardPage2;
        private System.Windows.Forms.PictureBox pictureBoxPocketGear;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Button purchaseButton;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button registerButton;
        private Gui.Wizard.WizardPage wizardPage3;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Button btnAutoLocate;
        private System.Windows.Forms.TextBox oneNoteFileTextBox;
        private System.Windows.Forms.Button button3;
        private Gui.Wizard.WizardPage wizardPage5;
        private System.Windows.Forms.Label lblInstalling;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Gui.Wizard.WizardPage wizardPage6;
        private Gui.Wizard.InfoPage infoPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCulture;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Label lblDeviceLocation;
        private System.Windows.Forms.TreeView tvDevice;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox gbDeviceInfo;
        private System.Windows.Forms.TextBox txtDeviceInfo;
        private System.Windows.Forms.PictureBox pictureBoxHandango;
    }
}
