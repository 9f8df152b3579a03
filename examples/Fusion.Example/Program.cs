/*
 * Hosts the Fusion plug-in SDK in a small log window. Main registers a NotesPlugin and a
 * FolderProvider in their singleton registries and logs what they report. It then opens the
 * solution through FProgram and adds a NotesProject whose text lives in a file in the temp folder.
 * The project and the solution are both marked modified before the form is shown, and
 * FProgram.Close runs when the form closes. NotesProject moves its text between a string field and
 * its file through Load and Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Fusion.Example
{
    /// <summary>
    /// A host of the plug-in SDK: registers a plug-in and a source-control provider, opens the
    /// solution through FProgram, adds a project that keeps a text file, and saves it on close.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            ListBox log = new ListBox();
            log.Dock = DockStyle.Fill;

            FPlugins.Instance.Add(new NotesPlugin());
            FSourceControlProviderList.Instance.Add(new FolderProvider());
            foreach (IPlugin plugin in FPlugins.Instance)
                log.Items.Add("Plug-in: " + plugin.Name + " " + plugin.Version);
            // The provider is looked up by "folder", the SCCID that FolderProvider reports.
            log.Items.Add("Source control: " + FSourceControlProviderList.Instance["folder"].SCCID);

            // Solution is read only after Open, and the new project is added to that solution.
            FProgram.Instance.Open();
            ISolution solution = FProgram.Instance.Solution;
            log.Items.Add("Opened: " + solution.Name);

            // The file sits in the temp folder. For a path ending in Notes.txt, the constructor
            // sets the project's Name to "Notes".
            NotesProject notes = new NotesProject(Path.Combine(Path.GetTempPath(), "Notes.txt"));
            solution.Projects.Add(notes);
            log.Items.Add("Project added: " + notes.Name);
            // The text is held only in memory until Save writes it. The chained assignment marks
            // both the project and the solution as modified.
            notes.Text = "Written " + DateTime.Now;
            notes.Modified = solution.Modified = true;

            Form form = new Form();
            form.Text = "Fusion example";
            form.Controls.Add(log);
            // FormClosing runs while the form still exists, so the close and save happen before
            // the message loop ends.
            form.FormClosing += delegate
            {
                // Close saves the solution, and with it each project.
                FProgram.Instance.Close();
            };
            // Shown fires once, after the form is first displayed, so this line is logged last.
            form.Shown += delegate
            {
                log.Items.Add("Closing saves " + notes.Name + " to " + notes.FileName);
            };
            Application.Run(form);
        }
    }

    class NotesPlugin : IPlugin
    {
        public event PluginLoadBeginEventHandler OnLoadBegin;
        public event PluginLoadEndEventHandler OnLoadEnd;
        public event PluginUnloadBeginEventHandler OnUnloadBegin;
        public event PluginUnloadEndEventHandler OnUnloadEnd;
        Guid _Id = Guid.NewGuid();
        public Guid Id { get { return _Id; } }
        public string Name { get { return "Notes"; } }
        public string Version { get { return "1.0"; } }
        /// <summary>
        /// A new empty list is returned on each read, so anything a caller adds to it is not kept.
        /// </summary>
        public List<IDocumentType> DocumentTypeList { get { return new List<IDocumentType>(); } }
        /// <summary>
        /// ".txt" is the one extension the plug-in lists as supported.
        /// </summary>
        public List<string> SupportedDocuments { get { return new List<string> { ".txt" }; } }
        public void RegisterTypes(IAssetManager globalAssetManager) { }
        /// <summary>
        /// No document is ever created; every call returns null.
        /// </summary>
        public IDocument LoadDocument(IProject project, string fileName) { return null; }
    }

    class FolderProvider : ISourceControlProvider
    {
        public event EventHandler OnCheckOutBegin;
        public event EventHandler OnCheckOutEnd;
        public string SCCID { get { return "folder"; } }
        public string Location { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Every source-control operation reports success. IsCheckedOut always answers false.
        /// </summary>
        public bool Open() { return true; }
        public bool Close() { return true; }
        public bool CheckOut(ISourceControlItem itm, string comment) { return true; }
        public bool CheckIn(ISourceControlItem itm, string comment) { return true; }
        public bool IsCheckedOut(ISourceControlItem itm) { return false; }
    }

    /// <summary>
    /// A project that keeps one text in a file.
    /// </summary>
    class NotesProject : IProject
    {
        public event ProjectNewDocumentEventHandler OnNewDocument;
        public event ProjectDeletedDocumentEventHandler OnDeletedDocument;
        /// <summary>
        /// FileName is readonly, so it is set once in the constructor and never changes.
        /// </summary>
        public readonly string FileName;
        public string Text = string.Empty;
        public NotesProject(string fileName) { FileName = fileName; Name = Path.GetFileNameWithoutExtension(fileName); }
        public string Name { get; set; }
        public bool Modified { get; set; }
        /// <summary>
        /// A missing file gives an empty text rather than a failure, and Load returns true either
        /// way.
        /// </summary>
        public bool Load() { Text = File.Exists(FileName) ? File.ReadAllText(FileName) : string.Empty; return true; }
        /// <summary>
        /// Save overwrites the whole file with Text and then clears Modified.
        /// </summary>
        public bool Save() { File.WriteAllText(FileName, Text); Modified = false; return true; }
        public bool Export(FileStream fs, IAssetManager globalAssetManager) { return false; }
        public bool Import(string filename, IAssetManager globalAssetManager) { return false; }
        public ISolutionPanelNode Node { get; set; }
        /// <summary>
        /// The project has no asset manager; it always returns null.
        /// </summary>
        public IAssetManager AssetManager { get { return null; } }
        public ISourceControlItem SourceControlItem { get; set; }
        public ISourceControlProvider SourceControlProvider { get; set; }
    }
}
