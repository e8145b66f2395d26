/*
 * Modal dialog that turns a server URL into an authenticated Ecm, using either Windows single
 * sign-on or a typed username and password. The caller sets Username and AuthMethod before
 * ShowDialog. Load fills in the username and selects the credentials option only when AuthMethod
 * is Credentials; otherwise the designer's SSO default stays. OK builds the Ecm for the checked
 * option and, on success, sets EcmInstance, AuthMethod and DialogResult.OK before closing; on
 * failure it shows the error and stays open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MIVITIX_ECM;
using MIVITIX_Logging;
using MIVITIX_UI;

namespace RENDAVO
{
    public partial class FormAuthentication : GarneroForm
    {
        /// <summary>
        /// Fixed at construction; both login paths build their EcmParams from it.
        /// </summary>
        private string _serverUrl;

        public FormAuthentication(Icon icon, string serverUrl)
        {
            InitializeComponent();

            // A null icon hides the icon, though Load replaces it with the owner's icon whenever
            // Owner is set.
            if (icon != null)
            {
                // use the requested icon
                Icon = icon;
            }
            else
            {
                // owner has no icon, hide it on the form
                ShowIcon = false;
            }

            _serverUrl = serverUrl;
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public AuthMethod AuthMethod { get; set; }

        public Ecm EcmInstance { get; private set; }

        /// <summary>
        /// The username and password fields are enabled only while the credentials option is
        /// checked; both radio handlers call this because checking one option unchecks the other.
        /// </summary>
        private void RefreshCredentialsState()
        {
            if (radioButtonCredentials.Checked)
            {
                labelUsername.Enabled = true;
                labelPassword.Enabled = true;
                textBoxUsername.Enabled = true;
                textBoxPassword.Enabled = true;
            }
            else
            {
                labelUsername.Enabled = false;
                labelPassword.Enabled = false;
                textBoxUsername.Enabled = false;
                textBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// If building the Ecm throws, EcmInstance and DialogResult stay unchanged and the dialog
        /// remains open.
        /// </summary>
        private void HandleSingleSignOnAuth()
        {
            try
            {
                // use SSO
                var ecmParams = new EcmParams(_serverUrl)
                {
                    AuthType = EcmAuthType.DefaultCredentials
                };

                EcmInstance = new Ecm(ecmParams);
                AuthMethod = AuthMethod.SSO;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during HandleSingleSignOnAuth");
                GarneroMessageBox.Show(ex.Message, "ECM Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        private void HandleCredentialsAuth()
        {
            try
            {
                // use credentials to login
                string username = textBoxUsername.Text;
                string password = textBoxPassword.Text;
                var ecmParams = new EcmParams(_serverUrl)
                {
                    AuthType = EcmAuthType.Basic,
                    BasicAuthParams = new EcmBasicAuthParams(username, password)
                };

                EcmInstance = new Ecm(ecmParams);
                // Username is taken from the box only after the Ecm was built, so a failed login
                // leaves the caller's value unchanged.
                Username = textBoxUsername.Text;
                AuthMethod = AuthMethod.Credentials;
                // The caller reads EcmInstance, AuthMethod and Username only when ShowDialog
                // returns OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during HandleCredentialsAuth");
                GarneroMessageBox.Show(ex.Message, "ECM Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any state other than SSO checked means credentials; each login path catches its own
        /// errors, so this outer catch only sees failures outside them.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonSingleSignOn.Checked)
                {
                    HandleSingleSignOnAuth();
                }
                else
                {
                    HandleCredentialsAuth();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during ButtonOK_Click");
                GarneroMessageBox.Show(ex.Message, "ECM Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel's DialogResult is set in the designer, so closing here returns Cancel to the
        /// caller.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormAuthentication_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // make the icon of the server control form also the icon of ECM auth form
                Icon = Owner.Icon;
            }

            textBoxUsername.Text = Username;

            // if credentials are mentioned in the request, use credentials
            // use default value (SSO) in all other cases, for the lack of better choice
            if (AuthMethod == AuthMethod.Credentials)
            {
                // Setting Checked raises CheckedChanged, which enables the credential fields; any
                // other AuthMethod keeps SSO checked.
                radioButtonCredentials.Checked = true;
            }
        }

        private void RadioButtonSingleSignOn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshCredentialsState();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during RadioButtonSingleSignOn_CheckedChanged");
            }
        }

        private void RadioButtonCredentials_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshCredentialsState();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error during RadioButtonCredentials_CheckedChanged");
            }
        }
    }
}
