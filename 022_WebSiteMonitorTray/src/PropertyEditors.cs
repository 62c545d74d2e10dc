using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using net.beltero.bsl.utils;

namespace WebSiteMonitorTray
{
  /// <summary>
  /// Grid editors of the settings that are kept by their own forms: each opens its form modally and
  /// gives back what the form stored in the registry.
  /// </summary>
  public abstract class RegistryFormEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    protected static void Show(IServiceProvider provider, Form form)
    {
      IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      using (form)
      {
        if (service != null)
          service.ShowDialog(form);
        else
          form.ShowDialog();
      }
    }
  }

  public class HotkeyControlEditor : RegistryFormEditor
  {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      Show(provider, new HotkeyRegisterForm());
      return MirelorRegistry.ReadMirelorReg("StopHotKeyString", "Ctrl + Alt + Shift + S");
    }
  }

  public class PasswordRegisterFormEditor : RegistryFormEditor
  {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      Show(provider, new PasswordRegisterForm());
      return MirelorRegistry.ReadMirelorReg("SettingPassword", "");
    }
  }

  /// <summary>
  /// Picks the proxy certificate file; Cancel keeps the current value.
  /// </summary>
  public class CertFileEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.Filter = "Certificate (*.pem;*.crt;*.cer)|*.pem;*.crt;*.cer|All files (*.*)|*.*";
        dialog.FileName = value as string;
        return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : value;
      }
    }
  }
}
