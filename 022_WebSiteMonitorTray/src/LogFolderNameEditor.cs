/*
 * Folder-picker property editor that offers its modal browse dialog only for writable properties;
 * read-only ones get no editing UI.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace WebSiteMonitorTray
{
  public class LogFolderNameEditor : FolderNameEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
    {
      if (context.PropertyDescriptor.IsReadOnly)
      {
        return UITypeEditorEditStyle.None;
      }

      return UITypeEditorEditStyle.Modal;
    }


  }
}
