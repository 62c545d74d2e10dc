using System.Windows.Forms;

namespace BeldeTix
{
    /// <summary>
    /// The sign-in authorisation window llb_Auth_LinkClicked opens (no control is wired to it).
    /// </summary>
    public class OAuth : Form
    {
        public OAuth()
        {
            Name = "OAuth";
            Text = "OAuth";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
