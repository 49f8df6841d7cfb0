/*
 * Drives MainForm through the Ui helpers and checks pages, texts and visibility by reading its
 * private fields. Every test starts its own form, but Device, Program.tempPath, PATH and the
 * opener record are shared statics, which is why the assembly disables test parallelization.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gui.Wizard;
using Xunit;

namespace VisoneNote.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartsOnTheWelcomePageWithItsLanguages()
        {
            MainForm form = Ui.Start();
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage1"), Ui.Wizard(form).Page);
            Assert.Equal("Welcome to the VisoneNote Wizard", Ui.Get<InfoPage>(form, "infoPage1").PageTitle);
            Assert.Equal(new object[] { "English", "Français", "Español" }, Ui.Get<ComboBox>(form, "cboCulture").Items.Cast<object>());
            Assert.False(Ui.Wizard(form).btnBack.Enabled);
            form.Close();
        }

        [Fact]
        public void LanguageChoiceTurnsTextsAndMessages()
        {
            MainForm form = Ui.Start();
            ComboBox languages = Ui.Get<ComboBox>(form, "cboCulture");
            // Setting SelectedItem alone retranslates the button, labels and message strings,
            // without moving to another page.
            languages.SelectedItem = "Français";
            Assert.Equal("&Suivant >", Ui.Wizard(form).ButtonNext);
            Assert.Equal("Nom d'utilisateur :", Ui.Get<Label>(form, "lblUserName").Text);
            Assert.StartsWith("Aucun appareil", Ui.Get<string>(form, "strNoActiveSync"));
            languages.SelectedItem = "Español";
            Assert.Equal("Nombre de usuario:", Ui.Get<Label>(form, "lblUserName").Text);
            languages.SelectedItem = "English";
            Assert.Equal("User name:", Ui.Get<Label>(form, "lblUserName").Text);
            form.Close();
        }

        [Fact]
        public void NextAndBackWalkThePagesAndTheLastNextCloses()
        {
            MainForm form = Ui.Start();
            Wizard wizard = Ui.Wizard(form);
            wizard.btnNext.PerformClick();
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage2"), wizard.Page);
            wizard.btnBack.PerformClick();
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage1"), wizard.Page);
            // After Back, two clicks are needed from the first page to reach the third.
            wizard.btnNext.PerformClick();
            wizard.btnNext.PerformClick();
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage3"), wizard.Page);
            // Next stays disabled on the third page until a package path is entered.
            Assert.False(wizard.btnNext.Enabled);
            Ui.Get<TextBox>(form, "oneNoteFileTextBox").Text = Ui.Package;
            // The prompt is answered No, and the wizard then lands on page five rather than page
            // four.
            Ui.Answer(DialogResult.No, () => wizard.btnNext.PerformClick());
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage5"), wizard.Page);
            wizard.btnNext.PerformClick();
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage6"), wizard.Page);
            // The final page reports demo mode while the RAPI object is not connected.
            Assert.StartsWith("VisoneNote runs in demo mode", Ui.Get<InfoPage>(form, "infoPage2").PageText);
            Assert.False(Ui.Get<OpenNETCF.Desktop.Communication.RAPI>(form, "rapi").Connected);
            wizard.btnNext.PerformClick();
            // Next on the final page hides the form instead of moving on.
            Assert.False(form.Visible);
        }

        [Fact]
        public void CancelShowsTheCancelledPageButClosesOnTheDevicePage()
        {
            MainForm form = Ui.Start();
            Ui.Get<Button>(Ui.Wizard(form), "btnCancel").PerformClick();
            // Cancel on the welcome page jumps to the final page with a cancelled message and
            // keeps the form open.
            Assert.Same(Ui.Get<WizardPage>(form, "wizardPage6"), Ui.Wizard(form).Page);
            Assert.StartsWith("The installation was cancelled", Ui.Get<InfoPage>(form, "infoPage2").PageText);
            Assert.True(form.Visible);
            form.Close();

            form = Ui.ToDevicePage();
            // On the device page Cancel hides the form instead.
            Ui.Get<Button>(Ui.Wizard(form), "btnCancel").PerformClick();
            Assert.False(form.Visible);
        }

        [Fact]
        public void HelpOpensTheHelpFileBesideTheProgram()
        {
            MainForm form = Ui.Start();
            // The handler takes a CancelEventArgs, so one is supplied instead of the
            // EventArgs.Empty default.
            Ui.Call(form, "Form1_HelpButtonClicked", new CancelEventArgs());
            string help = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "VisoneNote.chm");
            // The expected path is the help file beside the program assembly, as echoed by the
            // script on PATH.
            Assert.Equal(help, Ui.Opened());
            Assert.True(File.Exists(help));
            form.Close();
        }

        [Fact]
        public void ClosingRemovesTheTemporaryFolder()
        {
            MainForm form = Ui.Start();
            // A file inside makes the folder non-empty, so its removal must handle contents too.
            File.WriteAllText(Program.tempPath + "_setup.xml", "");
            form.Close();
            // Removal may finish after Close returns, so the test waits up to five seconds before
            // asserting.
            Ui.WaitUntil(() => !Directory.Exists(Program.tempPath));
            Assert.False(Directory.Exists(Program.tempPath));
        }
    }
}
