/*
 * Finds which string resources an entry method can reach by walking its IL with Mono.Cecil, then
 * writes a copy of a .resx file whose used entries carry a tag in their comment. The constructor
 * reads a .sln file and collects the assembly names of its C# projects, and these names limit the
 * assemblies the scan will follow. The public EnumerateUsedResourceStrings resets the shared state
 * (reference map, visited methods, resource type, found IDs) and then recurses through calls in
 * the same module and into referenced solution assemblies. TagUsedResourceStringInResxFile only
 * reads UsedResourceIDs, so it gives useful tags only after an enumeration has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace QuareTix.GlobalResources
{
    public class ResourceStringUsageFinder
    {
        /// <summary>
        /// Assembly names without extension, one per project line of the solution; the scan uses
        /// them to decide which assemblies it may enter.
        /// </summary>
        public List<string> SolutionAssembliesNoExtension { get; } = new List<string>();

        /// <summary>
        /// Resource keys found so far, without duplicates, in the order they were first met;
        /// cleared at the start of each public enumeration.
        /// </summary>
        public List<string> UsedResourceIDs { get; } = new List<string>();

        #region Constructor

        public ResourceStringUsageFinder(string slnFilePath)
        {
            string slnDirectoryPath = Path.GetDirectoryName(slnFilePath);
            if (slnDirectoryPath == null) throw new InvalidOperationException();

            if (!File.Exists(slnFilePath) || slnDirectoryPath == null)
            {
                throw new FileNotFoundException();
            }

            // Keeps solution lines that mention both "Project" and ".csproj", i.e. the project
            // entries whose comma-separated parts are the display name, the relative project path
            // and the project GUID.
            List<string> slnContent = File.ReadAllLines(slnFilePath).Where(l => l.Contains("Project") && l.Contains(".csproj")).Select(l => l).ToList();
            foreach (string[] projectReferenceParts in slnContent.Select(projectRef => projectRef.Split(',')))
            {
                // The second comma part is the quoted relative path, for example `
                // "Lib\Lib.csproj"`, which becomes `Lib\Lib.csproj` once quotes and spaces are
                // removed.
                string projectPath = projectReferenceParts[1];
                projectPath = projectPath.Replace("\"", "");
                projectPath = projectPath.Replace(" ", "");
                string fullProjectPath = Path.Combine(slnDirectoryPath, projectPath);

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(fullProjectPath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
                // Project files with an XML namespace on the root need that namespace bound to a
                // prefix, or the "//x:..." XPath queries below would not match their elements.
                string defaultNamespace = xmlDocument.DocumentElement.NamespaceURI;
                nsmgr.AddNamespace("x", defaultNamespace);

                XmlNode projectGuidNode = xmlDocument.SelectSingleNode("//x:ProjectGuid", nsmgr);
                if (projectGuidNode == null)
                    throw new Exception("ProjectGuid-Node not found!");

                // Pulls the 8-4-4-4-12 GUID out of the third comma part, so the solution entry can
                // be checked against the ProjectGuid element of the loaded project file.
                Match projectGuidRegEx = Regex.Match(projectReferenceParts[2], "([a-z0-9]{8}[-][a-z0-9]{4}[-][a-z0-9]{4}[-][a-z0-9]{4}[-][a-z0-9]{12})", RegexOptions.IgnoreCase);
                if (!projectGuidNode.InnerText.Contains(projectGuidRegEx.ToString()))
                {
                    throw new Exception("Project-Guid does not match!");
                }

                XmlNode assemblyNameNode = xmlDocument.SelectSingleNode("//x:AssemblyName", nsmgr);
                if (assemblyNameNode == null)
                    throw new Exception("AssemblyName-Node not found!");

                // Only the AssemblyName element is kept, so the project file name itself does not
                // have to match the built assembly name.
                this.SolutionAssembliesNoExtension.Add(assemblyNameNode.InnerText);
            }
        }

        #endregion

        #region Class ListOfAssemblyReferences

        /// <summary>
        /// Maps a module name, such as "Lib.dll", to those of its assembly references that are
        /// solution assemblies, filled recursively from the entry assembly at construction.
        /// </summary>
        private class ListOfAssemblyReferences : Dictionary<string, List<AssemblyNameReference>>
        {
            public ListOfAssemblyReferences(string assemblyPath, List<string> filterAssebmliesNoExt)
            {
                this.EnumerateReferences(assemblyPath, filterAssebmliesNoExt);
            }

            #region Methods

            private void EnumerateReferences(string assemblyPath, List<string> filterAssebmliesNoExt)
            {
                AssemblyDefinition assemblyDefinition = AssemblyDefinition.ReadAssembly(assemblyPath);

                // Assemblies outside the solution list are not recorded, and their references are
                // not followed.
                if (!filterAssebmliesNoExt.Contains(assemblyDefinition.Name.Name))
                {
                    return;
                }

                // Skipping modules already present keeps shared references from being read twice
                // and stops reference cycles from recursing forever.
                if (!ContainsKey(assemblyDefinition.MainModule.Name))
                {
                    List<AssemblyNameReference> refsOfAssembly = assemblyDefinition.MainModule.AssemblyReferences.Where(ar => filterAssebmliesNoExt.Contains(ar.Name)).Select(ar => ar).ToList();
                    this.Add(assemblyDefinition.MainModule.Name, refsOfAssembly);

                    // iterate refs of assembly itself
                    foreach (AssemblyNameReference assemblyRefOfAssembly in refsOfAssembly)
                    {
                        // The reference holds only an assembly name, so the runtime's
                        // reflection-only load resolves it to a file path that Cecil can read.
                        string assemblyLocationOfAssemblyRef = Assembly.ReflectionOnlyLoad(assemblyRefOfAssembly.FullName).Location;
                        this.EnumerateReferences(assemblyLocationOfAssemblyRef, filterAssebmliesNoExt);
                    }
                }
            }

            #endregion
        }

        #endregion

        #region Class ListOfCheckedMethods

        /// <summary>
        /// Records, per module name, the full names of methods already scanned, so the recursive IL
        /// walk visits each method once.
        /// </summary>
        private class ListOfCheckedMethods
        {
            private readonly Dictionary<string, List<string>> listOfMethodsPerModule = new Dictionary<string, List<string>>();

            #region Properties

            /// <summary>
            /// Returns false for a module that has no entries yet, rather than failing on the
            /// dictionary lookup.
            /// </summary>
            public bool Contains(string moduleName, string methodDefinitionName)
            {
                List<string> methodsOfModule;
                if (this.listOfMethodsPerModule.ContainsKey(moduleName))
                {
                    methodsOfModule = this.listOfMethodsPerModule[moduleName];
                }
                else
                {
                    return false;
                }

                return methodsOfModule.Contains(methodDefinitionName);
            }

            #endregion

            #region Methods

            /// <summary>
            /// Creates the per-module list on first use and ignores a name that is already present.
            /// </summary>
            public void Add(string module, string instruction)
            {
                List<string> methodsOfModule;
                if (this.listOfMethodsPerModule.ContainsKey(module))
                {
                    methodsOfModule = this.listOfMethodsPerModule[module];
                }
                else
                {
                    methodsOfModule = new List<string>();
                    this.listOfMethodsPerModule.Add(module, methodsOfModule);
                }

                if (!methodsOfModule.Contains(instruction))
                {
                    methodsOfModule.Add(instruction);
                }
            }

            public void Clear()
            {
                this.listOfMethodsPerModule.Clear();
            }

            #endregion
        }

        #endregion

        #region Fields

        /// <summary>
        /// These fields are replaced or cleared on every public enumeration call and read by the
        /// private recursive methods.
        /// </summary>
        private ListOfAssemblyReferences assemblyReferences;
        private readonly ListOfCheckedMethods checkedMethods = new ListOfCheckedMethods();
        private Dictionary<string, Type> listOfTypesWithDisplayAttributes;
        private Type resourcesTypeToCheck;

        #endregion

        #region Enumerations

        /// <summary>
        /// Overwrite sets the tag as the comment of used entries; OverwriteClearOther also blanks
        /// the comment of every other entry; Append adds a space and the tag to the existing
        /// comment.
        /// </summary>
        public enum TagBehaviour
        {
            Overwrite,

            OverwriteClearOther,

            Append
        }

        #endregion

        #region Methods

        /// <summary>
        /// The caller must give the short type name of a top-level type and the Cecil full method
        /// name, for example "System.Void Ns.Page::Load()", because that is what the lookups below
        /// compare against.
        /// </summary>
        public void EnumerateUsedResourceStrings(string assemblyPath, string declaringTypeName, string methodName, Type resourcesType)
        {
            AssemblyDefinition assemblyDefinition = AssemblyDefinition.ReadAssembly(assemblyPath);

            // The main module name includes the extension, so "Lib.dll" is reduced to "Lib" before
            // it is compared with the solution list.
            if (!this.SolutionAssembliesNoExtension.Contains(Path.GetFileNameWithoutExtension(assemblyDefinition.MainModule.Name)))
            {
                throw new Exception("Assembly (" + assemblyPath + ") is not part of the solution assemblies");
            }

            TypeDefinition declaringTypeDefinition = assemblyDefinition.MainModule.Types.FirstOrDefault(x => x.Name == declaringTypeName);
            if (declaringTypeDefinition == null)
            {
                throw new Exception("Declaring type (" + declaringTypeName + ") not found in assembly (" + assemblyPath + ")");
            }

            MethodDefinition definition = declaringTypeDefinition.Methods.FirstOrDefault(x => x.FullName == methodName);
            if (definition == null)
            {
                throw new Exception("MethodName (" + methodName + ") not found in type (" + declaringTypeName + ") of assembly (" + assemblyPath + ")");
            }

            // The reference map has to exist before the recursion, which looks up references by
            // module name in it.
            this.assemblyReferences = new ListOfAssemblyReferences(assemblyPath, this.SolutionAssembliesNoExtension);
            this.UsedResourceIDs.Clear();
            this.checkedMethods.Clear();
            // IsResourceGetter reads this field, so it has to be set before the recursive walk
            // starts.
            this.resourcesTypeToCheck = resourcesType;
            this.listOfTypesWithDisplayAttributes = this.GetTypesWithDisplayAttributes(assemblyPath, this.assemblyReferences);

            this.EnumerateUsedResourceStrings(definition, assemblyDefinition.MainModule.Name);
        }

        /// <summary>
        /// Loads each recorded module from the entry assembly's folder and returns, keyed by full
        /// name, the types having at least one enum member or public property with a
        /// DisplayAttribute.
        /// </summary>
        private Dictionary<string, Type> GetTypesWithDisplayAttributes(string assemblyPath, ListOfAssemblyReferences assemblyRefs)
        {
            Dictionary<string, Type> result = new Dictionary<string, Type>();
            foreach (KeyValuePair<string, List<AssemblyNameReference>> referenceList in assemblyRefs)
            {
                Module assemblyRefModule = Assembly.LoadFile(Path.Combine(Path.GetDirectoryName(assemblyPath), referenceList.Key)).Modules.FirstOrDefault();
                if (assemblyRefModule != null)
                {
                    foreach (Type type in assemblyRefModule.GetTypes())
                    {
                        if (type.IsEnum)
                        {
                            Array enumValues = Enum.GetValues(type);
                            foreach (object enumValue in enumValues)
                            {
                                MemberInfo memberInfo = type.GetMember(enumValue.ToString()).FirstOrDefault();
                                if (memberInfo != null)
                                {
                                    if (memberInfo.GetCustomAttribute<DisplayAttribute>(false) != null)
                                    {
                                        // A type is added once; the break ends the member loop as
                                        // soon as one attributed member has been seen.
                                        if (result.ContainsValue(type))
                                            break;

                                        result.Add(type.FullName, type);
                                        break;
                                    }
                                }
                            }
                        }

                        PropertyInfo[] properties = type.GetProperties();
                        foreach (PropertyInfo propertyInfo in properties)
                        {
                            if (propertyInfo.GetCustomAttribute<DisplayAttribute>(false) != null)
                            {
                                if (result.ContainsValue(type) || result.ContainsValue(type))
                                    break;

                                result.Add(type.FullName, type);
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        public void TagUsedResourceStringInResxFile(string resourceFilePath, string tag, TagBehaviour tagBehaviour)
        {
            if (!File.Exists(resourceFilePath))
            {
                throw new Exception("Invalid path (" + resourceFilePath + ")");
            }

            if (string.IsNullOrEmpty(tag))
            {
                throw new Exception("Invalid marker=" + tag);
            }

            string folder = Path.GetDirectoryName(resourceFilePath);
            string extension = Path.GetExtension(resourceFilePath);
            // The result goes next to the source file under a tagged name, for example
            // "Strings.resx" with tag "Used" gives "Strings_Used.resx", and the source file is
            // left as it is.
            string filename = Path.GetFileNameWithoutExtension(resourceFilePath) + "_" + tag;

            ResXResourceWriter resourceWriter = new ResXResourceWriter(Path.Combine(folder, filename + extension));

            ResXResourceReader reader = new ResXResourceReader(resourceFilePath);
            // Reading entries as data nodes keeps their comments, which can then be changed and
            // written back along with the values.
            reader.UseResXDataNodes = true;

            IDictionaryEnumerator en = reader.GetEnumerator();

            while (en.MoveNext())
            {
                object key = en.Key;
                ResXDataNode node = (ResXDataNode)en.Value;

                // Under OverwriteClearOther every comment is blanked first, so the switch below
                // leaves only used entries with a comment.
                if (tagBehaviour == TagBehaviour.OverwriteClearOther)
                {
                    node.Comment = string.Empty;
                }

                // Keys are compared by name with the IDs from the enumeration, which are getter
                // names with the "get_" prefix removed.
                if (this.UsedResourceIDs.Contains<object>(key))
                {
                    switch (tagBehaviour)
                    {
                        case TagBehaviour.Overwrite:
                        case TagBehaviour.OverwriteClearOther:
                            node.Comment = tag;
                            break;
                        case TagBehaviour.Append:
                            // With an empty comment this yields a leading space, for example "
                            // Used".
                            node.Comment += " " + tag;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(tagBehaviour), tagBehaviour, null);
                    }
                }

                // Every entry is written, tagged or not, so the output holds the same keys as the
                // input.
                resourceWriter.AddResource(node);
            }

            // Generate writes the collected nodes to the output file; the writer and reader are
            // closed afterwards.
            resourceWriter.Generate();
            resourceWriter.Close();
            reader.Close();
        }

        /// <summary>
        /// Scans one method body in three passes: resource getter calls found directly, calls into
        /// other solution assemblies, and calls to methods of the same module, recursing into the
        /// last two.
        /// </summary>
        private void EnumerateUsedResourceStrings(MethodDefinition methodDefinition, string moduleName)
        {
            // Abstract, extern or missing methods have no body, so there is nothing to scan.
            var instructions = methodDefinition?.Body?.Instructions;
            if (instructions == null)
            {
                return;
            }

            // Collects the method operands of call-like instructions whose module name contains
            // the current module name; these drive all three passes.
            List<MethodReference> referenceTypes = instructions.Where(x => x.Operand is MethodReference mr && mr.Module.Name.Contains(moduleName)).Select(x => (MethodReference)x.Operand).ToList();
            if (referenceTypes.Count == 0)
            {
                return;
            }

            // Search for resourcestring constant access:
            foreach (MethodReference mr in referenceTypes.Where(IsResourceGetter).Select(x => x).ToList())
            {
                // A property getter such as "get_Welcome" gives the resource key "Welcome".
                string cleanMRName = mr.Name.Replace("get_", "");
                if (!this.UsedResourceIDs.Contains(cleanMRName))
                {
                    this.UsedResourceIDs.Add(cleanMRName);
                }
            }

            // Search for other method (of other customassemblies/libraries)
            // Iterate through the methods of every method of the calling method to perform the same searches as above.
            foreach (MethodReference methodReferenceToOtherAssembly in referenceTypes.Where(mr => !(mr is MethodDefinition) && !this.IsResourceGetter(mr) && this.IsCallToAssemblyReference(mr)).Select(mr => mr).ToList())
            {
                // Throws if the current module was never added to the reference map; otherwise it
                // finds the solution reference whose name matches the scope of the called method's
                // declaring type.
                AssemblyNameReference foundAssemblyReference = this.assemblyReferences[moduleName].FirstOrDefault(ar => methodReferenceToOtherAssembly.DeclaringType.Scope.Name.Equals(ar.Name));
                if (foundAssemblyReference != null)
                {
                    Assembly assembly = Assembly.ReflectionOnlyLoad(foundAssemblyReference.FullName);
                    AssemblyDefinition assemblyDefinition = AssemblyDefinition.ReadAssembly(assembly.Location);
                    TypeDefinition typeDefinition = assemblyDefinition.MainModule.Types.FirstOrDefault(t => t.FullName == methodReferenceToOtherAssembly.DeclaringType.FullName);
                    // Matches only by method name, so with overloads the first method of that name
                    // is the one scanned.
                    MethodDefinition definition = typeDefinition?.Methods.First(x => x.Name == methodReferenceToOtherAssembly.Name);
                    if (definition != null)
                    {
                        // Visited methods are keyed by the target assembly's module, so names that
                        // repeat across assemblies are still scanned once each.
                        if (!this.checkedMethods.Contains(assemblyDefinition.MainModule.Name, definition.FullName))
                        {
                            this.checkedMethods.Add(assemblyDefinition.MainModule.Name, definition.FullName);
                            this.EnumerateUsedResourceStrings(definition, assemblyDefinition.MainModule.Name);
                        }
                    }
                }
            }

            // Search for other methods within the same assembly
            // Iterate through the methods of every method of the calling method to perform the same searches as above.
            foreach (MethodDefinition md in referenceTypes.OfType<MethodDefinition>().ToList())
            {
                if (md.DeclaringType != null)
                {
                    // Types with an attribute of this name, in any namespace, are skipped together
                    // with all their methods.
                    if (md.DeclaringType.CustomAttributes.Any(x => x.AttributeType.Name == "ResourceStringUsageFinderIgnoreScanAttribute"))
                    {
                        continue;
                    }
                }

                if (!this.checkedMethods.Contains(moduleName, md.FullName))
                {
                    this.checkedMethods.Add(moduleName, md.FullName);
                    this.EnumerateUsedResourceStrings(md, moduleName);
                }
            }
        }

        /// <summary>
        /// For getters whose return type is in the display attribute map, adds each attributed
        /// member's DisplayAttribute.Name as a used key, then drops the type from the map so it is
        /// handled once.
        /// </summary>
        private void GetResourceStringFromDisplayAttribute(IEnumerable<MethodReference> typeGetters)
        {
            foreach (MethodReference mr in typeGetters)
            {
                string typeFullName = mr.ReturnType.FullName;
                if (this.listOfTypesWithDisplayAttributes.ContainsKey(typeFullName))
                {
                    Type typeToCheck = this.listOfTypesWithDisplayAttributes[typeFullName];
                    if (typeToCheck.IsEnum)
                    {
                        Array enumValues = Enum.GetValues(typeToCheck);
                        foreach (object enumValue in enumValues)
                        {
                            MemberInfo memberInfo = typeToCheck.GetMember(enumValue.ToString()).FirstOrDefault();
                            if (memberInfo != null)
                            {
                                DisplayAttribute dispAttrib = memberInfo.GetCustomAttribute<DisplayAttribute>(false);
                                if (dispAttrib != null)
                                {
                                    string getResourceStringName = dispAttrib.Name;
                                    if (!this.UsedResourceIDs.Contains(getResourceStringName))
                                    {
                                        this.UsedResourceIDs.Add(getResourceStringName);
                                    }
                                }
                            }
                        }
                    }

                    PropertyInfo[] properties = typeToCheck.GetProperties();
                    foreach (PropertyInfo propertyInfo in properties)
                    {
                        DisplayAttribute dispAttrib = propertyInfo.GetCustomAttribute<DisplayAttribute>(false);
                        if (dispAttrib != null)
                        {
                            string getResourceStringName = dispAttrib.Name;
                            if (!this.UsedResourceIDs.Contains(getResourceStringName))
                            {
                                this.UsedResourceIDs.Add(getResourceStringName);
                            }
                        }
                    }

                    // Removing the type stops later getters returning the same type from adding
                    // its names again.
                    this.listOfTypesWithDisplayAttributes.Remove(typeFullName);
                }
            }
        }

        private bool IsResourceGetter(MethodReference methodReference)
        {
            // With resources type "Ns.Strings", the reference "System.String
            // Ns.Strings::get_Welcome()" passes: it has "Ns.Strings::get_" in its full name and
            // returns String.
            return methodReference.FullName.Contains(this.resourcesTypeToCheck.FullName + "::get_") && methodReference.ReturnType.Name.Equals("String", StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsCallToAssemblyReference(MethodReference methodReference)
        {
            // True when the declaring type's scope is an assembly reference, meaning the called
            // method is defined in another assembly.
            return methodReference.DeclaringType.Scope.MetadataScopeType == MetadataScopeType.AssemblyNameReference;
        }

        #endregion
    }
}
