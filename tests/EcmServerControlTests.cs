using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RENDAVO.Tests
{
    public class EcmServerControlTests
    {
        // prefers Bearer; knows alice and the current user; client id client-1
        private static readonly string Server = Host.StartServer("Bearer", $"alice:secret,{Environment.UserName}:x");

        /// <summary>
        /// Signed in means the label is both visible and shows exactly this text; a visible label
        /// with any other text counts as false.
        /// </summary>
        private static bool StatusShown(EcmServerControl panel)
        {
            Control status = panel.Controls["labelConnectionStatus"];
            return status.Visible && status.Text == "Authenticated successfully";
        }

        [Fact]
        public void CredentialsSignInRefusesWrongPasswordThenSignsIn()
        {
            Host.Run(panel =>
            {
                panel.EcmServerUrl = Server;
                panel.AuthMethod = AuthMethod.Credentials;
                panel.Username = "alice";
                bool prefilled = false, refused = false, stayedOpen = false;
                // Registered before the Authenticate click, because that click opens this dialog
                // modally and does not return until it closes; the timer tick then runs this
                // callback inside the dialog's own message loop.
                Host.Answer("ECM Authentication", dialog =>
                {
                    prefilled = ((RadioButton)dialog.Controls["radioButtonCredentials"]).Checked
                        && dialog.Controls["textBoxUsername"].Text == "alice";
                    // 'wrong' does not match alice's password 'secret' in Server's user list, so
                    // the server answers 401 with its reason.
                    dialog.Controls["textBoxPassword"].Text = "wrong";
                    // The refusal box is modal too, so its answer must be armed before OK is
                    // clicked; the click returns only after the box is closed.
                    Host.Answer("ECM Authentication Failed", box =>
                    {
                        refused = true;
                        box.Close();
                    });
                    Host.Click(dialog, "buttonOK");
                    // Read after the box has closed, so a visible dialog here shows that a refusal
                    // leaves it open for another try.
                    stayedOpen = dialog.Visible;
                    dialog.Controls["textBoxPassword"].Text = "secret";
                    Host.Click(dialog, "buttonOK");
                });
                Host.Click(panel, "buttonAuthenticate");

                // The flags are set inside the callbacks, so a callback that never ran leaves its
                // flag false and fails here.
                Assert.True(prefilled && refused && stayedOpen);
                Assert.True(StatusShown(panel));
                Assert.NotNull(panel.EcmInstance);
                Assert.Equal("alice", panel.Username);
                Assert.Equal(AuthMethod.Credentials, panel.AuthMethod);
            });
        }

        [Fact]
        public void SingleSignOnRefusesUnknownUserThenSignsInAsCurrentUser()
        {
            // A second server that prefers Basic and lists only alice, so the current user's name
            // sent for single sign-on is refused as unknown.
            string stranger = Host.StartServer("Basic", "alice:secret");
            Host.Run(panel =>
            {
                panel.EcmServerUrl = stranger;
                panel.AuthMethod = AuthMethod.SSO;
                bool refused = false, stayedOpen = false;
                Host.Answer("ECM Authentication", dialog =>
                {
                    Host.Answer("ECM Authentication Failed", box =>
                    {
                        refused = true;
                        box.Close();
                    });
                    Host.Click(dialog, "buttonOK");
                    stayedOpen = dialog.Visible;
                    // Closing the dialog instead of a second OK abandons the sign-in, which must
                    // leave no session.
                    dialog.Close();
                });
                Host.Click(panel, "buttonAuthenticate");
                Assert.True(refused && stayedOpen);
                Assert.Null(panel.EcmInstance);

                // Server lists the current user's name, so the same single sign-on now succeeds;
                // the password paired with that name is never checked.
                panel.EcmServerUrl = Server;
                Host.Answer("ECM Authentication", dialog => Host.Click(dialog, "buttonOK"));
                Host.Click(panel, "buttonAuthenticate");
                Assert.True(StatusShown(panel));
                Assert.NotNull(panel.EcmInstance);
                Assert.Equal(AuthMethod.SSO, panel.AuthMethod);
            });
        }

        [Fact]
        public void BearerSignInWithKnownClientThenDeclinedLeavesNoSession()
        {
            Host.Run(panel =>
            {
                panel.EcmServerUrl = Server;
                panel.AuthMethod = AuthMethod.OAuth;
                panel.ClientId = "client-1";
                // No dialog answer is registered, so a Bearer sign-in must finish without a modal
                // window; one would stall until Run's one-minute limit.
                Host.Click(panel, "buttonAuthenticate");
                Assert.True(StatusShown(panel));
                Assert.NotNull(panel.EcmInstance);

                // An id the server does not know: the token request gets 400 access_denied, which
                // the client library raises as a declined sign-in.
                panel.ClientId = "unknown";
                bool messageShown = false;
                // Closes such a box if one appears, so the test cannot hang, while the assertion
                // below requires that none appeared.
                Host.Answer("Authentication Failed", box =>
                {
                    messageShown = true;
                    box.Close();
                });
                Host.Click(panel, "buttonAuthenticate");
                // A declined sign-in must also drop the session made above and hide the status
                // label.
                Assert.Null(panel.EcmInstance);
                Assert.False(panel.Controls["labelConnectionStatus"].Visible);
                Assert.False(messageShown);
            });
        }

        [Fact]
        public void AuthenticateTakesServersPreferredTypeWhileNone()
        {
            Host.Run(panel =>
            {
                panel.EcmServerUrl = Server;
                panel.ClientId = "client-1";
                // AuthMethod was never set, so the panel must take Server's preferred Bearer as
                // OAuth and sign in as client-1 without a dialog.
                Host.Click(panel, "buttonAuthenticate");
                // The session appears only after the click has returned, so messages are pumped
                // until it does.
                Host.WaitUntil(() => panel.EcmInstance != null);
                Assert.Equal(AuthMethod.OAuth, panel.AuthMethod);
            });
        }

        [Theory]
        [InlineData("Basic", "radioButtonBasic", AuthMethod.Credentials)]
        [InlineData("DefaultCredentials", "radioButtonSSO", AuthMethod.SSO)]
        public void MethodPickerShowsServersPreferredTypeWhileNone(string preferred, string radioButton, AuthMethod expected)
        {
            string server = Host.StartServer(preferred, "alice:secret");
            Host.Run(panel =>
            {
                panel.EcmServerUrl = server;
                bool shown = false;
                Host.Answer("Authentication Method", dialog =>
                {
                    shown = ((RadioButton)dialog.Controls[radioButton]).Checked;
                    Host.Click(dialog, "buttonCancel");
                });
                // The picker is the one button placed inside the server box; Single fails if there
                // is none or more than one.
                panel.Controls["textBoxEcmServer"].Controls.OfType<Button>().Single().PerformClick();
                // The dialog opens only after the click has returned, so messages are pumped until
                // its answer has run.
                Host.WaitUntil(() => shown);
                // Even though the dialog was cancelled, the server's preferred type must remain as
                // the panel's method.
                Assert.Equal(expected, panel.AuthMethod);
            });
        }

        [Fact]
        public void MethodPickerShowsCurrentMethodAndWritesBackOnlyOnOk()
        {
            Host.Run(panel =>
            {
                panel.AuthMethod = AuthMethod.SSO;
                Button picker = panel.Controls["textBoxEcmServer"].Controls.OfType<Button>().Single();
                bool ssoChecked = false;
                Host.Answer("Authentication Method", dialog =>
                {
                    ssoChecked = ((RadioButton)dialog.Controls["radioButtonSSO"]).Checked;
                    ((RadioButton)dialog.Controls["radioButtonOAuth"]).Checked = true;
                    Host.Click(dialog, "buttonCancel");
                });
                picker.PerformClick();
                Assert.True(ssoChecked);
                // Cancel must discard the OAuth choice made in the dialog.
                Assert.Equal(AuthMethod.SSO, panel.AuthMethod);

                Host.Answer("Authentication Method", dialog =>
                {
                    ((RadioButton)dialog.Controls["radioButtonOAuth"]).Checked = true;
                    Host.Click(dialog, "buttonOK");
                });
                picker.PerformClick();
                Assert.Equal(AuthMethod.OAuth, panel.AuthMethod);
            });
        }

        [Fact]
        public void AuthenticateRejectsAddressThatIsNotHttpWithoutOpeningTheDialog()
        {
            Host.Run(panel =>
            {
                panel.AuthMethod = AuthMethod.Credentials;
                // The search reaches all children because the error label sits in the box's inner
                // top panel, not among its direct children.
                Control error = panel.Controls["textBoxEcmServer"].Controls.Find("labelError", true).Single();
                int dialogs = 0;
                // One answer stays armed across the loop; it counts and closes any sign-in dialog,
                // so a dialog opened by mistake is noticed and does not block.
                Host.Answer("ECM Authentication", dialog =>
                {
                    dialogs++;
                    dialog.Close();
                });
                foreach (string address in new[] { "ftp://host", string.Empty })
                {
                    panel.EcmServerUrl = address;
                    Host.Click(panel, "buttonAuthenticate");
                    Assert.True(error.Visible);
                    Assert.Equal(0, dialogs);
                }

                // A valid address with a trailing slash clears the error, opens the dialog once,
                // and must be stored without the slash.
                panel.EcmServerUrl = Server + "/";
                Host.Click(panel, "buttonAuthenticate");
                Assert.False(error.Visible);
                Assert.Equal(1, dialogs);
                Assert.Equal(Server, panel.EcmServerUrl);
            });
        }
    }
}
