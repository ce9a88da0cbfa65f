/*
 * Walks a user through choosing a project or solution, a compiled assembly, one class and method
 * in it, and a resources assembly. It then asks the finder object to enumerate the resource
 * strings used from that method and tag them in a chosen file, and it can write a text report of
 * the results. Each step enables the next group box. When the next path box already names an
 * existing file, that file is loaded at once, so a single choice can cascade through the class,
 * method and resource lists. The Cecil assembly read from the chosen client file stays in a field
 * and is queried again by each later handler. The finder built from the solution holds the result
 * lists that the report reads.
 */
using Mono.Cecil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.Infrastructure.Common.GUI.Helper;

namespace BravoMex.PV.Desktop.WinForms.ResourceStringUsageFinder
{
    public class FormResourceStringUsageFinder : Form
    {
        /// <summary>
        /// Rebuilt by OpenSolutionFile for every project or solution chosen. The tag and report
        /// handlers read from it, and their controls only become reachable after a solution has
        /// been opened.
        /// </summary>
        private ResourceStringUsageFinder _resourceStringUsageFinder;
        /// <summary>
        /// Paths of report files written by _btnCount_Click. The Closed handler deletes them.
        /// </summary>
        private List<string> _tempFilePaths;
        /// <summary>
        /// Set by GetTypesFromClientFile. The class, method and tag handlers look up types by
        /// simple name in its main module.
        /// </summary>
        private AssemblyDefinition _assemblyDefinition;

        private IContainer components;
        private Button _btnOpenSolutionFile;
        private GroupBox _gbxSolution;
        private TextBox _tbxProjectOrSolutionFile;
        private TextBox _tbxSolutionAssemblies;
        private GroupBox _gbxDotNetAssembly;
        private TextBox _tbxDotNetAssemblyFilePath;
        private Button _btnDotNetAssemblyLocation;
        private Label _lblClasses;
        private ComboBox _cbxClasses;
        private Label _lblMethods;
        private ComboBox _cbxMethods;
        private Label _lblPrefix;
        private Button _btnTag;
        private TextBox _tbxProtobufPlus;
        private GroupBox _gbxTagEntireProject;
        private TextBox _tbxProtobufFile;
        private Button _btnAssestResources;
        private Label _lblReadingStatus;
        private GroupBox _gbxSpecificProtobufFile;
        private TextBox _tbxSpecificProtobufFile;
        private Button _btnProtobufFileLocation;
        private Label _lblResources;
        private ComboBox _cbxResources;
        private Button _btnCount;

        public FormResourceStringUsageFinder()
        {
            // Must run first, because the following lines touch controls that it creates.
            InitializeComponent();

            _tempFilePaths = new List<string>();

            this.Load += FormResourceStringUsageFinder_Load;
            this.Closed += FormResourceStringUsageFinder_Closed;
            // Clears the "-" placeholder text set by the designer.
            _lblReadingStatus.Text = string.Empty;
        }

        void FormResourceStringUsageFinder_Closed(object sender, EventArgs e)
        {
            // Each delete failure is swallowed on its own, so one locked report does not stop the
            // remaining files from being removed.
            foreach (string tempFilePath in _tempFilePaths)
            {
                try
                {
                    System.IO.File.Delete(tempFilePath);
                }
                catch (Exception)
                {
                    // Do nothing (for instance, if the file is still in use)
                }
            }
        }

        void FormResourceStringUsageFinder_Load(object sender, EventArgs e)
        {
            // Every stage starts disabled, and the selection handlers re-enable the stages in
            // order.
            _gbxDotNetAssembly.Enabled = false;
            _gbxSpecificProtobufFile.Enabled = false;
            _gbxTagEntireProject.Enabled = false;
            _btnTag.Enabled = false;
            _btnCount.Enabled = false;

            if (File.Exists(_tbxProtobufFile.Text))
            {
                // The button stays unusable until its group box is enabled by a resource
                // selection.
                _btnTag.Enabled = true;
            }

            // Whatever path the box already holds is reopened, which can start the cascade through
            // the later stages.
            if (File.Exists(_tbxProjectOrSolutionFile.Text))
            {
                OpenSolutionFile(_tbxProjectOrSolutionFile.Text);
            }
        }

        private void btnOpenSolutionFile_Click(object sender, EventArgs e)
        {
            // Later stages are disabled before the dialog, so only the stages that the reload
            // reaches are enabled again.
            _gbxDotNetAssembly.Enabled = false;
            _gbxSpecificProtobufFile.Enabled = false;
            _gbxTagEntireProject.Enabled = false;

            // OpenFileDialog
            string currentDirectory = string.IsNullOrEmpty(_tbxProjectOrSolutionFile.Text) ? null : Path.GetDirectoryName(_tbxProjectOrSolutionFile.Text);

            // Starts the dialog in the folder of the current path when the box is not empty.
            OpenFileDialog ofd = currentDirectory != null ? new OpenFileDialog() { InitialDirectory = currentDirectory } : new OpenFileDialog();
            ofd.Filter = "Project Files (*.csproj; *.vbproj)|*.csproj;*.vbproj|Visual Studio Solution Files (*.sln)|*.sln";
            ofd.DereferenceLinks = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                OpenSolutionFile(ofd.FileName);
            }
            else
            {
                // On cancel, the current file is reloaded, so the stages disabled above come back
                // for the existing choice.
                if (File.Exists(_tbxProjectOrSolutionFile.Text))
                {
                    OpenSolutionFile(_tbxProjectOrSolutionFile.Text);
                }
            }
        }

        private void OpenSolutionFile(string solutionFilePath)
        {
            _tbxProjectOrSolutionFile.Text = solutionFilePath;

            _tbxSolutionAssemblies.Clear();

            // A new finder replaces the previous one, discarding any earlier results.
            _resourceStringUsageFinder = new ResourceStringUsageFinder(solutionFilePath);
            foreach (string solutionAssemblyNoExtension in _resourceStringUsageFinder.SolutionAssembliesNoExtension)
            {
                // Lists one assembly name per line.
                _tbxSolutionAssemblies.Text = _tbxSolutionAssemblies.Text + solutionAssemblyNoExtension + Environment.NewLine;
            }

            _gbxDotNetAssembly.Enabled = true;

            // Carries the cascade on to the class list when an assembly path is already filled in.
            if (File.Exists(_tbxDotNetAssemblyFilePath.Text))
            {
                GetTypesFromClientFile(_tbxDotNetAssemblyFilePath.Text);
            }
        }

        private void btnDotNetAssemblyLocation_Click(object sender, EventArgs e)
        {
            _gbxSpecificProtobufFile.Enabled = false;
            _gbxTagEntireProject.Enabled = false;

            // OpenFileDialog
            string currentDirectory = string.IsNullOrEmpty(_tbxDotNetAssemblyFilePath.Text) ? null : Path.GetDirectoryName(_tbxDotNetAssemblyFilePath.Text);
            OpenFileDialog ofd = currentDirectory != null ? new OpenFileDialog() { InitialDirectory = currentDirectory } : new OpenFileDialog();
            ofd.Filter = "Client files (*.exe; *.dll)|*.exe;*.dll";
            ofd.DereferenceLinks = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                GetTypesFromClientFile(ofd.FileName);
            }
            else
            {
                if (File.Exists(_tbxDotNetAssemblyFilePath.Text))
                {
                    GetTypesFromClientFile(_tbxDotNetAssemblyFilePath.Text);
                }
            }
        }

        private void GetTypesFromClientFile(string assemblyFilePath)
        {
            _tbxDotNetAssemblyFilePath.Text = assemblyFilePath;

            // Cecil reads the file's metadata without loading it for execution. A file that is not
            // a .NET assembly makes this call throw.
            _assemblyDefinition = AssemblyDefinition.ReadAssembly(assemblyFilePath);

            // Lists only the simple names of the main module's top-level types, sorted ordinally
            // by List.Sort's default string comparer.
            List<string> types = _assemblyDefinition.MainModule.Types.Select(x => x.Name).ToList();
            types.Sort();

            _cbxClasses.Items.Clear();
            foreach (string type in types)
            {
                _cbxClasses.Items.Add(type);
            }
            if (_cbxClasses.Items.Count != 0)
            {
                // Prefers a type named FormMain. Otherwise the first sorted name is chosen, and
                // either choice raises the class selection handler.
                _cbxClasses.SelectedIndex = _cbxClasses.Items.Contains("FormMain") ? _cbxClasses.Items.IndexOf("FormMain") : 0;
            }
        }

        private void _cbxClasses_SelectedIndexChanged(object sender, EventArgs e)
        {
            _gbxSpecificProtobufFile.Enabled = false;
            _gbxTagEntireProject.Enabled = false;

            // Methods
            if (_cbxClasses.SelectedIndex != -1)
            {
                string className = (string)_cbxClasses.SelectedItem;

                // Matches by simple name, so the first type with that name is taken.
                TypeDefinition typeDefinition = _assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == className);
                if (typeDefinition == null)
                {
                    throw new Exception("Can't find type " + className);
                }

                // Cecil full names look like "System.Void Ns.FormMain::OnLoad(System.EventArgs)".
                // Cutting through "::" leaves "OnLoad(System.EventArgs)", the text the method
                // handler and the tag handler later compare against.
                List<string> methodNames = typeDefinition.Methods.Select(x => x.FullName.Remove(0, x.FullName.IndexOf("::") + 2)).ToList();
                methodNames.Sort();

                _cbxMethods.Items.Clear();
                foreach (string methodName in methodNames)
                {
                    _cbxMethods.Items.Add(methodName);
                }
                if (_cbxMethods.Items.Count != 0)
                {
                    // Pre-selects the entry equal to the signature built by
                    // SelectedMethodBaseItem. Otherwise it uses the first entry.
                    _cbxMethods.SelectedIndex = _cbxMethods.Items.Contains(SelectedMethodBaseItem()) ? _cbxMethods.Items.IndexOf(SelectedMethodBaseItem()) : 0;
                }
            }
        }

        string SelectedMethodBaseItem()
        {
            // Asks for a public method on PresentationPresenter whose name equals that type's full
            // name. When none is found, an empty string is returned, which no list entry equals,
            // so index 0 is used.
            MethodBase methodBase = typeof(PresentationPresenter).GetMethod(typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter).FullName);
            if (methodBase == null)
            {
                return string.Empty;
            }
            ParameterInfo[] parameters = methodBase.GetParameters();

            string types = "";
            foreach (ParameterInfo pi in parameters)
            {
                if (!String.IsNullOrEmpty(types))
                {
                    types += ", ";
                }
                // Reflection writes nested types as Outer+Inner, while Cecil writes Outer/Inner.
                // The swap lets the built text match a Cecil-derived entry.
                types += pi.ParameterType.FullName.Replace('+', '/');
            }
            // Produces text of the form Name(T1, T2) to compare with the trimmed method names.
            return methodBase.Name + "(" + types + ")";
        }

        private void _cbxMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            _gbxSpecificProtobufFile.Enabled = false;
            _gbxTagEntireProject.Enabled = false;

            if (_cbxMethods.SelectedIndex != -1)
            {
                string className = (string)_cbxClasses.SelectedItem;
                string methodName = (string)_cbxMethods.SelectedItem;

                // The method selection depends on the class combo still holding the class the
                // method list was built from.
                TypeDefinition typeDefinition = _assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == className);
                if (typeDefinition == null)
                {
                    throw new Exception("Can't find type " + className);
                }

                // The selected text is matched exactly against the part after "::", the same text
                // the method list is built from.
                if (typeDefinition.Methods.FirstOrDefault(x => x.FullName.Remove(0, x.FullName.IndexOf("::") + 2) == methodName) == null)
                {
                    throw new Exception("Can't find method " + methodName + " in type " + className);
                }

                // Only a method that resolves in the selected type opens the resources stage.
                _gbxSpecificProtobufFile.Enabled = true;
                if (File.Exists(_tbxSpecificProtobufFile.Text))
                {
                    GetResourceStringsFromProtobufFile(_tbxSpecificProtobufFile.Text);
                }
            }
        }

        private void btnProtobufFileLocation_Click(object sender, EventArgs e)
        {
            _gbxTagEntireProject.Enabled = false;
            // OpenFileDialog 
            string currentDirectory = string.IsNullOrEmpty(_tbxSpecificProtobufFile.Text) ? null : Path.GetDirectoryName(_tbxSpecificProtobufFile.Text);
            OpenFileDialog ofd = currentDirectory != null ? new OpenFileDialog() { InitialDirectory = currentDirectory } : new OpenFileDialog();
            ofd.Filter = "Protobuf files (*.protobuf)|*.protobuf";
            ofd.DereferenceLinks = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                GetResourceStringsFromProtobufFile(ofd.FileName);
            }
        }

        private void GetResourceStringsFromProtobufFile(string protobufFilePath)
        {
            // The chosen .protobuf file is read as a .NET assembly through Cecil, and its embedded
            // resources are listed.
            AssemblyDefinition assemblyDefinition = AssemblyDefinition.ReadAssembly(protobufFilePath);
            if (!assemblyDefinition.MainModule.HasResources)
            {
                // Throws before the path box is updated, so the box keeps the previous path.
                throw new Exception("Protobuf file given doesn't seem to contain any resources in it. Aborting!");
            }
            // Reached only for a file whose main module has resources.
            _tbxSpecificProtobufFile.Text = protobufFilePath;

            List<string> resources = assemblyDefinition.MainModule.Resources.Select(x => x.Name).ToList();
            resources.Sort();

            _cbxResources.Items.Clear();
            foreach (string resource in resources)
            {
                _cbxResources.Items.Add(resource);
            }
            if (_cbxResources.Items.Count != 0)
            {
                foreach (string item in _cbxResources.Items)
                {
                    // Picks the first sorted resource name containing "Properties.Resources", for
                    // example "Ns.Properties.Resources.resources".
                    if (item.Contains("Properties.Resources"))
                    {
                        _cbxResources.SelectedItem = item;
                        break;
                    }
                }
                // When no name matches, the first entry is chosen so that the resource handler
                // still runs.
                if (_cbxResources.SelectedIndex == -1)
                {
                    _cbxResources.SelectedIndex = 0;
                }
            }
        }

        private void _cbxResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any resource selection opens the tag stage. The tag button is enabled as well when
            // the tag file path already exists.
            _gbxTagEntireProject.Enabled = true;
            if (File.Exists(_tbxProtobufFile.Text))
            {
                _btnTag.Enabled = true;
            }
        }

        private void btnAssestResources_Click(object sender, EventArgs e)
        {
            // Unlike the other dialogs, this one only uses the folder when the file itself exists.
            string currentDirectory = File.Exists(_tbxProtobufFile.Text) ? Path.GetDirectoryName(_tbxProtobufFile.Text) : null;
            OpenFileDialog ofd = currentDirectory != null ? new OpenFileDialog() { InitialDirectory = currentDirectory } : new OpenFileDialog();
            ofd.Filter = "Protobuf files (*.protobuf)|*.protobuf";
            ofd.DereferenceLinks = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                OpenProtobufFileAndEnumerateResourceStrings(ofd.FileName);
            }
        }

        /// <summary>
        /// Only records the path and enables tagging. The file is read later, by the tag handler.
        /// </summary>
        void OpenProtobufFileAndEnumerateResourceStrings(string protobufFilePath)
        {
            _tbxProtobufFile.Text = protobufFilePath;
            _btnTag.Enabled = true;
        }

        private void _btnResourceStrings_Click(object sender, EventArgs e)
        {
            _lblReadingStatus.Text = string.Empty;
            _btnCount.Enabled = false;

            // The file and prefix checks surface as exceptions from the click handler before any
            // analysis starts.
            if (!File.Exists(_tbxProtobufFile.Text))
            {
                throw new Exception("Could not open the protobuf file specified");
            }
            if (string.IsNullOrEmpty(_tbxProtobufPlus.Text))
            {
                throw new Exception("You must specify a prefix before the resource ID");
            }

            // The control values are read here, before the work lambda runs.
            string dotNetAssemblyFilePath = _tbxDotNetAssemblyFilePath.Text;
            string className = (string)_cbxClasses.SelectedItem;
            string methodName = (string)_cbxMethods.SelectedItem;

            TypeDefinition typeDefinition = _assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == className);
            if (typeDefinition == null)
            {
                throw new Exception("Can't find type " + className);
            }

            // Same exact lookup as in the method list handler, so the method analysed here is
            // the one that passed validation there.
            MethodDefinition methodDefinition = typeDefinition.Methods.FirstOrDefault(x => x.FullName.Remove(0, x.FullName.IndexOf("::") + 2) == methodName);
            if (methodDefinition == null)
            {
                throw new Exception("Can't find method " + methodName + " in type " + className);
            }

            // Do work
            var args = new UIBackgroundWorkerSettings("Enumerating strings", null);
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            // Enumeration runs before tagging within one work item, and tagging uses the same
            // finder instance.
            UIBackgroundWorker.DoWork(args, () =>
            {
                _resourceStringUsageFinder.EnumerateUsedResourceStrings(dotNetAssemblyFilePath, className, methodDefinition.FullName, typeof(BravoMex.Infrastructure.Resources.Properties.Resources));

                _resourceStringUsageFinder.TagUsedResourceStringInResxFile(_tbxProtobufFile.Text, _tbxProtobufPlus.Text, ResourceStringUsageFinder.TagBehaviour.OverwriteClearOther);
            });

            stopWatch.Stop();
            long ms = stopWatch.ElapsedMilliseconds;
            
            // Reports UsedResourceIDs.Count from the finder once DoWork has returned.
            _lblReadingStatus.Text = string.Format("{0} resources used", _resourceStringUsageFinder.UsedResourceIDs.Count);
            // The report becomes available only after a tag run has filled the finder's lists.
            _btnCount.Enabled = true;
        }

        private void _btnCount_Click(object sender, EventArgs e)
        {
            // Adds the two list sizes. For example, 10 display strings and 4 instruction strings
            // give 14, even if 3 of those appear in both lists; the shared ones are counted
            // separately on the next line.
            int unionCount = _resourceStringUsageFinder.UsedResourceIDsInDisplayAttributes.Count +
                             _resourceStringUsageFinder.UsedResourceIDsInInstructionList.Count;

            // Intersect yields distinct shared strings in the order they appear in the display
            // attribute list.
            List<string> commonStrings = _resourceStringUsageFinder.UsedResourceIDsInDisplayAttributes.Intersect(_resourceStringUsageFinder.UsedResourceIDsInInstructionList).ToList();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Resource Analysis Report");
            sb.AppendLine("");
            sb.AppendLine(string.Format("Total strings considered: {0}", _resourceStringUsageFinder.UsedResourceIDs.Count));
            sb.AppendLine("");
            sb.AppendLine(string.Format("Total strings taken from display attributes: {0}", _resourceStringUsageFinder.UsedResourceIDsInDisplayAttributes.Count));
            sb.AppendLine(string.Format("Total strings taken from instructions: {0}", _resourceStringUsageFinder.UsedResourceIDsInInstructionList.Count));
            sb.AppendLine(string.Format("Total strings taken from displays + instructions: {0}", unionCount));
            sb.AppendLine(string.Format("Common strings (in intersection): {0}", commonStrings.Count));
            sb.AppendLine("");
            sb.AppendLine("===========================================================");
            sb.AppendLine("");
            sb.AppendLine("Unique strings (#) from display attributes:");
            sb.AppendLine("");
            foreach (var type in _resourceStringUsageFinder.ListOfTypesWithDisplayAttribute)
            {
                sb.AppendLine(string.Format(@"{0}", type));
            }
            sb.AppendLine("");
            sb.AppendLine("Strings from display attributes:");
            sb.AppendLine("");
            // Each section is sorted with OrderBy, so repeated reports list the strings in the
            // same order.
            foreach (string text in _resourceStringUsageFinder.UsedResourceIDsInDisplayAttributes.OrderBy(x => x))
            {
                sb.AppendLine(@"# = " + text);
            }
            sb.AppendLine("");
            sb.AppendLine("===========================================================");
            sb.AppendLine("");
            sb.AppendLine("Strings from instructions: ");
            sb.AppendLine("");
            foreach (string text in _resourceStringUsageFinder.UsedResourceIDsInInstructionList.OrderBy(x => x))
            {
                sb.AppendLine(@"# = " + text);
            }
            sb.AppendLine("");
            sb.AppendLine("===========================================================");
            sb.AppendLine("");
            sb.AppendLine("Common Strings (in intersection):");
            sb.AppendLine("");
            foreach (var commonString in commonStrings)
            {
                sb.AppendLine(@"# = " + commonString);
            }

            // A random temp file name has its extension replaced with .txt before the report is
            // written.
            string tempFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            tempFilePath = Path.ChangeExtension(tempFilePath, ".txt");
            File.WriteAllText(tempFilePath, sb.ToString());

            // Hands the file path to Process.Start. The path is recorded for deletion at close
            // only after that call returns.
            Process.Start(tempFilePath);
            _tempFilePaths.Add(tempFilePath);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing explicitly, then lets the base
            // form release its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four group boxes with their controls and wires each button and combo box to
        /// its handler. It also gives the tag box the default text "Used", so the empty-tag check
        /// passes unless the user clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnOpenSolutionFile = new System.Windows.Forms.Button();
            this._gbxSolution = new System.Windows.Forms.GroupBox();
            this._tbxSolutionAssemblies = new System.Windows.Forms.TextBox();
            this._tbxProjectOrSolutionFile = new System.Windows.Forms.TextBox();
            this._gbxDotNetAssembly = new System.Windows.Forms.GroupBox();
            this._lblMethods = new System.Windows.Forms.Label();
            this._cbxMethods = new System.Windows.Forms.ComboBox();
            this._lblClasses = new System.Windows.Forms.Label();
            this._cbxClasses = new System.Windows.Forms.ComboBox();
            this._tbxDotNetAssemblyFilePath = new System.Windows.Forms.TextBox();
            this._btnDotNetAssemblyLocation = new System.Windows.Forms.Button();
            this._tbxProtobufPlus = new System.Windows.Forms.TextBox();
            this._btnTag = new System.Windows.Forms.Button();
            this._lblPrefix = new System.Windows.Forms.Label();
            this._gbxTagEntireProject = new System.Windows.Forms.GroupBox();
            this._lblReadingStatus = new System.Windows.Forms.Label();
            this._tbxProtobufFile = new System.Windows.Forms.TextBox();
            this._btnAssestResources = new System.Windows.Forms.Button();
            this._gbxSpecificProtobufFile = new System.Windows.Forms.GroupBox();
            this._lblResources = new System.Windows.Forms.Label();
            this._cbxResources = new System.Windows.Forms.ComboBox();
            this._tbxSpecificProtobufFile = new System.Windows.Forms.TextBox();
            this._btnProtobufFileLocation = new System.Windows.Forms.Button();
            this._btnCount = new System.Windows.Forms.Button();
            this._gbxSolution.SuspendLayout();
            this._gbxDotNetAssembly.SuspendLayout();
            this._gbxTagEntireProject.SuspendLayout();
            this._gbxSpecificProtobufFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnOpenSolutionFile
            // 
            this._btnOpenSolutionFile.Location = new System.Drawing.Point(6, 19);
            this._btnOpenSolutionFile.Name = "_btnOpenSolutionFile";
            this._btnOpenSolutionFile.Size = new System.Drawing.Size(75, 23);
            this._btnOpenSolutionFile.TabIndex = 0;
            this._btnOpenSolutionFile.Text = "Open...";
            this._btnOpenSolutionFile.UseVisualStyleBackColor = true;
            this._btnOpenSolutionFile.Click += new System.EventHandler(this.btnOpenSolutionFile_Click);
            // 
            // _gbxSolution
            // 
            this._gbxSolution.Controls.Add(this._tbxSolutionAssemblies);
            this._gbxSolution.Controls.Add(this._tbxProjectOrSolutionFile);
            this._gbxSolution.Controls.Add(this._btnOpenSolutionFile);
            this._gbxSolution.Location = new System.Drawing.Point(12, 12);
            this._gbxSolution.Name = "_gbxSolution";
            this._gbxSolution.Size = new System.Drawing.Size(333, 525);
            this._gbxSolution.TabIndex = 1;
            this._gbxSolution.TabStop = false;
            this._gbxSolution.Text = "Project or solution";
            // 
            // _tbxSolutionAssemblies
            // 
            this._tbxSolutionAssemblies.Location = new System.Drawing.Point(6, 48);
            this._tbxSolutionAssemblies.Multiline = true;
            this._tbxSolutionAssemblies.Name = "_tbxSolutionAssemblies";
            this._tbxSolutionAssemblies.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbxSolutionAssemblies.Size = new System.Drawing.Size(317, 471);
            this._tbxSolutionAssemblies.TabIndex = 2;
            // 
            // _tbxProjectOrSolutionFile
            // 
            this._tbxProjectOrSolutionFile.Location = new System.Drawing.Point(87, 22);
            this._tbxProjectOrSolutionFile.Name = "_tbxProjectOrSolutionFile";
            this._tbxProjectOrSolutionFile.Size = new System.Drawing.Size(236, 20);
            this._tbxProjectOrSolutionFile.TabIndex = 1;
            // 
            // _gbxDotNetAssembly
            // 
            this._gbxDotNetAssembly.Controls.Add(this._lblMethods);
            this._gbxDotNetAssembly.Controls.Add(this._cbxMethods);
            this._gbxDotNetAssembly.Controls.Add(this._lblClasses);
            this._gbxDotNetAssembly.Controls.Add(this._cbxClasses);
            this._gbxDotNetAssembly.Controls.Add(this._tbxDotNetAssemblyFilePath);
            this._gbxDotNetAssembly.Controls.Add(this._btnDotNetAssemblyLocation);
            this._gbxDotNetAssembly.Location = new System.Drawing.Point(351, 12);
            this._gbxDotNetAssembly.Name = "_gbxDotNetAssembly";
            this._gbxDotNetAssembly.Size = new System.Drawing.Size(486, 171);
            this._gbxDotNetAssembly.TabIndex = 3;
            this._gbxDotNetAssembly.TabStop = false;
            this._gbxDotNetAssembly.Text = ".NET assembly";
            // 
            // _lblMethods
            // 
            this._lblMethods.AutoSize = true;
            this._lblMethods.Location = new System.Drawing.Point(7, 127);
            this._lblMethods.Name = "_lblMethods";
            this._lblMethods.Size = new System.Drawing.Size(221, 13);
            this._lblMethods.TabIndex = 5;
            this._lblMethods.Text = "Method";
            // 
            // _cbxMethods
            // 
            this._cbxMethods.FormattingEnabled = true;
            this._cbxMethods.Location = new System.Drawing.Point(6, 143);
            this._cbxMethods.Name = "_cbxMethods";
            this._cbxMethods.Size = new System.Drawing.Size(474, 21);
            this._cbxMethods.TabIndex = 4;
            this._cbxMethods.SelectedIndexChanged += new System.EventHandler(this._cbxMethods_SelectedIndexChanged);
            // 
            // _lblClasses
            // 
            this._lblClasses.AutoSize = true;
            this._lblClasses.Location = new System.Drawing.Point(7, 74);
            this._lblClasses.Name = "_lblClasses";
            this._lblClasses.Size = new System.Drawing.Size(248, 13);
            this._lblClasses.TabIndex = 3;
            this._lblClasses.Text = "Class";
            // 
            // _cbxClasses
            // 
            this._cbxClasses.FormattingEnabled = true;
            this._cbxClasses.Location = new System.Drawing.Point(6, 90);
            this._cbxClasses.Name = "_cbxClasses";
            this._cbxClasses.Size = new System.Drawing.Size(474, 21);
            this._cbxClasses.TabIndex = 2;
            this._cbxClasses.SelectedIndexChanged += new System.EventHandler(this._cbxClasses_SelectedIndexChanged);
            // 
            // _tbxDotNetAssemblyFilePath
            // 
            this._tbxDotNetAssemblyFilePath.Location = new System.Drawing.Point(87, 22);
            this._tbxDotNetAssemblyFilePath.Name = "_tbxDotNetAssemblyFilePath";
            this._tbxDotNetAssemblyFilePath.Size = new System.Drawing.Size(393, 20);
            this._tbxDotNetAssemblyFilePath.TabIndex = 1;
            // 
            // _btnDotNetAssemblyLocation
            // 
            this._btnDotNetAssemblyLocation.Location = new System.Drawing.Point(6, 19);
            this._btnDotNetAssemblyLocation.Name = "_btnDotNetAssemblyLocation";
            this._btnDotNetAssemblyLocation.Size = new System.Drawing.Size(75, 23);
            this._btnDotNetAssemblyLocation.TabIndex = 0;
            this._btnDotNetAssemblyLocation.Text = "Browse...";
            this._btnDotNetAssemblyLocation.UseVisualStyleBackColor = true;
            this._btnDotNetAssemblyLocation.Click += new System.EventHandler(this.btnDotNetAssemblyLocation_Click);
            // 
            // _tbxProtobufPlus
            // 
            this._tbxProtobufPlus.Location = new System.Drawing.Point(191, 79);
            this._tbxProtobufPlus.Name = "_tbxProtobufPlus";
            this._tbxProtobufPlus.Size = new System.Drawing.Size(100, 20);
            this._tbxProtobufPlus.TabIndex = 6;
            this._tbxProtobufPlus.Text = "Used";
            // 
            // _btnTag
            // 
            this._btnTag.Location = new System.Drawing.Point(6, 62);
            this._btnTag.Name = "_btnTag";
            this._btnTag.Size = new System.Drawing.Size(179, 37);
            this._btnTag.TabIndex = 7;
            this._btnTag.Text = "Tag used resource strings";
            this._btnTag.UseVisualStyleBackColor = true;
            this._btnTag.Click += new System.EventHandler(this._btnResourceStrings_Click);
            // 
            // _lblPrefix
            // 
            this._lblPrefix.AutoSize = true;
            this._lblPrefix.Location = new System.Drawing.Point(191, 63);
            this._lblPrefix.Name = "_lblPrefix";
            this._lblPrefix.Size = new System.Drawing.Size(26, 13);
            this._lblPrefix.TabIndex = 8;
            this._lblPrefix.Text = "Tag";
            // 
            // _gbxTagEntireProject
            // 
            this._gbxTagEntireProject.Controls.Add(this._btnCount);
            this._gbxTagEntireProject.Controls.Add(this._lblReadingStatus);
            this._gbxTagEntireProject.Controls.Add(this._tbxProtobufFile);
            this._gbxTagEntireProject.Controls.Add(this._lblPrefix);
            this._gbxTagEntireProject.Controls.Add(this._btnAssestResources);
            this._gbxTagEntireProject.Controls.Add(this._btnTag);
            this._gbxTagEntireProject.Controls.Add(this._tbxProtobufPlus);
            this._gbxTagEntireProject.Location = new System.Drawing.Point(351, 392);
            this._gbxTagEntireProject.Name = "_gbxTagEntireProject";
            this._gbxTagEntireProject.Size = new System.Drawing.Size(630, 111);
            this._gbxTagEntireProject.TabIndex = 6;
            this._gbxTagEntireProject.TabStop = false;
            this._gbxTagEntireProject.Text = "Tag resource file";
            // 
            // _lblReadingStatus
            // 
            this._lblReadingStatus.AutoSize = true;
            this._lblReadingStatus.Location = new System.Drawing.Point(402, 65);
            this._lblReadingStatus.Name = "_lblReadingStatus";
            this._lblReadingStatus.Size = new System.Drawing.Size(25, 13);
            this._lblReadingStatus.TabIndex = 9;
            this._lblReadingStatus.Text = "-";
            // 
            // _tbxProtobufFile
            // 
            this._tbxProtobufFile.Location = new System.Drawing.Point(87, 22);
            this._tbxProtobufFile.Name = "_tbxProtobufFile";
            this._tbxProtobufFile.Size = new System.Drawing.Size(537, 20);
            this._tbxProtobufFile.TabIndex = 1;
            // 
            // _btnAssestResources
            // 
            this._btnAssestResources.Location = new System.Drawing.Point(6, 19);
            this._btnAssestResources.Name = "_btnAssestResources";
            this._btnAssestResources.Size = new System.Drawing.Size(75, 23);
            this._btnAssestResources.TabIndex = 0;
            this._btnAssestResources.Text = "Browse...";
            this._btnAssestResources.UseVisualStyleBackColor = true;
            this._btnAssestResources.Click += new System.EventHandler(this.btnAssestResources_Click);
            // 
            // _gbxSpecificProtobufFile
            // 
            this._gbxSpecificProtobufFile.Controls.Add(this._lblResources);
            this._gbxSpecificProtobufFile.Controls.Add(this._cbxResources);
            this._gbxSpecificProtobufFile.Controls.Add(this._tbxSpecificProtobufFile);
            this._gbxSpecificProtobufFile.Controls.Add(this._btnProtobufFileLocation);
            this._gbxSpecificProtobufFile.Location = new System.Drawing.Point(351, 233);
            this._gbxSpecificProtobufFile.Name = "_gbxSpecificProtobufFile";
            this._gbxSpecificProtobufFile.Size = new System.Drawing.Size(486, 116);
            this._gbxSpecificProtobufFile.TabIndex = 6;
            this._gbxSpecificProtobufFile.TabStop = false;
            this._gbxSpecificProtobufFile.Text = "Resources assembly";
            // 
            // _lblResources
            // 
            this._lblResources.AutoSize = true;
            this._lblResources.Location = new System.Drawing.Point(6, 61);
            this._lblResources.Name = "_lblResources";
            this._lblResources.Size = new System.Drawing.Size(122, 13);
            this._lblResources.TabIndex = 7;
            this._lblResources.Text = "Resources";
            // 
            // _cbxResources
            // 
            this._cbxResources.FormattingEnabled = true;
            this._cbxResources.Location = new System.Drawing.Point(5, 77);
            this._cbxResources.Name = "_cbxResources";
            this._cbxResources.Size = new System.Drawing.Size(474, 21);
            this._cbxResources.TabIndex = 6;
            this._cbxResources.SelectedIndexChanged += new System.EventHandler(this._cbxResources_SelectedIndexChanged);
            // 
            // _tbxSpecificProtobufFile
            // 
            this._tbxSpecificProtobufFile.Location = new System.Drawing.Point(87, 22);
            this._tbxSpecificProtobufFile.Name = "_tbxSpecificProtobufFile";
            this._tbxSpecificProtobufFile.Size = new System.Drawing.Size(393, 20);
            this._tbxSpecificProtobufFile.TabIndex = 1;
            // 
            // _btnProtobufFileLocation
            // 
            this._btnProtobufFileLocation.Location = new System.Drawing.Point(6, 19);
            this._btnProtobufFileLocation.Name = "_btnProtobufFileLocation";
            this._btnProtobufFileLocation.Size = new System.Drawing.Size(75, 23);
            this._btnProtobufFileLocation.TabIndex = 0;
            this._btnProtobufFileLocation.Text = "Browse...";
            this._btnProtobufFileLocation.UseVisualStyleBackColor = true;
            this._btnProtobufFileLocation.Click += new System.EventHandler(this.btnProtobufFileLocation_Click);
            // 
            // _btnCount
            // 
            this._btnCount.Location = new System.Drawing.Point(405, 81);
            this._btnCount.Name = "_btnCount";
            this._btnCount.Size = new System.Drawing.Size(118, 25);
            this._btnCount.TabIndex = 10;
            this._btnCount.Text = "Show report";
            this._btnCount.UseVisualStyleBackColor = true;
            this._btnCount.Click += new System.EventHandler(this._btnCount_Click);
            // 
            // FormResourceStringUsageFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 549);
            this.Controls.Add(this._gbxSpecificProtobufFile);
            this.Controls.Add(this._gbxTagEntireProject);
            this.Controls.Add(this._gbxDotNetAssembly);
            this.Controls.Add(this._gbxSolution);
            this.Name = "FormResourceStringUsageFinder";
            this.Text = "Resource string usage finder";
            this._gbxSolution.ResumeLayout(false);
            this._gbxSolution.PerformLayout();
            this._gbxDotNetAssembly.ResumeLayout(false);
            this._gbxDotNetAssembly.PerformLayout();
            this._gbxTagEntireProject.ResumeLayout(false);
            this._gbxTagEntireProject.PerformLayout();
            this._gbxSpecificProtobufFile.ResumeLayout(false);
            this._gbxSpecificProtobufFile.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
