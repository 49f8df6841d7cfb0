/*
 * Runs a setup wizard that copies the program files from a cabinet file the user picks onto a
 * Windows Mobile device reached through RAPI, records them in the device registry, and can
 * uninstall them again. At startup the stored registration is read into REGISTERED_MODE and
 * localized strings are loaded through ApplyCulture. The wizard pages then check registration,
 * validate the cabinet path, connect to the device and let the user browse its folders. Installing
 * runs CreateDirectories, ExtractCab, CopyFiles and CleanUp in that order. These steps share
 * tempPath for the extracted files and devFolder plus devOneNoteFolder as the device target. Many
 * paths, keys and file names come from StringEncoder.Decode of resource strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.IO;
using OpenNETCF.Desktop.Communication;
using System.Diagnostics;
using CabLib;
using System.Globalization;
using System.Threading;
using System.Security;
using System.Resources;
using System.Net;

namespace VisoneNote
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Cultures are filled before InitializeComponent because the combo box is populated from
        /// them in Form1_Load. If creating RAPI throws, the user is told that ActiveSync is missing
        /// when the message names rapi.dll, or else the message itself, and the program exits.
        /// </summary>
        public MainForm()
        {
            // Maps each combo-box display name to the culture name later passed to CultureInfo;
            // Dictionary.Add throws if two display names decode to the same text.
            dicCultures.Add(StringEncoder.Decode(Resource1.cboEnglish), StringEncoder.Decode(Resource1.cboEn));
            dicCultures.Add(StringEncoder.Decode(Resource1.cboFrench), StringEncoder.Decode(Resource1.cboFr));
            dicCultures.Add(StringEncoder.Decode(Resource1.cboSpanish), StringEncoder.Decode(Resource1.cboEs));
            
            try
            {
                // The one RAPI object created here is shared by every device call in the form;
                // because a failure exits before the window is built, no handler runs with rapi
                // unset.
                rapi = new RAPI();
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("rapi.dll"))
                {
                    MessageBox.Show("Microsoft ActiveSync was not found. Please install install it before using VisoneNote.");
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
                Environment.Exit(1);
            }
            InitializeComponent();
           
        }

        RAPI rapi;
        Dictionary<string, string> dicCultures = new Dictionary<string, string>();
        /// <summary>
        /// Reads the same resources the designer uses, but each GetString call resolves against the
        /// thread's current UI culture, which is how ApplyCulture switches language.
        /// </summary>
        ResourceManager rm = new ResourceManager(typeof(MainForm));        
        
        /// <summary>
        /// Parent folder on the device for the install; it starts from a resource value, is
        /// replaced by tvDevice_AfterSelect when the user picks a folder, and the install appends
        /// devOneNoteFolder to it.
        /// </summary>
        string devFolder = StringEncoder.Decode(Resource1.devFolder);
        string devOneNoteFolder = StringEncoder.Decode(Resource1.devOneNoteFolder);
        /// <summary>
        /// Local folder for the extracted cabinet contents, copied from Program.tempPath in
        /// Form1_Load; file names are appended to it without a separator, so it needs a trailing
        /// one.
        /// </summary>
        string tempPath = "";
        
        /// <summary>
        /// Localized message texts; they all stay empty until ApplyCulture fills them, which first
        /// happens in Form1_Load.
        /// </summary>
        string strInvalidFile = string.Empty;
        string strYes = string.Empty;
        string strNo = string.Empty;
        string strCancelInstallation = string.Empty;
        string strLatestVersion = string.Empty;
        string strNewVersion = string.Empty;
        string strQuestion = string.Empty;
        string strONMNotFound = string.Empty;
        string strUninstallCompleted = string.Empty;
        string strSelectValid = string.Empty;
        string strFileNotFound = string.Empty;
        string strFileLocated = string.Empty;
        string strTYRegistering = string.Empty;
        string strIncorrectRegistration = string.Empty;
        string strValidation = string.Empty;
        string strNoActiveSync = string.Empty;
        string strProcessorArchitecture = string.Empty;
        string strBatteryStatus = string.Empty;
        string strACPower = string.Empty;
        string strDemoMode = string.Empty;
        string strInstallationCompleted = string.Empty;
        string strFullInstall = string.Empty;
        string strNoInternet = string.Empty;
        /// <summary>
        /// Creates only the last level of devFolder plus devOneNoteFolder; DeviceFileExists also
        /// answers for folders, so an existing folder is left as is, and a missing parent folder is
        /// not created here.
        /// </summary>
        private void CreateDirectories()
        {
            if (!rapi.DeviceFileExists(devFolder + devOneNoteFolder))
            {
                rapi.CreateDeviceDirectory(devFolder + devOneNoteFolder);
            }
        }

        /// <summary>
        /// Runs a decoded shell command against tempPath, then tries to remove tempPath itself. The
        /// process is not waited for, and Directory.Delete without the recursive flag removes only
        /// an empty folder. Every exception is swallowed, so the calls from btnInstall_Click,
        /// FormClosing and FormClosed do not raise anything when the folder is already gone.
        /// </summary>
        public void CleanUp()
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = StringEncoder.Decode(Resource1.strCmd);
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Arguments = StringEncoder.Decode(Resource1.strCmdArgs) + tempPath + StringEncoder.Decode(Resource1.strQuote);
                process.StartInfo.WorkingDirectory = tempPath;

                process.Start();
                process.Dispose();
                System.IO.Directory.Delete(tempPath);
             }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Needs ExtractCab to have run first, because both the manifest and the files it names are
        /// read from tempPath. Each file goes to the device under a fixed decoded name and is
        /// skipped when already present, so existing device files are not overwritten.
        /// </summary>
        private void CopyFiles()
        {
            string xmlFilePath = tempPath + "_setup.xml";
            // Without the extracted manifest nothing is copied, and btnInstall_Click carries on
            // with its remaining steps.
            if (!File.Exists(xmlFilePath))
            {
                MessageBox.Show("Unable to check OneNote 2007 configuration. Aborting operation.");
                return;
            }

            // The OneNote class maps each logical file to its name inside the cabinet as listed in
            // the manifest, and supplies the version recorded there.
            OneNote oneNote = new OneNote(xmlFilePath);
            string exe = oneNote.GetFileName(OneNote.OneNoteFileNames.OneNoteMobile_exe);
            string intl = oneNote.GetFileName(OneNote.OneNoteFileNames.OneNoteMobileIntl_dll);
            string sync = oneNote.GetFileName(OneNote.OneNoteFileNames.OneNoteSyncDevice_dll);
            string version = oneNote.GetVersion();
            if (!rapi.DeviceFileExists(devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON001e)))
            {
                rapi.CopyFileToDevice(tempPath + exe, devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON001e));
            }

            System.Threading.Thread.Sleep(100);
            // Four steps here add 1 each, so the bar, at 3 when btnInstall_Click calls this
            // method, stands at 7 on return.
            progressBar1.Value += 1;

            if (!rapi.DeviceFileExists(devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON002e)))
            {
                rapi.CopyFileToDevice(tempPath + sync, devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON002e));
            }
            progressBar1.Value += 1;
            System.Threading.Thread.Sleep(100);

            if (!rapi.DeviceFileExists(devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON003e)))
            {
                rapi.CopyFileToDevice(tempPath + intl, devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON003e));
            }
            progressBar1.Value += 1;
            System.Threading.Thread.Sleep(100);
            if (!rapi.DeviceFileExists(StringEncoder.Decode(Resource1.ONLNK)))
            {
                // The target is wrapped in quotes so a device path containing spaces stays one
                // target.
                rapi.CreateDeviceShortcut(rapi.GetDeviceSystemFolderPath(SystemFolders.Programs) + "\\Shortcut to OneNote Mobile.lnk",
                    "\"" + devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON001e) + "\"");
            }
            System.Threading.Thread.Sleep(100);
            progressBar1.Value += 1;
            // Creates or opens the device registry key holding the display name and the store
            // path; button2_Click_2 later reads that store value to find the install folder.
            CERegistryKey oneNoteKey = CERegistry.LocalMachine.CreateSubKey(StringEncoder.Decode(Resource1.HLMON));
            System.Threading.Thread.Sleep(100);
            oneNoteKey.SetValue(StringEncoder.Decode(Resource1.strDisplayName), StringEncoder.Decode(Resource1.strOneNoteNote));
            oneNoteKey.SetValue(StringEncoder.Decode(Resource1.strStore), devFolder + devOneNoteFolder + StringEncoder.Decode(Resource1.ON002e));
            System.Threading.Thread.Sleep(100);
            oneNoteKey.Close();
            // The version, install path, extra keys and partnership entries are written only in
            // registered mode; wizardPage6_ShowFromNext then shows the full-install text rather
            // than the demo text.
            if (REGISTERED_MODE)
            {
                VisoneNote.OneNote.Version = version;
                VisoneNote.OneNote.InstallPath = devFolder + devOneNoteFolder;
                VisoneNote.OneNote.CreateKeys();
                VisoneNote.OneNote.CreateOneNoteInAllPartnerships();
            }  

        }
        
 

        /// <summary>
        /// Assigning the chosen name to the text box fires oneNoteFileTextBox_TextChanged, which
        /// validates the file and enables Next.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                oneNoteFileTextBox.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Set from the stored registration in Form1_Load and wizardPage2_ShowFromNext, or by a
        /// successful registerButton_Click; CopyFiles and wizardPage6_ShowFromNext read it.
        /// </summary>
        public bool REGISTERED_MODE = false;

        /// <summary>
        /// Registry.GetValue returns null when the key is absent, so ToString throws and the catch
        /// leaves the program unregistered; only a name and key that Registration.Validate accepts
        /// turn on registered mode.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                Registration reg = new Registration();
                string userName = Registry.GetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyUserName), "").ToString();
                string userKey = Registry.GetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyValue), "").ToString();
            
                if (userKey == "")
                {
                    REGISTERED_MODE = false;
                }
                if (reg.Validate(userName, userKey))
                {
                    REGISTERED_MODE = true;
                }
            }
            catch (Exception)
            {
                REGISTERED_MODE = false;
            }

            foreach (string cultureName in dicCultures.Keys)
            {
                cboCulture.Items.Add(cultureName);
            }
            // Setting SelectedIndex fires cboCulture_SelectedIndexChanged, which already applies
            // the first entry's culture; the lines below then force the culture named by the cboEn
            // resource and apply the strings again.
            cboCulture.SelectedIndex = 0;
            
            // tempPath is set only here, so install and clean-up depend on Load having run.
            tempPath = Program.tempPath;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(StringEncoder.Decode(Resource1.cboEn));
            ApplyCulture();
        }

        /// <summary>
        /// Must run after CurrentUICulture is set, because every GetString resolves against it; a
        /// key found in no resource returns null and leaves that text blank.
        /// </summary>
        private void ApplyCulture()
        {
            btnAutoLocate.Text = rm.GetString("btnAutoLocate.Text");            
            infoPage1.Contact = rm.GetString("infoPage1.Contact");
            infoPage1.PageText = rm.GetString("infoPage1.PageText");
            infoPage1.PageTitle = rm.GetString("infoPage1.PageTitle");            
            lblInstalling.Text = rm.GetString("lblInstalling.Text");
            lblLocation.Text = rm.GetString("lblLocation.Text");
            lblSerialNumber.Text = rm.GetString("lblSerialNumber.Text");
            lblUserName.Text = rm.GetString("lblUserName.Text");
            purchaseButton.Text = rm.GetString("purchaseButton.Text");
            registerButton.Text = rm.GetString("registerButton.Text");
            wizard1.ButtonBack = rm.GetString("wizard1.ButtonBack");
            wizard1.ButtonCancel = rm.GetString("wizard1.ButtonCancel");
            wizard1.ButtonNext = rm.GetString("wizard1.ButtonNext");
            lblDeviceLocation.Text = rm.GetString("lblDeviceLocation.Text");
            gbDeviceInfo.Text = rm.GetString("gbDeviceInfo.Text");
            // The message fields are refreshed together with the labels, so later dialogs use the
            // language chosen last.
            strInvalidFile = rm.GetString("InvalidFile");
            strYes = rm.GetString("Yes");
            strNo = rm.GetString("No");
            strCancelInstallation = rm.GetString("CancelInstallation");
            strLatestVersion = rm.GetString("LatestVersion");
            strNewVersion = rm.GetString("NewVersion");
            strQuestion = rm.GetString("Question");
            strONMNotFound = rm.GetString("ONMNotFound");
            strUninstallCompleted = rm.GetString("UnInstallCompleted");
            strSelectValid = rm.GetString("SelectValid");
            strFileNotFound = rm.GetString("FileNotFound");
            strFileLocated = rm.GetString("FileLocated");
            strTYRegistering = rm.GetString("TYRegistering");
            strIncorrectRegistration = rm.GetString("IncorrectRegistration");
            strValidation = rm.GetString("Validation");
            strNoActiveSync = rm.GetString("NoActiveSync");
            strProcessorArchitecture = rm.GetString("ProcessorArchitecture");
            strBatteryStatus = rm.GetString("BatteryStatus");
            strACPower = rm.GetString("ACPower");
            strDemoMode = rm.GetString("DemoMode");
            strInstallationCompleted = rm.GetString("InstallationCompleted");
            strFullInstall = rm.GetString("FullInstall");
            strNoInternet = rm.GetString("NoInternet");
        }

        /// <summary>
        /// Next is enabled only for an existing file that passes ValidateCabFile. A failing file is
        /// cleared, and clearing re-enters this handler with an empty path; that path fails
        /// File.Exists, so the error is set and Next is disabled.
        /// </summary>
        private void oneNoteFileTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!File.Exists(oneNoteFileTextBox.Text))
            {
                errorProvider1.SetError(oneNoteFileTextBox, strSelectValid);
                wizard1.btnNext.Enabled = false;
            }
            else
            {
                if (ValidateCabFile())
                {
                    errorProvider1.SetError(oneNoteFileTextBox, "");
                    wizard1.btnNext.Enabled = true;
                }
                else
                {
                    MessageBox.Show(strInvalidFile);
                    oneNoteFileTextBox.Text = "";
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanUp();
        }

        private void btnAutoLocate_Click(object sender, EventArgs e)
        {
            // The decoded key path begins with a hive name. The part after the first backslash is
            // opened under LocalMachine only to check that the key exists, and the full path then
            // goes to Registry.GetValue to read the folder.
            string path = StringEncoder.Decode(RegistrationResource.keyOfficePath);
            int pos = path.IndexOf("\\");
            RegistryKey officeKey = Registry.LocalMachine.OpenSubKey(path.Substring(pos + 1));
            if (officeKey == null)
            {
                MessageBox.Show(strFileNotFound);
                return;
            }
            officeKey.Close();
            string officePath = Registry.GetValue(StringEncoder.Decode(RegistrationResource.keyOfficePath), StringEncoder.Decode(RegistrationResource.keyOfficePathValue), "").ToString();
            // On success the text box receives the found folder plus the decoded file name, and
            // that assignment starts validation.
            string locatedPath = Traverse(officePath);

            if (locatedPath == "")
            {
                MessageBox.Show(strFileNotFound);
                return;
            }
            oneNoteFileTextBox.Text = locatedPath + StringEncoder.Decode(Resource1.ONMCB);
            MessageBox.Show(strFileLocated); 
        }

        /// <summary>
        /// Searches only the immediate subfolders of path, neither path itself nor deeper levels.
        /// It returns the first subfolder holding a file whose name ends with the decoded cabinet
        /// name, compared in lower case, or an empty string. Directory.GetDirectories throws for an
        /// empty or missing path, and neither this method nor btnAutoLocate_Click catches it.
        /// </summary>
        string Traverse(string path)
        {       
            string[] dirs = Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                string[] files = Directory.GetFiles(dir);
                foreach (string file in files)
                {
                    if (file.ToLower().EndsWith(StringEncoder.Decode(Resource1.ONMCB).ToLower()))
                    {
                        return dir;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// A name and key that pass Validate are stored with Register; the session then switches to
        /// registered mode and the purchase and register buttons are locked. A failed check changes
        /// nothing except showing the message.
        /// </summary>
        private void registerButton_Click(object sender, EventArgs e)
        {
            Registration reg = new Registration();
            if (reg.Validate(textBox1.Text, textBox2.Text))
            {
                reg.Register(textBox1.Text, textBox2.Text);
                REGISTERED_MODE = true;
                MessageBox.Show(strTYRegistering);
                wizard1.btnNext.Enabled = true;
                purchaseButton.Visible = false;
                registerButton.Enabled = false;
            }
            else
            {
                MessageBox.Show(strIncorrectRegistration);                
            }
        }

        /// <summary>
        /// Opens a fixed store address through Program.Open; nothing on the form changes.
        /// </summary>
        private void purchaseButton_Click(object sender, EventArgs e)
        {
            Program.Open("https://minibrand.handango.com/minibrand/basket.jsp?addItem=ITEM_ID&siteId=SITE_ID&bNav=1&continueUrl=http://garveno.example");
        }

        /// <summary>
        /// Accepts a key that matches the decoded pattern or equals the decoded demo value;
        /// Register is then enabled only when both boxes hold text. On a mismatch the error is
        /// shown and Register is disabled, while Next is enabled.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            Regex r = new Regex(StringEncoder.Decode(Resource1.strREX));
            if (r.IsMatch(textBox2.Text) || textBox2.Text == StringEncoder.Decode(Resource1.strDM))
            {
                errorProvider1.SetError(textBox2, "");
                if (textBox1.Text.Length == 0 || textBox2.Text.Length == 0)
                {
                    registerButton.Enabled = false;
                }
                else
                {
                    registerButton.Enabled = true;
                }
            }
            else
            {
                wizard1.btnNext.Enabled = true;
                errorProvider1.SetError(textBox2, strValidation);
                registerButton.Enabled = false;
            }
        }

        /// <summary>
        /// With a stored name and key that validate, the fields are filled and locked, and
        /// wizard1.Next moves straight past this page. Otherwise, or if reading the registry
        /// throws, the key box gets the decoded demo value, which runs textBox2_TextChanged, and
        /// Next stays available.
        /// </summary>
        private void wizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            try
            {
                Registration reg = new Registration();
                string userName = Registry.GetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyUserName), "").ToString();
                string userKey = Registry.GetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyValue), "").ToString();

                if (userKey == "")
                {
                    purchaseButton.Visible = true;
                }
                if (reg.Validate(userName, userKey))
                {
                    textBox1.Text = userName;
                    textBox2.Text = userKey;
                    purchaseButton.Visible = false;
                    registerButton.Enabled = false;
                    textBox2.Enabled = false;
                    textBox1.Enabled = false;
                    wizard1.btnNext.Enabled = true;
                    REGISTERED_MODE = true;
                    wizard1.Next();
                }
                else
                {
                    textBox2.Text = StringEncoder.Decode(Resource1.strDM);
                    wizard1.btnNext.Enabled = true;
                    purchaseButton.Visible = true;
                }

            }
            catch (Exception)
            {
                textBox2.Text = StringEncoder.Decode(Resource1.strDM);
                wizard1.btnNext.Enabled = true;
                purchaseButton.Visible = true;
            }
        }

        /// <summary>
        /// Back is disabled on entry. Connect is tried once, and once more after a Yes to the retry
        /// prompt; a No or a second failure returns with the tree and device details left empty.
        /// </summary>
        private void wizardPage5_ShowFromNext(object sender, EventArgs e)
        {
            wizard1.btnBack.Enabled = false;
            
            this.Cursor = Cursors.WaitCursor;
            rapi.Connect(true, 3);
            this.Cursor = Cursors.Default;
            if (!rapi.Connected)
            {
                if (MessageBox.Show(strNoActiveSync, strQuestion,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                
                this.Cursor = Cursors.WaitCursor;
                rapi.Connect(true, 3);
                this.Cursor = Cursors.Default;
            }

            if (!rapi.Connected)
            {
                return;
            }
            // Tag records whether a node's subfolders are already listed. The root is filled here,
            // so it is true; each child starts false, and tvDevice_AfterSelect lists it on first
            // selection.
            TreeNode root = new TreeNode("\\");
            root.Tag = true;

            FileList files = rapi.EnumFiles("\\*");
            this.Cursor = Cursors.WaitCursor;
            tvDevice.BeginUpdate();
            int count = files.Count;
            for (int i = 0; i < count; i++)
            {
                // Only directories become nodes; those that also carry the Temporary attribute get
                // image 2 from imageList1.
                if ((files[i].FileAttributes & (uint)FileAttributes.Directory) == (uint)FileAttributes.Directory)
                {
                    TreeNode node = new TreeNode(files[i].FileName);
                    node.Tag = false;
                    if ((files[i].FileAttributes & (uint)(FileAttributes.Directory | FileAttributes.Temporary)) == (uint)(FileAttributes.Directory | FileAttributes.Temporary))
                    {                        
                        node.ImageIndex = 2;
                    }
                    root.Nodes.Add(node);
                }
            }
            this.Cursor = Cursors.Default;
            tvDevice.EndUpdate();      
            tvDevice.Nodes.Add(root);
            tvDevice.ExpandAll();
            // Selecting the root fires tvDevice_AfterSelect, which returns at once because the
            // root's Tag is true, so devFolder keeps its resource value until the user picks a
            // folder.
            tvDevice.SelectedNode = tvDevice.Nodes[0];

            SYSTEM_INFO sysInfo;
            rapi.GetDeviceSystemInfo(out sysInfo);
            // Device details are appended to whatever the box already holds rather than replacing
            // it.
            txtDeviceInfo.Text = txtDeviceInfo.Text + strProcessorArchitecture + sysInfo.wProcessorArchitecture + "\r\n";


            OpenNETCF.Desktop.Communication.SYSTEM_POWER_STATUS_EX powerInfo;
            rapi.GetDeviceSystemPowerStatus(out powerInfo);
            txtDeviceInfo.Text = txtDeviceInfo.Text + strBatteryStatus + powerInfo.BatteryLifePercent.ToString() + "\r\n";
            // Only an ACLineStatus of 0 reads as no mains power; any other value is shown as yes.
            string acLine = (powerInfo.ACLineStatus == 0) ? strNo : strYes;
            txtDeviceInfo.Text = txtDeviceInfo.Text + strACPower + acLine + "\r\n";
            OpenNETCF.Desktop.Communication.STORE_INFORMATION storeInfo;
            rapi.GetDeviceStoreInformation(out storeInfo);
            // The free size in bytes is divided by 1048576 to get megabytes, so 5242880 shows as 5
            // MB.
            txtDeviceInfo.Text = txtDeviceInfo.Text + "Main Memory Free:" + (storeInfo.dwFreeSize / 1048576F).ToString() + " MB\r\n";

        }

        /// <summary>
        /// Reads at most the first 10000 bytes, decodes them as UTF-8 and looks for the decoded
        /// resource text minus its first character. A shorter file leaves the rest of the buffer
        /// zero, and a file that cannot be opened throws to the caller.
        /// </summary>
        private bool ValidateCabFile()
        {
            FileStream stream = new FileStream(oneNoteFileTextBox.Text, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[10000];
            
            stream.Read(buffer, 0, buffer.Length);
            stream.Close();
            string strCabHeader = System.Text.Encoding.UTF8.GetString(buffer);

            return strCabHeader.Contains(StringEncoder.Decode(Resource1.ON001).Substring(1));
        }

        /// <summary>
        /// Unpacks the chosen cabinet into tempPath, then sets every file directly in tempPath to
        /// Normal attributes so that none stays read-only or hidden.
        /// </summary>
        private void ExtractCab()
        {
            Extract extract = new Extract();
            extract.ExtractFile(oneNoteFileTextBox.Text, tempPath);

            string[] files = System.IO.Directory.GetFiles(tempPath);
            foreach (string file in files)
            {
                System.IO.File.SetAttributes(file, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// Cancel from any page except the install page becomes a jump to index 4 of wizard1.Pages,
        /// which is wizardPage6, showing the cancel message; e.Cancel keeps the form open. On the
        /// install page the cancel goes ahead unchanged.
        /// </summary>
        private void wizard1_CloseFromCancel(object sender, CancelEventArgs e)
        {
            if (wizard1.Page != wizardPage5)
            {
                infoPage2.PageText = strCancelInstallation;
                wizard1.PageIndex = 4;
                e.Cancel = true;
                wizard1.btnBack.Enabled = false;
            }
        }

        /// <summary>
        /// Ends the device session and disables Back; the final text depends on REGISTERED_MODE at
        /// the moment this page shows.
        /// </summary>
        private void wizardPage6_ShowFromNext(object sender, EventArgs e)
        {
            if (rapi.Connected)
            {
                rapi.Disconnect();
            }
            wizard1.btnBack.Enabled = false;
            if (REGISTERED_MODE)
            {
                infoPage2.PageText = strFullInstall;
            }
            else
            {
                infoPage2.PageText = strDemoMode;
            }
        }

        /// <summary>
        /// Next stays off on the cabinet page until oneNoteFileTextBox_TextChanged accepts a file.
        /// </summary>
        private void wizardPage3_ShowFromNext(object sender, EventArgs e)
        {
            wizard1.btnNext.Enabled = false;
        }

        /// <summary>
        /// A display name missing from dicCultures falls back to the culture named by cboEn;
        /// SelectedItem is null when nothing is selected, and ToString then throws.
        /// </summary>
        private void cboCulture_SelectedIndexChanged(object sender, EventArgs e)
        {
            string locale;
            if (!dicCultures.TryGetValue(cboCulture.SelectedItem.ToString(), out locale))
            {
                locale = StringEncoder.Decode(Resource1.cboEn);
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale);
            ApplyCulture();
        }

        /// <summary>
        /// The order matters: the device folder must exist before CopyFiles writes into it, and
        /// ExtractCab must fill tempPath first because CopyFiles reads from there. With Maximum 10
        /// the bar climbs to 1, 2 and 3, then 7 after CopyFiles, then 8 and 9, and resets to 0.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            if (!rapi.Connected)
            {
                MessageBox.Show(strNoActiveSync);
                return;
            }

            progressBar1.Value += 1;
            CreateDirectories();
            progressBar1.Value += 1;
            ExtractCab();
            progressBar1.Value += 1;
            CopyFiles();
            progressBar1.Value += 1;
            CleanUp();
            progressBar1.Value += 1;
            lblInstalling.Text = strInstallationCompleted;
            progressBar1.Value = 0;
            wizard1.btnNext.Enabled = true;

        }

        /// <summary>
        /// Lists a folder's subfolders once, on first selection, and makes that folder the install
        /// parent. For a child labelled Storage under the root, whose label is one backslash,
        /// FullPath joins the labels with a backslash and gives two leading backslashes. Dropping
        /// the first and adding one at the end makes devFolder \Storage\.
        /// </summary>
        private void tvDevice_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (Convert.ToBoolean(e.Node.Tag))
            {
                return;
            }
            if (!Convert.ToBoolean(e.Node.Tag))
            {
                devFolder = e.Node.FullPath.Substring(1) + "\\";
                // The node is marked before enumeration, so a null listing is not retried on later
                // selections.
                e.Node.Tag = true;

                FileList files = rapi.EnumFiles(devFolder + "*");

                if (files == null)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                tvDevice.BeginUpdate();                
                int count = files.Count;
                for (int i = 0; i < count; i++)
                {
                    if ((files[i].FileAttributes & (uint)FileAttributes.Directory) == (uint)FileAttributes.Directory)
                    {
                        TreeNode node = new TreeNode(files[i].FileName);
                        e.Node.Nodes.Add(node);
                        // Each new child starts false, so it is listed lazily in turn; files never
                        // become nodes.
                        node.Tag = false;
                    }
                }
                this.Cursor = Cursors.Default;
                tvDevice.EndUpdate();        
            }

        }

        /// <summary>
        /// Uninstalls using the store path saved in the device registry rather than devFolder, so
        /// it finds the files wherever they were installed. For a store value \A\B\file.dll the
        /// folder becomes \A\B.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            string folder;
            CERegistryKey onenoteSubKey = CERegistry.LocalMachine.OpenSubKey(StringEncoder.Decode(Resource1.HLMON), true);
            if (onenoteSubKey == null)
            {
                MessageBox.Show(strONMNotFound);
                return;
            }
            if (onenoteSubKey.GetValue(StringEncoder.Decode(Resource1.strStore)) == null)
            {
                onenoteSubKey.Close();
                MessageBox.Show(strONMNotFound);
                return;
            }

            folder = onenoteSubKey.GetValue(StringEncoder.Decode(Resource1.strStore)).ToString();
            int pos = folder.LastIndexOf("\\");
            folder = folder.Substring(0, pos);
            
            progressBar1.Value += 1;
            // Registry entries go before the files: values first, then the synchronization object
            // subkey, then the key itself and the OneNote class's own keys.
            onenoteSubKey.DeleteValue("", false);
            onenoteSubKey.Close();
            CERegistryKey subKey = CERegistry.LocalMachine.OpenSubKey(StringEncoder.Decode(Resource1.HLMON), true);
            if (subKey != null)
            {
                subKey.DeleteValue("", false);
                subKey.DeleteValue(StringEncoder.Decode(Resource1.strStore));
                subKey.DeleteValue(StringEncoder.Decode(Resource1.strDisplayName));
                subKey.Close();
            }
            subKey = CERegistry.LocalMachine.OpenSubKey("\\Windows CE Services\\Synchronization\\Objects", true);
            if (subKey != null)
            {
                subKey.DeleteSubKey("OneNote Note", true);                
                subKey.Close();
            }

            CERegistry.LocalMachine.DeleteSubKey(StringEncoder.Decode(Resource1.HLMON), false);
            
            VisoneNote.OneNote.DeleteKeys();
            progressBar1.Value += 1;

            if (rapi.DeviceFileExists(folder + StringEncoder.Decode(Resource1.ON001e)))
            {
                rapi.DeleteDeviceFile(folder + StringEncoder.Decode(Resource1.ON001e));
            }
            // The increments 1, 1, 2, 1, 2, 2 and 1 sum to 10, exactly the bar's Maximum, before
            // it resets to 0.
            progressBar1.Value += 2;
            if (rapi.DeviceFileExists(folder + StringEncoder.Decode(Resource1.ON002e)))
            {
                rapi.DeleteDeviceFile(folder + StringEncoder.Decode(Resource1.ON002e));
            }
            progressBar1.Value += 1;
            if (rapi.DeviceFileExists(folder + StringEncoder.Decode(Resource1.ON003e)))
            {
                rapi.DeleteDeviceFile(folder + StringEncoder.Decode(Resource1.ON003e));
            }
            progressBar1.Value += 2;
            if (rapi.DeviceFileExists(folder))
            {
                rapi.RemoveDeviceDirectory(folder);
            }
            progressBar1.Value += 2;
            if (rapi.DeviceFileExists(StringEncoder.Decode(Resource1.ONLNK)))
            {
                rapi.DeleteDeviceFile(StringEncoder.Decode(Resource1.ONLNK));
            }
            progressBar1.Value += 1;
            lblInstalling.Text = strUninstallCompleted;
            progressBar1.Value = 0;
            // Partnership entries are removed last, after the completion text is already shown.
            VisoneNote.OneNote.DeleteOneNoteInPartnership(0);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(StringEncoder.Decode(Resource1.strUpdate));
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream strm = response.GetResponseStream();
                byte[] b = new byte[100];
                int n = strm.Read(b, 0, b.Length);
                string latestVersion = System.Text.Encoding.UTF8.GetString(b, 0, n);
                int pos = latestVersion.IndexOf(StringEncoder.Decode(Resource1.strHash));
                latestVersion = latestVersion.Substring(0, pos);
                strm.Close();
                string strCurrentVersion = Application.ProductVersion;
                pos = strCurrentVersion.LastIndexOf(".");
                strCurrentVersion = strCurrentVersion.Substring(0, pos);
                pos = strCurrentVersion.LastIndexOf(".");
                strCurrentVersion = strCurrentVersion.Substring(0, pos);

                float floatCurrentVersion = float.Parse(strCurrentVersion, CultureInfo.InvariantCulture);
                float floatLatestVersion = float.Parse(latestVersion, CultureInfo.InvariantCulture);
                if (floatLatestVersion > floatCurrentVersion)
                {
                    if (MessageBox.Show(strNewVersion, strQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Program.Open(StringEncoder.Decode(Resource1.strGetNew));
                    }
                }
                else if (floatLatestVersion == floatCurrentVersion)
                {
                    MessageBox.Show(strLatestVersion);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(strNoInternet);
            }

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CleanUp also runs from FormClosed, so the temporary folder gets two removal attempts
            // on exit.
            CleanUp();
        }

        private void Form1_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help file is looked up next to the running assembly: the last directory
            // separator splits off the folder, and the file name is appended with a forward slash.
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            Program.Open(path.Substring(0, pos) + "/VisoneNote.chm");
        }
    }
}
