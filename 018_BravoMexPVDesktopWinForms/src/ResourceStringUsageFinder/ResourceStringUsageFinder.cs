/*
 * Collects the resource string IDs that a solution's code uses and marks them in a .resx file. The
 * constructor reads the solution file and each listed project file to build the list of solution
 * assembly names. EnumerateUsedResourceStrings then starts from one method and uses Mono.Cecil to
 * walk the IL of the methods it calls. It follows calls across solution assemblies through
 * ReferencedAssembliesCache, skips methods already visited via MethodFullNameAlreadySearched, and
 * records resource IDs found in constructor calls. It also gathers DisplayAttribute names from a
 * fixed set of view-model types, and TagUsedResourceStringInResxFile must run after that, since it
 * writes a tagged copy of a .resx file from the collected IDs.
 */
using System;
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
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.Models.ViewModels;


namespace BravoMex.PV.Desktop.WinForms.ResourceStringUsageFinder
{
    /// <summary>
    ///     Using Cecil to support MSIL analysis
    ///     https://stackoverflow.com/questions/23478576/get-methods-used-by-method?noredirect=1&lq=1
    /// </summary>
    public class ResourceStringUsageFinder
    {
        /// <summary>
        /// Only assembly names are gathered here and no assembly is loaded. Project lines are
        /// picked from the solution by plain text match, so any line containing both 'csproj' and
        /// 'Proj' is treated as a project entry.
        /// </summary>
        public ResourceStringUsageFinder(string slnFilePath)
        {
            // The list collections are created up front so their public properties are never null,
            // even before any analysis has run.
            _methodFullNameAlreadySearched = new MethodFullNameAlreadySearched();
            _solutionAssembliesNoExtension = new List<string>();
            _usedResourceIDsInInstructionList = new List<string>();
            _usedResourceIDsInDisplayAttributes = new List<string>();
            _listOfTypesWithDisplayAttribute = new List<Type>();
            _listOfTypesWithDisplayAttribute_alreadySearchedType = new List<Type>();

            // The solution directory is the base for each project's relative path; a bare file
            // name with no directory part gives an empty string, not null, and passes this check.
            var slnDir = Path.GetDirectoryName(slnFilePath);
            if (slnDir == null)
                throw new InvalidOperationException();

            if (!File.Exists(slnFilePath))
            {
                if (slnDir != null)
                    throw new FileNotFoundException();
            }

            // A solution line such as Project("{guid}") = "App", "App\App.csproj", "{guid}" splits
            // on commas into the name, the quoted relative path and the project GUID, so items[1]
            // is the path.
            var projects = File.ReadAllLines(slnFilePath).Where(l => l.Contains("csproj") && l.Contains("Proj")).Select(l => l);
            foreach (var line in projects)
            {
                var items = line.Split(',');
                var nameAndPath = items[1];
                // Quotes and every space are stripped, so the field "App\App.csproj" with its
                // leading space becomes App\App.csproj before it is joined to the solution
                // directory.
                nameAndPath = nameAndPath.Replace("\"", "");
                nameAndPath = nameAndPath.Replace(" ", "");
                var projPath = Path.Combine(slnDir, nameAndPath);
                var document = new XmlDocument();
                // Setting XmlResolver to null stops the loader from resolving external DTDs or
                // entities referenced by the project file.
                document.XmlResolver = null;
                document.Load(projPath);

                var ns = new XmlNamespaceManager(document.NameTable);
                ns.AddNamespace("x", document.DocumentElement.NamespaceURI);

                // An Sdk attribute on the root marks an SDK-style project; other projects must
                // have a Prefer32Bit element, and a file with neither is rejected.
                var oldsdkNode = document.SelectSingleNode("/Project[@Sdk]", ns);
                var oldsdk = document.SelectSingleNode("/Project/PropertyGroup/Prefer32Bit", ns);
                if ((oldsdk == null) && (oldsdkNode == null))
                    throw new Exception("Prefer32Bit node not found. Malformed old csProj?");

                // For projects with a Prefer32Bit element, the text matched by the
                // case-insensitive pattern in the third solution field must appear in that
                // element's text, otherwise the project is rejected.
                if (oldsdk != null)
                {
                    var reg = new Regex("Proj", RegexOptions.IgnoreCase);
                    var mc = reg.Match(items[2]);
                    var tag = oldsdk;
                    if (!tag.InnerText.Contains(mc.ToString()))
                        throw new Exception("It seem this old csProj is wrong");
                }

                var tagAssemblyName = document.SelectSingleNode("/Project/PropertyGroup/AssemblyName", ns);

                // AssemblyName may only be absent for SDK-style projects.
                if ((tagAssemblyName == null) && (oldsdkNode == null))
                    throw new Exception("AssemblyName node not found. Malformed old csProj?");

                var assemblyName = "";
                if (tagAssemblyName != null)
                    assemblyName = tagAssemblyName.InnerText;

                // An SDK project using Microsoft.NET.Sdk with no AssemblyName takes its name from
                // the project file, for example .../App/App.Core.csproj gives App.Core; any other
                // Sdk value without AssemblyName leaves the name empty, and that empty entry is
                // still added.
                if ((oldsdkNode != null) && (oldsdkNode.Attributes?["Sdk"]?.Value == "Microsoft.NET.Sdk") &&
                    (document.SelectSingleNode("/Project/PropertyGroup/AssemblyName", ns) == null))
                {
                    assemblyName = Path.ChangeExtension(document.BaseURI.Split('/').Last(), null);
                }

                // These extension-less names are later compared with assembly and module names to
                // decide what belongs to the solution.
                SolutionAssembliesNoExtension.Add(assemblyName);

            }
        }

        /// <summary>
        /// List of assenby names not extension to cache for optimized answer
        /// </summary>
        public List<string> SolutionAssembliesNoExtension => _solutionAssembliesNoExtension;

        /// <summary>
        /// A new list is built on each read, holding the IDs from both sources with duplicates
        /// removed, so callers that change it do not affect the stored lists.
        /// </summary>
        public List<string> UsedResourceIDs => _usedResourceIDsInInstructionList.Union(_usedResourceIDsInDisplayAttributes).ToList();
        
        public List<string> UsedResourceIDsInDisplayAttributes => _usedResourceIDsInDisplayAttributes;
        
        public List<string> UsedResourceIDsInInstructionList => _usedResourceIDsInInstructionList;


        /// <summary>
        /// declaringTypeName is matched against the simple Name of top-level types only, while
        /// methodName must equal the Cecil full name including return type and parameters, for
        /// example System.Void App.MainForm::Init(). Each call resets the collected IDs and visited
        /// methods, so results reflect only the latest root method.
        /// </summary>
        public void EnumerateUsedResourceStrings(string assemblyPath, string declaringTypeName, string methodName, Type resourcesType)
        {
            var asm = AssemblyDefinition.ReadAssembly(assemblyPath);
            if (!SolutionAssembliesNoExtension.Contains(Path.GetFileNameWithoutExtension(asm.MainModule.Name)))
            {
                throw new Exception("Error the asm " + assemblyPath + " dont belong to this sln");
            }

            var declaringType = asm.MainModule.Types.FirstOrDefault(x => x.Name == declaringTypeName);
            if (declaringType == null)
                throw new Exception($"The type of the method: {declaringTypeName} not found in assemblyPath: {assemblyPath}");

            var method = declaringType.Methods.FirstOrDefault(x => x.FullName == methodName);
            if (method == null)
                throw new Exception($"The method: {methodName}, of type: {declaringTypeName} not found in assemblyPath: {assemblyPath}");

            // The cache is rebuilt on every call from the root assembly; the recursion below looks
            // modules up in it by main module name.
            _referencedAssembliesCache = new ReferencedAssembliesCache(assemblyPath, SolutionAssembliesNoExtension);

            UsedResourceIDsInInstructionList.Clear();
            UsedResourceIDsInDisplayAttributes.Clear();
            _methodFullNameAlreadySearched.Clear();

            _resourcesType = resourcesType;
            // Display attribute IDs are collected independently of which root method was given.
            LookForTypesWithDisplayAttribute();

            RecursiveMethodCalls(method, asm.MainModule.Name);
        }

        public List<Type> ListOfTypesWithDisplayAttribute => _listOfTypesWithDisplayAttribute;
        private List<Type> ListOfTypesWithDisplayAttribute_alreadySearchedType => _listOfTypesWithDisplayAttribute_alreadySearchedType;

        /// <summary>
        /// Seeds the attribute search with one view-model type per DbEntryType value. Adding a
        /// value to that enum without a case here makes every analysis throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void LookForTypesWithDisplayAttribute()
        {
            ListOfTypesWithDisplayAttribute.Clear();
            ListOfTypesWithDisplayAttribute_alreadySearchedType.Clear();

            var allViewModelClasses = new List<Type>();

            var allDbEntryType = Enum.GetValues(typeof(DbEntryType));
            foreach (DbEntryType dbValue in allDbEntryType)
            {
                switch (dbValue)
                {
                    case DbEntryType.Battery:
                        allViewModelClasses.Add(typeof(ProductBatteryViewModel<ProductsBattery>));
                        break;
                    case DbEntryType.BatterySystemGridConnected:
                        allViewModelClasses.Add(typeof(ProductBatterySystemViewModel<ProductsBatterySystemOngrid>));
                        break;
                    case DbEntryType.BatteryInverterStandAlone:
                        allViewModelClasses.Add(typeof(ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>));
                        break;
                    case DbEntryType.ElectricVehicle:
                        allViewModelClasses.Add(typeof(ProductCarAndStationViewModel<ProductsCarAndStation>));
                        break;
                    case DbEntryType.Generator:
                        allViewModelClasses.Add(typeof(ProductGeneratorViewModel<ProductsGenerator>));
                        break;
                    case DbEntryType.Inverter:
                        allViewModelClasses.Add(typeof(ProductPvInverterViewModel<ProductsPVInverter>));
                        break;
                    case DbEntryType.PowerOptimizer:
                        allViewModelClasses.Add(typeof(ProductPowerOptimizerViewModel<ProductsPowerOptimizer>));
                        break;
                    case DbEntryType.PvModule:
                        allViewModelClasses.Add(typeof(ProductPvModuleViewModel<ProductsPVModule>));
                        break;
                    case DbEntryType.ProductionTariff:
                        allViewModelClasses.Add(typeof(ProductionTariffViewModel));
                        break;
                    // Both tariff kinds share one view-model type; the second entry adds no work
                    // because the recursion skips types already searched.
                    case DbEntryType.DemandTariff:
                    case DbEntryType.NetMeteringTariff:
                        allViewModelClasses.Add(typeof(DbDemandTarifEditViewModel));
                        break;
                    case DbEntryType.Company:
                        allViewModelClasses.Add(typeof(CompanyViewModel<BravoMex.PV.Models.Company>));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            foreach (var type in allViewModelClasses)
            {
                RecursiveFindTypesWithDisplayAttribute(type);
            }
        }

        /// <summary>
        /// Click in class with properties Resoruce 'Display()' for add in '_usedResourceIDsInDisplayAttributes' those Resource properties.
        /// Click on enums with Resoruce 'Display()' is added on '_usedResourceIDsInDisplayAttributes' too.
        /// </summary>
        private void RecursiveFindTypesWithDisplayAttribute(Type type)
        {
            if (ListOfTypesWithDisplayAttribute_alreadySearchedType.Contains(type))
                return;
            ListOfTypesWithDisplayAttribute_alreadySearchedType.Add(type);

            // Value types stop the walk here: each named member of an enum is checked for a
            // DisplayAttribute, and other value types such as int or DateTime are not searched
            // further.
            if (type.IsValueType)
            {
                if (type.BaseType == typeof(System.Enum))
                {
                    var enumValues = Enum.GetNames(type);
                    var enumType = type;
                    foreach (var enumValue in enumValues)
                    {
                        var enumMemb = enumType.GetMember(enumValue).FirstOrDefault();
                        var attr = enumMemb?.GetCustomAttribute<DisplayAttribute>(false);
                        if (attr == null)
                            continue;
                        
                        if (!ListOfTypesWithDisplayAttribute.Contains(enumType))
                            ListOfTypesWithDisplayAttribute.Add(enumType);

                        // Name is recorded as a resource ID exactly as written; empty or missing
                        // names are skipped, and an ID already present is not added twice.
                        var resourceIdName = attr.Name;
                        if (!string.IsNullOrEmpty(resourceIdName) && !UsedResourceIDsInDisplayAttributes.Contains(resourceIdName))
                            UsedResourceIDsInDisplayAttributes.Add(resourceIdName);
                    }
                }
                return;
            }

            // Reference types, including string and collection types, have every public property
            // examined, and each property's type is searched whether or not the property carries
            // the attribute.
            foreach (var prop in type.GetProperties())
            {
                var attr = prop.GetCustomAttribute<DisplayAttribute>();
                if (attr != null)
                {
                        
                    if (!ListOfTypesWithDisplayAttribute.Contains(type))
                        ListOfTypesWithDisplayAttribute.Add(type);

                    var resourceIdName = attr.Name;
                    if (!string.IsNullOrEmpty(resourceIdName) && !UsedResourceIDsInDisplayAttributes.Contains(resourceIdName))
                        UsedResourceIDsInDisplayAttributes.Add(resourceIdName);
                }

                RecursiveFindTypesWithDisplayAttribute(prop.PropertyType);
            }
        }

        /// <summary>
        /// Writes a copy of the .resx next to the original rather than changing it, with the tag
        /// inserted before the extension: Strings.resx with tag Used becomes Strings.Used.resx. It
        /// reads UsedResourceIDs, so EnumerateUsedResourceStrings must have run first or no entry
        /// is tagged.
        /// </summary>
        public void TagUsedResourceStringInResxFile(string resourceFilePath, string tag, TagBehaviour tagBehaviour)
        {
            if (!File.Exists(resourceFilePath))
                throw new Exception("File not found. filePath = " + resourceFilePath);

            if (string.IsNullOrEmpty(tag))
                throw new Exception("Invalid tag: " + tag);

            var fileDir = Path.GetDirectoryName(resourceFilePath);
            var fileExt = Path.GetExtension(resourceFilePath);
            var fileName = Path.GetFileNameWithoutExtension(resourceFilePath) + "." + tag;
            var newFilePath = Path.Combine(fileDir, fileName + fileExt);
            var resWriter = new ResXResourceWriter(newFilePath);
            var resReader = new ResXResourceReader(resourceFilePath);
            // With UseResXDataNodes the reader yields ResXDataNode values, so comments and type
            // information travel to the writer with each entry.
            resReader.UseResXDataNodes = true;

            var enumerator = resReader.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var key = enumerator.Key;
                var resNode = (ResXDataNode)enumerator.Value;
                // OverwriteClearOther clears the comment of every entry, used or not, before the
                // used ones receive the tag; Overwrite leaves the comments of unused entries
                // untouched.
                if (tagBehaviour == TagBehaviour.OverwriteClearOther)
                    resNode.Comment = string.Empty;

                // UsedResourceIDs builds a fresh union list on each access, so this lookup repeats
                // that work for every entry.
                if (UsedResourceIDs.Contains(key))
                {
                    switch (tagBehaviour)
                    {
                        case TagBehaviour.Overwrite:
                        case TagBehaviour.OverwriteClearOther:
                            resNode.Comment = tag;
                            break;
                        case TagBehaviour.Append:
                            // Append joins with a single space, so a comment Old with tag Used
                            // becomes Old Used.
                            resNode.Comment = resNode.Comment + " " + tag;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(tagBehaviour), tagBehaviour, null);
                    }
                }

                // Every entry is written, tagged or not, so the new file holds the same keys as
                // the source.
                resWriter.AddResource(resNode);
            }

            // Generate writes the collected entries to the file and must come before Close.
            resWriter.Generate();
            resWriter.Close();
            resReader.Close();
        }

        #region Private or Internal

        /// <summary>
        ///     To avoid duplicates
        /// </summary>
        private readonly List<string> _solutionAssembliesNoExtension;

        /// <summary>
        /// IDs from IL constructor calls and from DisplayAttribute names are kept apart so each
        /// source can be read alone; UsedResourceIDs merges them.
        /// </summary>
        private readonly List<string> _usedResourceIDsInInstructionList;
        private readonly List<string> _usedResourceIDsInDisplayAttributes;

        /// <summary>
        /// Set per analysis; its full name identifies the resource constructor calls in IL.
        /// </summary>
        private Type _resourcesType;
        private readonly List<Type> _listOfTypesWithDisplayAttribute;
        private readonly List<Type> _listOfTypesWithDisplayAttribute_alreadySearchedType;

        /// <summary>
        /// Null until the first EnumerateUsedResourceStrings call.
        /// </summary>
        private ReferencedAssembliesCache _referencedAssembliesCache;
        private readonly MethodFullNameAlreadySearched _methodFullNameAlreadySearched;

        /// <summary>
        /// Scans one method body for calls, records resource IDs, then recurses into callees.
        /// Methods without a body end the branch. Callees are marked as visited before their own
        /// scan, which keeps recursive or mutually recursive methods from looping.
        /// </summary>
        private void RecursiveMethodCalls(MethodDefinition containerMethod, string containerModuleName)
        {
            if (containerMethod == null)
                return;
            if (containerMethod.Body == null)
                return;
            if (containerMethod.Body.Instructions == null)
                return;

            // Any instruction whose operand is a method reference counts, whether call, callvirt,
            // newobj or ldftn; the module test is a substring match on the name.
            var targetMethodRefs = containerMethod.Body.Instructions
                .Where(x => (x.Operand as MethodReference != null) && ((MethodReference)x.Operand).Module.Name.Contains(containerModuleName))
                .Select(x => (MethodReference)x.Operand).ToList();
            if (targetMethodRefs.Count == 0)
                return;

            // Get resource IDs
            foreach (var mr in targetMethodRefs.Where(IsMethod_ctor_with_resourceId_param).ToList().Select(x => x))
            {
                // The ID is the reference's Name with any ':.ctor' text removed; an ID already
                // present is not added again.
                var id = mr.Name.Replace(":" + ".ctor", "");
                if (!UsedResourceIDsInInstructionList.Contains(id))
                    UsedResourceIDsInInstructionList.Add(id);
            }

            // Get child methods to analize their child methods too
            foreach (var mr in targetMethodRefs.Where(x => (x is MethodDefinition) == false && !IsMethod_ctor_with_resourceId_param(x) && IsMethodInternalToSln(x)).ToList().Select(x => x))
            {
                // containerModuleName must be a key of the cache, which holds the root assembly
                // and the solution assemblies reachable from it.
                var assemblyNameRef = _referencedAssembliesCache[containerModuleName].FirstOrDefault(ar => mr.DeclaringType.Scope.Name.Equals(ar.Name));
                if (assemblyNameRef != null)
                {
                    // ReflectionOnlyLoad is used here only to find the file path, so the runtime
                    // must be able to resolve the assembly from the current process's probing
                    // locations.
                    var assemblyPath = Assembly.ReflectionOnlyLoad(assemblyNameRef.FullName).Location;

                    var assembly = AssemblyDefinition.ReadAssembly(assemblyPath);
                    var type = assembly.MainModule.Types.FirstOrDefault(t => t.FullName == mr.DeclaringType.FullName);
                    // Methods are matched by Name only, so among overloads the first declared one
                    // is the one analyzed.
                    var newMethodDeclaration = type?.Methods.First(x => x.Name == mr.Name);

                    if (newMethodDeclaration != null)
                    {
                        var fullName = newMethodDeclaration.FullName;
                        var moduleName = assembly.MainModule.Name;
                        if (!_methodFullNameAlreadySearched.ContainsFullName(moduleName, fullName))
                        {
                            _methodFullNameAlreadySearched.Add(moduleName, fullName);
                            RecursiveMethodCalls(newMethodDeclaration, moduleName);
                        }
                    }
                }
            }

            // Operands already resolved as MethodDefinition belong to the module being scanned, so
            // they keep containerModuleName.
            var childMethods = targetMethodRefs.OfType<MethodDefinition>().ToList();

            foreach (var mr in childMethods)
            {
                // Do not analize the child method if it is an excluded type like a ViewModel
                if (mr.DeclaringType?.CustomAttributes.Any(x => x.AttributeType.Name == "ExcludeMsilAnalyzerAttribute") == true)
                    continue;

                // If the child method has not been already analized then regiester it to be analized, and analize it with this same method.
                if (!_methodFullNameAlreadySearched.ContainsFullName(containerModuleName, mr.FullName))
                {
                    // The visited set is keyed by module and full name, so the same method name in
                    // two assemblies is tracked separately.
                    _methodFullNameAlreadySearched.Add(containerModuleName, mr.FullName);
                    RecursiveMethodCalls(mr, containerModuleName);
                }
            }
        }

        /// <summary>
        /// Matches by text: the full name must contain the resources type's full name followed by
        /// '/:.ctor', and the return type must be Void.
        /// </summary>
        private bool IsMethod_ctor_with_resourceId_param(MethodReference methodRef)
        {
            return methodRef.FullName.Contains(_resourcesType.FullName + "/" + ":" + ".ctor") &&
                   methodRef.ReturnType.Name.Equals("Void", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True for any type declared in another assembly, framework ones included; restriction to
        /// the solution comes from the cache lookup in RecursiveMethodCalls.
        /// </summary>
        private bool IsMethodInternalToSln(MethodReference methodRef)
        {
            return methodRef.DeclaringType.Scope.MetadataScopeType == MetadataScopeType.AssemblyNameReference;
        }

        #endregion


        /// <summary>
        /// Maps a main module name to the references of that assembly that are solution assemblies,
        /// built once per analysis by walking references transitively from the root.
        /// </summary>
        private class ReferencedAssembliesCache : Dictionary<string, List<AssemblyNameReference>>
        {
            public ReferencedAssembliesCache(string assemblyPath, List<string> solutionAssembliesNoExtension)
            {
                Search(assemblyPath, solutionAssembliesNoExtension);
            }

            private void Search(string assemblyPath, List<string> solutionAssembliesNoExtension)
            {
                var asm = AssemblyDefinition.ReadAssembly(assemblyPath);

                // Assemblies outside the solution are neither stored nor followed.
                if (!solutionAssembliesNoExtension.Contains(asm.Name.Name))
                    return;

                // Checking the key before recursing stops repeated visits when several assemblies
                // share a reference.
                if (!ContainsKey(asm.MainModule.Name))
                {
                    List<AssemblyNameReference> refsByMainModuleName = asm.MainModule.AssemblyReferences.Where(ar => solutionAssembliesNoExtension.Contains(ar.Name)).Select(ar => ar).ToList();
                    Add(asm.MainModule.Name, refsByMainModuleName);

                    foreach (var r in refsByMainModuleName)
                    {
                        // Each reference is located through ReflectionOnlyLoad and then searched
                        // in turn, depth-first.
                        var referencePath = Assembly.ReflectionOnlyLoad(r.FullName).Location;
                        Search(referencePath, solutionAssembliesNoExtension);
                    }
                }
            }
        }

        /// <summary>
        /// Records which method full names have been scanned, grouped by module name; a module seen
        /// for the first time gets its own list on Add, and Add ignores names already present.
        /// </summary>
        private class MethodFullNameAlreadySearched
        {
            private readonly Dictionary<string, List<string>> _methodsFullNameByModuleName;

            public MethodFullNameAlreadySearched()
            {
                _methodsFullNameByModuleName = new Dictionary<string, List<string>>();
            }

            /// <summary>
            /// An unknown module reports false rather than throwing.
            /// </summary>
            public bool ContainsFullName(string moduleName, string fullName)
            {
                if (_methodsFullNameByModuleName.ContainsKey(moduleName) == false)
                    return false;
                var methodsFullNameByModuleName = _methodsFullNameByModuleName[moduleName];
                return methodsFullNameByModuleName.Contains(fullName);
            }

            public void Add(string module, string instruction)
            {
                List<string> methodsFullNameByModuleName;
                if (_methodsFullNameByModuleName.ContainsKey(module))
                    methodsFullNameByModuleName = _methodsFullNameByModuleName[module];
                else
                {
                    methodsFullNameByModuleName = new List<string>();
                    _methodsFullNameByModuleName.Add(module, methodsFullNameByModuleName);
                }

                if (!methodsFullNameByModuleName.Contains(instruction))
                    methodsFullNameByModuleName.Add(instruction);
            }

            /// <summary>
            /// Called at the start of each analysis so methods scanned for an earlier root are
            /// scanned again.
            /// </summary>
            public void Clear()
            {
                _methodsFullNameByModuleName.Clear();
            }
        }

        /// <summary>
        /// Selects how TagUsedResourceStringInResxFile writes the tag into the comment of each used
        /// entry.
        /// </summary>
        public enum TagBehaviour
        {
            Overwrite,
            OverwriteClearOther,
            Append,
        }

    }
}
