namespace net.jalbevio.forms
{
    /// <summary>
    /// The secret-variable input dialog of WindowsVaultLibrary, under the name its callers use here.
    /// </summary>
    public class WindowsVaultInputForm : WindowsVaultLibrary.WindowsVaultInputForm
    {
        public WindowsVaultInputForm(string name) : base(name) { }
    }
}
