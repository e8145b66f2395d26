using System;
using System.Windows.Forms;
using RENDAVO;

namespace Example
{
    /// <summary>
    /// A short host program: a form holding the ECM sign-in panel.
    /// Command line: server address, then the OAuth client id.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var panel = new EcmServerControl
            {
                Dock = DockStyle.Fill,
                EcmServerUrl = args.Length > 0 ? args[0] : string.Empty,
                ClientId = args.Length > 1 ? args[1] : null
            };
            var form = new Form { Text = "ECM Server", ClientSize = panel.Size };
            form.Controls.Add(panel);
            Application.Run(form);
        }
    }
}
