/*
 * Lets the user enter an ECM server URL and authenticate against it, then exposes the resulting
 * Ecm and the chosen method through public properties. Load adds a method-chooser button to the
 * URL box. The Authenticate button validates the URL and resolves an unset method from the server.
 * It then either shows FormAuthentication for SSO or credentials, or builds an OAuth bearer Ecm
 * directly. Both click handlers read and write AuthMethod, so a host can preset it, Username and
 * ClientId before the user clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MIVITIX_ECM;
using MIVITIX_Logging;
using MIVITIX_UI;

namespace RENDAVO
{
    public partial class EcmServerControl : UserControl
    {
        public EcmServerControl()
        {
            InitializeComponent();
        }

        public string EcmServerUrl
        {
            get { return textBoxEcmServer.Text; }
            set { textBoxEcmServer.Text = value; }
        }

        /// <summary>
        /// Passed to the OAuth parameters for bearer authentication; when it is null or empty, the
        /// Authenticate click only logs a warning and carries on.
        /// </summary>
        public string ClientId { get; set; }

        public Icon Icon { get; set; }

        /// <summary>
        /// Disposed and cleared at the start of each Authenticate click, so a host must not keep
        /// using an earlier instance after that.
        /// </summary>
        public Ecm EcmInstance { get; set; }

        public AuthMethod AuthMethod { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Returns null both when construction throws AuthCancelledException, which is logged as
        /// info, and on any other error, which is logged as an error; the caller treats null as not
        /// authenticated.
        /// </summary>
        private Ecm BearerAuthentication()
        {
            try
            {
                return new Ecm(new EcmParams(textBoxEcmServer.Text)
                {
                    AuthType = EcmAuthType.Bearer,
                    OAuthParams = new EcmOAuthParams(ClientId)
                });
            }
            catch (AuthCancelledException)
            {
                Log.Info("User cancelled ECM bearer authentication");
                return null;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during BearerAuthenticationOk");
                return null;
            }
        }

        /// <summary>
        /// Any type beyond these three logs an error and yields None, which the Authenticate click
        /// then answers by showing the SSO/credentials dialog.
        /// </summary>
        private AuthMethod Convert(EcmAuthType authType)
        {
            switch (authType)
            {
                case EcmAuthType.Bearer:
                    return AuthMethod.OAuth;
                case EcmAuthType.Basic:
                    return AuthMethod.Credentials;
                case EcmAuthType.DefaultCredentials:
                    return AuthMethod.SSO;
                default:
                    Log.Error($"Unsupported authentication type: {authType}");
                    return AuthMethod.None;
            }
        }

        /// <summary>
        /// The awaited server query and every other step share one try, so failures end in a
        /// message box instead of leaving this async void handler.
        /// </summary>
        private async void ButtonAuthenticate_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("ButtonAuthenticate_Click");
                labelConnectionStatus.Visible = false;

                textBoxEcmServer.ClearError();

                if (string.IsNullOrEmpty(ClientId))
                {
                    Log.Warning("ClientId not specified, bearer auth won't work");
                }

                // cleanup possibly existing Ecm instance
                if (EcmInstance != null)
                {
                    // Disposing before the URL check means a failed validation or a cancelled
                    // dialog leaves EcmInstance null and the success label hidden.
                    EcmInstance.Dispose();
                    EcmInstance = null;
                }

                labelConnectionStatus.Visible = false;

                if (textBoxEcmServer.Text.EndsWith("/"))
                {
                    textBoxEcmServer.Text = textBoxEcmServer.Text.TrimEnd(new[] { '/' });
                }

                if (!Uri.TryCreate(textBoxEcmServer.Text, UriKind.Absolute, out Uri serverUri)
                    || (serverUri.Scheme != Uri.UriSchemeHttp && serverUri.Scheme != Uri.UriSchemeHttps))
                {
                    textBoxEcmServer.SetError("Please provide a valid server URL");
                    return;
                }

                // auth method will be set to None if the property was previously empty when user opens the dialog
                // since it makes no sense to never show the auth dialog, in this situation let's try to get the
                // preferred authentication type from the server
                if (AuthMethod == AuthMethod.None)
                {
                    EcmAuthType preferredAuthType = await Ecm.GetPreferredAuthType(textBoxEcmServer.Text);
                    AuthMethod = Convert(preferredAuthType);
                }

                switch (AuthMethod)
                {
                    // None falls through with SSO and Credentials, so an unresolved method still
                    // gets the dialog, which preselects SSO unless the method is Credentials.
                    case AuthMethod.None:
                    case AuthMethod.Credentials:
                    case AuthMethod.SSO:
                        FormAuthentication formAuth = new FormAuthentication(Icon, textBoxEcmServer.Text)
                        {
                            Username = Username,
                            AuthMethod = AuthMethod
                        };

                        // On Cancel the properties keep their previous values, except EcmInstance,
                        // which was already cleared above.
                        if (formAuth.ShowDialog() == DialogResult.OK)
                        {
                            AuthMethod = formAuth.AuthMethod;
                            EcmInstance = formAuth.EcmInstance;
                            Username = formAuth.Username;
                        }

                        formAuth.Dispose();
                        break;
                    case AuthMethod.OAuth:
                        AuthMethod = AuthMethod.OAuth;
                        EcmInstance = BearerAuthentication();
                        break;
                    default:
                        Log.Error($"Unsupported authentication method: {AuthMethod}");
                        break;
                }

                // Null here covers a cancelled dialog, a cancelled or failed bearer login and an
                // unsupported method; only a non-null instance shows the success text.
                if (EcmInstance != null)
                {
                    Log.Info("ECM authenticated successfully");
                    labelConnectionStatus.Text = @"Authenticated successfully";
                    labelConnectionStatus.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Appends the inner exception message after a blank line, e.g. "Outer" with inner
                // "Inner" displays as "Outer", an empty line, then "Inner".
                var errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMessage = $"{errorMessage}{Environment.NewLine}{Environment.NewLine}{ex.InnerException.Message}";
                }

                GarneroMessageBox.Show(errorMessage, "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Error(ex, "Error during ButtonAuthenticate_Click");
            }
        }

        /// <summary>
        /// Opened from the button added in Load; it resolves an unset method from the server as the
        /// Authenticate click does, and keeps the old method unless the chooser returns OK. Errors
        /// are only logged, with no message box.
        /// </summary>
        private async void ButtonAuthMethod_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Count("ButtonAuthMethod_Click");

                // auth method will be set to None if the property was previously empty when user opens the dialog
                // since it makes no sense to never show the auth dialog, in this situation let's try to get the
                // preferred authentication type from the server
                if (AuthMethod == AuthMethod.None)
                {
                    EcmAuthType preferredAuthType = await Ecm.GetPreferredAuthType(textBoxEcmServer.Text);
                    AuthMethod = Convert(preferredAuthType);
                }

                var authMethodForm = new FormAuthMethod(Icon, AuthMethod);

                if (authMethodForm.ShowDialog() == DialogResult.OK)
                {
                    AuthMethod = authMethodForm.AuthMethod;
                }

                authMethodForm.Dispose();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during ButtonAuthMethod_Click");
            }
        }

        private void EcmServerControl_Load(object sender, EventArgs e)
        {
            try
            {
                var authMethodDef = new GarneroButtonDefinition
                {
                    Button_Click = new EventHandler(ButtonAuthMethod_Click),
                };
                // The button is wired here at runtime, so ButtonAuthMethod_Click is reachable only
                // after Load has run.
                textBoxEcmServer.AddButton(authMethodDef, true);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during EcmServerControl_Load");
            }
        }
    }
}
