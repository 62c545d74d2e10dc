/*
 * A fixed-size dialog that shows "{{W_Vault.name}}" read-only and takes a value of up to 120
 * characters. Apply stores the value in VariableValue and closes the dialog with OK.
 */
using System.Windows.Forms;
using CredentialManagement;

namespace WindowsVaultLibrary
{
    public partial class WindowsVaultInputForm : Form
    {
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public WindowsVaultInputForm(string name)
        {
            InitializeComponent();
            if (string.IsNullOrWhiteSpace(name) == false) 
            { 
                textBox_Name.Text = @"{{W_Vault." + name +"}}";
            }
        }

        public string VariableValue { set; get; }

    }
}
