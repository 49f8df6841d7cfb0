/*
 * Runs the installer form against the folder-backed device and checks what installation and
 * uninstallation leave on the device and in the desktop registry. Demo mode is expected to install
 * the files, a Start Menu shortcut and the device sync key, but no desktop key. Full mode must
 * also write the desktop key and a key under each partnership. Uninstalling must remove all of
 * these again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenNETCF.Desktop.Communication;
using Xunit;

namespace VisoneNote.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// DeviceKey is a path in the device registry file. The other two are full desktop paths in
        /// the form Registry.GetValue takes, and Partner lies under partnership P1.
        /// </summary>
        const string DeviceKey = @"\Windows CE Services\Synchronization\Objects\OneNote Note";
        const string DesktopKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows CE Services\Services\Synchronization\Objects\OneNote Note";
        const string Partner = @"HKEY_CURRENT_USER\Software\Microsoft\Windows CE Services\Partners\P1\Services\Synchronization\Objects\OneNote Note";

        static string Installed(string name)
        {
            return Path.Combine(Ui.Device, "Program Files", "OneNote Mobile", name);
        }

        static void Install(MainForm form)
        {
            Assert.Empty(Ui.Answer(DialogResult.OK, form, "btnInstall_Click"));
            // An installation counts as finished once Program.tempPath no longer exists.
            Ui.WaitUntil(() => !Directory.Exists(Program.tempPath));
        }

        static MainForm InstallInFullMode()
        {
            // A partnership subkey must exist, or CreateOneNoteInAllPartnerships has nothing to
            // write under and the Partner assertions fail.
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows CE Services\Partners\P1").Close();
            MainForm form = Ui.ToDevicePage();
            Ui.Set(form, "REGISTERED_MODE", true);
            Install(form);
            return form;
        }

        [Fact]
        public void DevicePageShowsTheFolderTreeAndTheDevice()
        {
            MainForm form = Ui.ToDevicePage();
            TreeNode root = Ui.Get<TreeView>(form, "tvDevice").Nodes[0];
            Assert.Equal(new[] { "Program Files", "Windows" }, root.Nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text));
            TreeNode programFiles = root.Nodes.Cast<TreeNode>().First(node => node.Text == "Program Files");
            Ui.Get<TreeView>(form, "tvDevice").SelectedNode = programFiles;
            Assert.Equal("Games", programFiles.Nodes[0].Text);
            Assert.Equal(@"\Program Files\", Ui.Get<string>(form, "devFolder"));
            string info = Ui.Get<TextBox>(form, "txtDeviceInfo").Text;
            // These figures are the stub's fixed answers: architecture 5, battery 100, and AC line
            // status 1, which appears as Yes.
            Assert.Contains("Processor architecture: 5\r\nBattery (%): 100\r\nAC power: Yes\r\nMain Memory Free:", info);
            Assert.EndsWith(" MB\r\n", info);
            form.Close();
        }

        [Fact]
        public void WithoutADeviceThePageAsksToRetryAndShowsNoTree()
        {
            MainForm form = Ui.Start(false);
            Ui.Wizard(form).Next();
            Ui.Wizard(form).Next();
            Ui.Get<TextBox>(form, "oneNoteFileTextBox").Text = Ui.Package;
            Assert.Equal(new[] { "No device is connected through ActiveSync. Connect your device and try again." },
                Ui.Answer(DialogResult.No, () => Ui.Wizard(form).Next()));
            Assert.Empty(Ui.Get<TreeView>(form, "tvDevice").Nodes);
            form.Close();
        }

        [Fact]
        public void InstallInDemoModePutsOneNoteOnTheDeviceOnly()
        {
            // Removing the desktop tree first makes the later null check on Version show that demo
            // mode wrote no desktop key. Otherwise the key could be left over from an earlier
            // test.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows CE Services", false);
            MainForm form = Ui.ToDevicePage();
            Install(form);
            Assert.Equal("Installation completed.", Ui.Get<Label>(form, "lblInstalling").Text);
            Assert.Equal("test program", File.ReadAllText(Installed("OneNoteMobile.exe")).Trim());
            Assert.Equal("test sync library", File.ReadAllText(Installed("OneNoteSyncDevice.dll")).Trim());
            Assert.Equal("test language library", File.ReadAllText(Installed("OneNoteMobileIntl.dll")).Trim());
            Assert.Contains(@"""\Program Files\OneNote Mobile\OneNoteMobile.exe""",
                File.ReadAllText(Path.Combine(Ui.Device, "Windows", "Start Menu", "Programs", "Shortcut to OneNote Mobile.lnk")));
            CERegistryKey key = CERegistry.LocalMachine.OpenSubKey(DeviceKey, false);
            Assert.Equal("OneNote Note", key.GetValue("Display Name"));
            Assert.Equal(@"\Program Files\OneNote Mobile\OneNoteSyncDevice.dll", key.GetValue("Store"));
            Assert.Null(Registry.GetValue(DesktopKey, "Version", null));

            // The second installation runs from a fresh temporary folder. It must leave an already
            // installed program file untouched, which the "kept" text checks.
            File.WriteAllText(Installed("OneNoteMobile.exe"), "kept");
            Program.tempPath = Ui.NewFolder() + Path.DirectorySeparatorChar;
            Ui.Set(form, "tempPath", Program.tempPath);
            Install(form);
            Assert.Equal("kept", File.ReadAllText(Installed("OneNoteMobile.exe")));
            form.Close();
        }

        [Fact]
        public void InstallInFullModeWritesTheDesktopAndPartnershipKeys()
        {
            MainForm form = InstallInFullMode();
            Assert.Equal("12.0.4518", Registry.GetValue(DesktopKey, "Version", null));
            Assert.Equal(@"\Program Files\OneNote Mobile", Registry.GetValue(DesktopKey, "InstallPath", null));
            Assert.Equal("OneNote Note", Registry.GetValue(Partner, "Display Name", null));
            form.Close();
        }

        [Fact]
        public void UninstallRemovesWhatInstallPut()
        {
            MainForm form = InstallInFullMode();

            Assert.Empty(Ui.Answer(DialogResult.OK, form, "button2_Click_2"));
            Assert.Equal("Uninstall completed.", Ui.Get<Label>(form, "lblInstalling").Text);
            Assert.False(Directory.Exists(Installed("")));
            Assert.False(File.Exists(Path.Combine(Ui.Device, "Windows", "Start Menu", "Programs", "Shortcut to OneNote Mobile.lnk")));
            Assert.Null(CERegistry.LocalMachine.OpenSubKey(DeviceKey, false));
            Assert.Null(Registry.GetValue(DesktopKey, "Version", null));
            Assert.Null(Registry.GetValue(Partner, "Display Name", null));

            // A second uninstall finds nothing left on the device and must report that rather than
            // fail.
            Assert.Equal(new[] { "OneNote Mobile was not found on the device." }, Ui.Answer(DialogResult.OK, form, "button2_Click_2"));
            form.Close();
        }
    }
}
