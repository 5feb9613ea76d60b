using System;
using System.Diagnostics;
using System.Windows.Forms;
using Calrinix.Data.Enums;

namespace Calrinix.Utils.Controls
{
    /// <summary>
    /// Asks the user for the username, password and domain of the company's proxy server and stores
    /// them where ProxyOptions.GetCredentialsFromRegistry reads them (HKCU, with ProxyEnable = "1").
    /// </summary>
    public partial class ProxyAuthForm : Form
    {
        public ProxyAuthForm()
        {
            InitializeComponent();
            this.Text = Application.ProductName + " - Proxy Authentication";

            this.txtUsername.Text = RegistryHelper.GetValue(CalrinixRegistryKey.ProxyUsername) ?? "";
            this.txtDomain.Text = RegistryHelper.GetValue(CalrinixRegistryKey.ProxyDomain) ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("ProxyAuth: saving new proxy auth details");

            RegistryHelper.SetValue(CalrinixRegistryKey.ProxyUsername, this.txtUsername.Text);
            RegistryHelper.SetValue(CalrinixRegistryKey.ProxyPassword, this.txtPassword.Text);
            RegistryHelper.SetValue(CalrinixRegistryKey.ProxyDomain, this.txtDomain.Text);
            RegistryHelper.SetValue(CalrinixRegistryKey.ProxyEnable, "1");

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
