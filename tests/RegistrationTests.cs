/*
 * Exercises registration both through the form and through Registration directly, along with the
 * purchase and update-check buttons. Registration state lives under the Stored key in HKCU. Each
 * test therefore either clears that key or sets the values it needs before starting the form.
 */
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisoneNote.Tests
{
    public class RegistrationTests
    {
        const string Stored = @"HKEY_CURRENT_USER\Software\ZalraTro Soft\VisoneNote";

        [Fact]
        public void WithoutARegistrationThePageOffersDemoAndRefusesAWrongKey()
        {
            // Clearing the tree makes the form start with no stored registration, so the key box
            // shows the demo marker.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ZalraTro Soft", false);
            MainForm form = Ui.Start();
            Ui.Wizard(form).Next();
            TextBox key = Ui.Get<TextBox>(form, "textBox2");
            Assert.Equal("DEMO", key.Text);
            Assert.True(Ui.Get<Button>(form, "purchaseButton").Visible);
            Assert.True(Ui.Wizard(form).btnNext.Enabled);

            Ui.Get<TextBox>(form, "textBox1").Text = "Ann";
            key.Text = "12345";
            Assert.Equal("A registration key has the form XXXXX-XXXXX-XXXXX-XXXXX.", Ui.Get<ErrorProvider>(form, "errorProvider1").GetError(key));
            Assert.False(Ui.Get<Button>(form, "registerButton").Enabled);
            // A key of the right form enables Register even though it belongs to no name. The
            // refusal comes only when the button is clicked, and then nothing is stored.
            key.Text = "ABCDE-12345-ABCDE-12345";
            Assert.True(Ui.Get<Button>(form, "registerButton").Enabled);

            Assert.Equal(new[] { "The user name or the registration key is not correct." }, Ui.Answer(DialogResult.OK, form, "registerButton_Click"));
            Assert.False(Ui.Get<bool>(form, "REGISTERED_MODE"));
            Assert.Null(Registry.GetValue(Stored, "Key", null));
            form.Close();
        }

        [Fact]
        public void AStoredKeyThatDoesNotBelongToTheNameKeepsDemoMode()
        {
            // The stored pair is checked at start-up. A pair that does not match must leave the
            // form in demo mode, with the registration page still shown next.
            Registry.SetValue(Stored, "UserName", "Ann");
            Registry.SetValue(Stored, "Key", "ABCDE-12345-ABCDE-12345");
            MainForm form = Ui.Start();
            Assert.False(Ui.Get<bool>(form, "REGISTERED_MODE"));
            Ui.Wizard(form).Next();
            Assert.Same(Ui.Get<object>(form, "wizardPage2"), Ui.Wizard(form).Page);
            Assert.Equal("DEMO", Ui.Get<TextBox>(form, "textBox2").Text);
            form.Close();
        }

        [Theory]
        [InlineData("", "ABCDE-12345-ABCDE-12345")]
        [InlineData("Ann", "DEMO")]
        [InlineData("Ann", "ABCDE12345ABCDE12345")]
        public void ValidateRefusesAnEmptyNameTheDemoMarkerAndAMalformedKey(string userName, string userKey)
        {
            Assert.False(new Registration().Validate(userName, userKey));
        }

        [Fact]
        public void PurchaseOpensTheStore()
        {
            MainForm form = Ui.Start();
            Ui.Call(form, "purchaseButton_Click");
            Assert.StartsWith("https://minibrand.handango.com/minibrand/basket.jsp?", Ui.Opened());
            form.Close();
        }

        [Fact]
        public void UpdateCheckComparesTheServedVersion()
        {
            HttpListener server = new HttpListener();
            // The listener is set as the default proxy below, so every request the update check
            // makes arrives here, whatever its address.
            server.Prefixes.Add("http://*:18093/");
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18093");
            // The server thread captures served, so a later assignment changes what the next
            // request receives.
            string served = "999.0#";
            new Thread(() =>
            {
                // Stopping the listener makes GetContext throw HttpListenerException, which ends
                // the loop. Because this is a background thread, it cannot keep the test process
                // alive.
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(served);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
            }) { IsBackground = true }.Start();
            MainForm form = Ui.Start();

            Assert.Equal(new[] { "A new version of VisoneNote is available. Do you want to download it now?" }, Ui.Answer(DialogResult.Yes, form, "button1_Click_1"));
            Assert.Equal("http://garveno.example/visonenote/download.html", Ui.Opened());

            string version = Application.ProductVersion;
            version = version.Substring(0, version.LastIndexOf('.'));
            served = version.Substring(0, version.LastIndexOf('.')) + "#";
            Assert.Equal(new[] { "You have the latest version of VisoneNote." }, Ui.Answer(DialogResult.OK, form, "button1_Click_1"));
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Repeats the check under French culture, whose decimal separator is a comma,
            // expecting the same answer.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            Assert.Equal(new[] { "You have the latest version of VisoneNote." }, Ui.Answer(DialogResult.OK, form, "button1_Click_1"));
            Thread.CurrentThread.CurrentCulture = culture;

            server.Stop();
            // With the listener stopped the request fails, and the form must report that as no
            // internet connection.
            Assert.Equal(new[] { "No internet connection: the update server could not be reached." }, Ui.Answer(DialogResult.OK, form, "button1_Click_1"));
            form.Close();
        }
    }
}
