// Namespaces that Program.cs, Launcher.cs and ServerConnectionCheckDialogRow.cs import but whose types they never use
// (the editor's and the template wizard's); declared empty so that those using lines stand.
namespace net.beltero.pc.scenarioeditor.Models { }
namespace net.beltero.pc.scenarioeditor.Stores { }
namespace net.beltero.PmTemplateWizard.Control { }
namespace PCUI { }
