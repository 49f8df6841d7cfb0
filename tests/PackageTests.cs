/*
 * Checks how the form finds and accepts the package file. One path is the automatic lookup under
 * the OneNote install root from the registry. The other is the path box, which accepts only an
 * existing file that is the package.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisoneNote.Tests
{
    public class PackageTests
    {
        [Fact]
        public void AutoLocateFindsThePackageOneFolderBelowOffice()
        {
            string office = Ui.NewFolder();
            Directory.CreateDirectory(Path.Combine(office, "1033"));
            // The package sits one folder below the install root path, which is where the lookup
            // must find it.
            File.Copy(Ui.Package, Path.Combine(office, "1033", "OneNoteMobile.cab"));
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office\12.0\OneNote\InstallRoot", "Path", office);
            MainForm form = Ui.Start();
            Ui.Wizard(form).Next();
            Ui.Wizard(form).Next();

            Assert.Equal(new[] { "The OneNote Mobile package was located." }, Ui.Answer(DialogResult.OK, form, "btnAutoLocate_Click"));
            Assert.Equal(Path.Combine(office, "1033", "OneNoteMobile.cab"), Ui.Get<TextBox>(form, "oneNoteFileTextBox").Text);
            Assert.True(Ui.Wizard(form).btnNext.Enabled);

            // Once the Office key is gone, the same lookup must report that the package was not
            // found.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Office");
            Assert.Equal(new[] { "The OneNote Mobile package was not found." }, Ui.Answer(DialogResult.OK, form, "btnAutoLocate_Click"));
            form.Close();
        }

        [Fact]
        public void PathBoxTakesOnlyAnExistingPackage()
        {
            MainForm form = Ui.Start();
            Ui.Wizard(form).Next();
            Ui.Wizard(form).Next();
            TextBox path = Ui.Get<TextBox>(form, "oneNoteFileTextBox");

            path.Text = Path.Combine(Ui.Device, "OneNoteMobile.cab");
            Assert.Equal("Select a OneNote Mobile package (OneNoteMobile.cab).", Ui.Get<ErrorProvider>(form, "errorProvider1").GetError(path));
            // A path to a file that does not exist shows the error and keeps Next disabled.
            Assert.False(Ui.Wizard(form).btnNext.Enabled);

            string other = Path.Combine(Ui.Device, "other.cab");
            File.WriteAllText(other, "MSCF ONENOT~1.00");
            // A file that exists but is not the package is refused with a message, and the box is
            // cleared.
            Assert.Equal(new[] { "The selected file is not a OneNote Mobile package." }, Ui.Answer(DialogResult.OK, () => path.Text = other));
            Assert.Equal("", path.Text);

            path.Text = Ui.Package;
            Assert.Equal("", Ui.Get<ErrorProvider>(form, "errorProvider1").GetError(path));
            Assert.True(Ui.Wizard(form).btnNext.Enabled);
            form.Close();
        }
    }
}
