/*
 * Walks the user through a chain of choices: a solution file, a main executable, a type and a
 * method in it, a resource assembly and a .resx file, and then tags the resx entries found to be
 * used from that method. Each handler first disables the group boxes further down the chain and
 * enables the next group only after its own input has been processed, so a later step cannot run
 * on stale selections. Default paths are tried along the way. The Load handler processes the
 * default solution, which loads the default executable, which selects a type; that selection fills
 * the method list, and so on down the chain. The Cecil AssemblyDefinition of the main executable
 * is kept in a field and searched again by the later handlers, while the ResourceStringUsageFinder
 * built from the solution does the actual scan and tagging.
 */
using Mono.Cecil;
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using BravoMex.Infrastructure.Resources.Properties;
using System.Collections.Generic;

namespace QuareTix.GlobalResources
{
    public partial class FormResourceStringUsageFinder
        :
        System.Windows.Forms.Form
    {
        /// <summary>
        /// Defaults tried at each step, but only when the file exists on disk; otherwise the user
        /// picks the file manually.
        /// </summary>
        private const string SlnPathDefault = @"c:\_progs_c\PVSOL\PVSOL.sln";
        private const string AssemblyPathDefault = @"c:\_progs_c\PVSOL\out\PVSOLpremium.exe";
        private const string DeclaringTypeDefault = "PresentationPresenter";
        /// <summary>
        /// Compared against the method names built at 460: the part of the Cecil full name after
        /// "::", that is the name plus its parameter list, with nested types written using '/'.
        /// </summary>
        private const string MethodNameDefault = "CreateReport(BravoMex.PV.Models.ReportPresetType,BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator/ReportMode,System.Globalization.CultureInfo)";
        private const string ResourceAssemblyPathDefault = @"c:\_progs_c\PVSOL\out\BravoMex.Infrastructure.Resources.dll";
        private const string ResourceFilePathDefault = @"c:\_progs_c\PVSOL\Src\BravoMex.Infrastructure.Resources\Properties\Resources.resx";
        /// <summary>
        /// Created by ProcessSlnFile and used by bt_tag_Click, so tagging needs a solution to have
        /// been processed first.
        /// </summary>
        private ResourceStringUsageFinder _resourceStringUsageFinder = null;
        /// <summary>
        /// Main executable read by Cecil; the type, method and tag handlers look up types in its
        /// main module by their simple name.
        /// </summary>
        private AssemblyDefinition assemblyDefinition = null;
 
        /// <summary>
        /// Disables every downstream group before trying the defaults, so a missing default leaves
        /// the chain stopped at its first step.
        /// </summary>
        private void FormResourceStringUsageFinder_Load(object sender, EventArgs e)
        {
            gb_MainAssembly.Enabled = false;
            gb_ResourceAssembly.Enabled = false;
            gb_Resx.Enabled = false;
            bt_TagResxFile.Enabled = false;
            // The tag button is enabled here, but its group box stays disabled until a resource
            // type has been selected.
            if (File.Exists(ResourceFilePathDefault))
            {
                tb_resxFilePath.Text = ResourceFilePathDefault;
                bt_TagResxFile.Enabled = true;
            }
            if (File.Exists(SlnPathDefault))
            {
                ProcessSlnFile(SlnPathDefault);
            }
        }

        public FormResourceStringUsageFinder()
        {
            InitializeComponent();
            // Registered after InitializeComponent, so the chain of defaults starts only when the
            // form is about to be shown.
            Load += new EventHandler(FormResourceStringUsageFinder_Load);
            // Clears the designer placeholder text until a scan reports a count.
            label_info.Text = string.Empty;
        }

        /// <summary>
        /// If the dialog is cancelled, the path still in the text box is processed again when it
        /// exists, which re-enables the main-assembly group.
        /// </summary>
        private void btn_SelectSlnFile_Click(object sender, EventArgs e)
        {
            gb_MainAssembly.Enabled = false;
            gb_ResourceAssembly.Enabled = false;
            gb_Resx.Enabled = false;
            var initialDirectory = Path.GetDirectoryName(SlnPathDefault);
            // Path.GetDirectoryName returns null for a root path, in which case the dialog opens
            // in its own default folder.
            var openFileDialog = initialDirectory == null ? new System.Windows.Forms.OpenFileDialog() : new System.Windows.Forms.OpenFileDialog() { InitialDirectory = initialDirectory };
            openFileDialog.Filter = "Solution-File |*.sln";
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessSlnFile(openFileDialog.FileName);
            }
            else if (File.Exists(tb_slnPath.Text))
            {
                ProcessSlnFile(tb_slnPath.Text);
            }
        }

        /// <summary>
        /// Replaces any earlier finder with one for this solution, lists its assembly names,
        /// enables the main-assembly group and, if the default executable exists, continues the
        /// chain.
        /// </summary>
        private void ProcessSlnFile(string slnPath)
        {
            tb_slnPath.Text = slnPath;
            tb_projectList.Clear();
            _resourceStringUsageFinder = new ResourceStringUsageFinder(slnPath);
            foreach (var assembly in _resourceStringUsageFinder.SolutionAssembliesNoExtension)
                tb_projectList.Text += assembly + "\r\n";
            gb_MainAssembly.Enabled = true;

            if (File.Exists(AssemblyPathDefault))
            {
                ProcessMainAssemblyFile(AssemblyPathDefault);
            }
        }

        private void bt_selectMainAssembly_Click(object sender, EventArgs e)
        {
            gb_ResourceAssembly.Enabled = false;
            gb_Resx.Enabled = false;
            var initialDirectory = Path.GetDirectoryName(AssemblyPathDefault);
            var openFileDialog = initialDirectory == null ? new System.Windows.Forms.OpenFileDialog() : new System.Windows.Forms.OpenFileDialog() { InitialDirectory = initialDirectory };
            openFileDialog.Filter = "Executable File|*.exe";
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessMainAssemblyFile(openFileDialog.FileName);
            }
            else if (File.Exists(tb_assemblyPath.Text))
            {
                ProcessMainAssemblyFile(tb_assemblyPath.Text);
            }
        }

        private void ProcessMainAssemblyFile(string mainAssemblyPath)
        {
            tb_assemblyPath.Text = mainAssemblyPath;
            // ReadAssembly throws on a file that is not a .NET assembly, and the exception leaves
            // the handler unhandled.
            assemblyDefinition = AssemblyDefinition.ReadAssembly(mainAssemblyPath);
            // Simple names without namespaces, so two types with the same name in different
            // namespaces both appear, and the FirstOrDefault lookups resolve either entry to the
            // first one.
            var declaringTypeNames = assemblyDefinition.MainModule.Types.Select(x => x.Name).ToList();
            declaringTypeNames.Sort();
            cb_mainAssemblyTypes.Items.Clear();
            foreach (var declaringTypeName in declaringTypeNames)
                cb_mainAssemblyTypes.Items.Add(declaringTypeName);
            if (cb_mainAssemblyTypes.Items.Count != 0)
            {
                // Setting SelectedIndex raises cb_mainAssemblyTypes_SelectedIndexChanged, which
                // fills the method list; when the default is absent, the first name in
                // alphabetical order is used.
                cb_mainAssemblyTypes.SelectedIndex = cb_mainAssemblyTypes.Items.Contains(DeclaringTypeDefault) ? cb_mainAssemblyTypes.Items.IndexOf(DeclaringTypeDefault) : 0;
            }
        }

        private void cb_mainAssemblyTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            gb_ResourceAssembly.Enabled = false;
            gb_Resx.Enabled = false;
            if (cb_mainAssemblyTypes.SelectedIndex != -1)
            {
                var declaringTypeName = (string)cb_mainAssemblyTypes.SelectedItem;
                var declaringType = assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == declaringTypeName);
                if (declaringType == null)
                {
                    throw new Exception("Declaring type (" + declaringTypeName + ") not found");
                }
                // A Cecil full name looks like "System.Void A.B::Run(System.Int32)"; IndexOf finds
                // "::", the +2 skips it, and Remove leaves "Run(System.Int32)".
                var methodReferences = declaringType.Methods.ToList().ConvertAll(x => x.FullName.Remove(0, x.FullName.IndexOf("::") + 2));
                methodReferences.Sort();
                cb_mainAssemblyMethods.Items.Clear();
                foreach (var methodName in methodReferences)
                    cb_mainAssemblyMethods.Items.Add(methodName);
                if (cb_mainAssemblyMethods.Items.Count != 0)
                {
                    // As with the type list, this selection raises the method handler, which may
                    // load the default resource assembly.
                    cb_mainAssemblyMethods.SelectedIndex = cb_mainAssemblyMethods.Items.Contains(MethodNameDefault) ? cb_mainAssemblyMethods.Items.IndexOf(MethodNameDefault) : 0;
                }
            }
        }

        private void cb_mainAssemblyMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            gb_ResourceAssembly.Enabled = false;
            gb_Resx.Enabled = false;
            if (cb_mainAssemblyMethods.SelectedIndex != -1)
            {
                var declaringTypeName = (string)cb_mainAssemblyTypes.SelectedItem;
                var methodName = (string)cb_mainAssemblyMethods.SelectedItem;
                var declaringType = assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == declaringTypeName);
                if (declaringType == null)
                {
                    throw new Exception("Declaring type (" + declaringTypeName + ") not found");
                }
                // Accepts the first method whose full name contains the selected text; the
                // resource-assembly group is enabled only after this lookup succeeds.
                var foundMethod = declaringType.Methods.FirstOrDefault(x => x.FullName.Contains(methodName));
                if (foundMethod == null)
                {
                    throw new Exception("MethodName (" + methodName + ") not found in type (" + declaringTypeName + ")");
                }
                gb_ResourceAssembly.Enabled = true;

                if (File.Exists(ResourceAssemblyPathDefault))
                {
                    ProcessResourceAssembly(ResourceAssemblyPathDefault);
                }
            }
        }

        /// <summary>
        /// Unlike the other select buttons, a cancelled dialog does nothing more, so the resx group
        /// stays disabled until a resource assembly is processed again.
        /// </summary>
        private void bt_selectResourceAssembly_Click(object sender, EventArgs e)
        {
            gb_Resx.Enabled = false;
            var initialDirectory = Path.GetDirectoryName(ResourceAssemblyPathDefault);
            var openFileDialog = initialDirectory == null ? new System.Windows.Forms.OpenFileDialog() : new System.Windows.Forms.OpenFileDialog() { InitialDirectory = initialDirectory };
            openFileDialog.Filter = "Resource Asseblies|*.exe;*.dll";
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessResourceAssembly(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Throws before touching the text box when the module embeds no resources. Otherwise it
        /// fills the combo with sorted resource names, and the selection made below fires
        /// cb_resourceTypes_SelectedIndexChanged.
        /// </summary>
        private void ProcessResourceAssembly(string resourceAssemblyPath)
        {
            var resourceAssemblyDefinition = AssemblyDefinition.ReadAssembly(resourceAssemblyPath);
            if (!resourceAssemblyDefinition.MainModule.HasResources)
            {
                throw new System.Exception("Resource-assembly has no resources");
            }
            tb_ResourceAssembly.Text = resourceAssemblyPath;
            var resourceNames = resourceAssemblyDefinition.MainModule.Resources.Select(x => x.Name).ToList();
            resourceNames.Sort();
            cb_resourceTypes.Items.Clear();
            foreach (var resourceName in resourceNames)
            {
                cb_resourceTypes.Items.Add(resourceName);
            }
            if (cb_resourceTypes.Items.Count != 0)
            {
                // The names are sorted, so the alphabetically first name containing
                // "Properties.Resources" is selected.
                foreach (string resourceName in cb_resourceTypes.Items)
                {
                    if (resourceName.Contains(@"Properties.Resources"))
                    {
                        cb_resourceTypes.SelectedItem = resourceName;
                        break;
                    }
                }
                // Items.Clear above reset the selection, so -1 here means no name matched and the
                // first item is used.
                if (cb_resourceTypes.SelectedIndex == -1)
                {
                    cb_resourceTypes.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Enables the resx group, but the tag button only when the text box holds a path to an
        /// existing file.
        /// </summary>
        private void cb_resourceTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            gb_Resx.Enabled = true;
            if (File.Exists(tb_resxFilePath.Text))
            {
                bt_TagResxFile.Enabled = true;
            }
        }

        private void bt_SelectResource_Click(object sender, EventArgs e)
        {
            // Opens the dialog in the folder of the current resx file when that file exists.
            var initialDirectory = File.Exists(tb_resxFilePath.Text) ? Path.GetDirectoryName(tb_resxFilePath.Text) : null;
            var openFileDialog = initialDirectory == null ? new System.Windows.Forms.OpenFileDialog() : new System.Windows.Forms.OpenFileDialog() { InitialDirectory = initialDirectory };
            openFileDialog.Filter = "Resource File|*.resx";
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessResxFile(openFileDialog.FileName);
            }
        }

        private void ProcessResxFile(string resxFilePath)
        {
            tb_resxFilePath.Text = resxFilePath;
            bt_TagResxFile.Enabled = true;
        }

        /// <summary>
        /// Validates the resx path and the tag text, then resolves the method by exact equality
        /// with the stripped name built as at 460. It runs the scan from that method and rewrites
        /// the resx file with the tag. Any failed check throws instead of showing a message.
        /// </summary>
        private void bt_tag_Click(object sender, System.EventArgs e)
        {
            label_info.Text = string.Empty;
            if (!File.Exists(tb_resxFilePath.Text))
            {
                throw new Exception("Select valid resx-file!");
            }
            if (string.IsNullOrEmpty(tb_tag.Text))
            {
                throw new Exception("Enter a valid marker-text!");
            }
            var mainAssemblyPath = tb_assemblyPath.Text;
            var declaringTypeName = (string)cb_mainAssemblyTypes.SelectedItem;
            var methodName = (string)cb_mainAssemblyMethods.SelectedItem;
            var declaringType = assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == declaringTypeName);
            if (declaringType == null)
            {
                throw new Exception("Declaring type (" + declaringTypeName + ") not found");
            }
            var foundMethod = declaringType.Methods.FirstOrDefault(x => x.FullName.Remove(0, x.FullName.IndexOf("::") + 2) == methodName);
            if (foundMethod == null)
            {
                throw new Exception("MethodName (" + methodName + ") not found in type (" + declaringTypeName + ")");
            }
            var sw = new Stopwatch();
            sw.Start();
            // The scan gets the main assembly path, the declaring type's simple name, the full
            // Cecil name of the method and the compiled Resources type.
            _resourceStringUsageFinder.EnumerateUsedResourceStrings(mainAssemblyPath, declaringTypeName, foundMethod.FullName, typeof(Resources));
            label_info.Text = string.Format("Found {0} used resource-strings", _resourceStringUsageFinder.UsedResourceIDs.Count);
            // DoEvents lets the label repaint with the found count before the tagging step blocks
            // the UI thread.
            System.Windows.Forms.Application.DoEvents();
            sw.Stop();
            var elapsedMilliseconds = sw.ElapsedMilliseconds;
            // Tags the file at the path in the text box with the text from tb_tag, and the label
            // then reports the same count as the scan.
            _resourceStringUsageFinder.TagUsedResourceStringInResxFile(tb_resxFilePath.Text, tb_tag.Text, ResourceStringUsageFinder.TagBehaviour.OverwriteClearOther);
            label_info.Text = string.Format("Tagged {0} used resource-strings", _resourceStringUsageFinder.UsedResourceIDs.Count);
        }
    }
}
