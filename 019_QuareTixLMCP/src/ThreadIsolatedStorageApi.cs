/*
 * Stores licence and trial records as one-line text files in machine-wide, assembly-scoped
 * isolated storage, named either after the calling assembly or after the program name in the
 * record. TrialValues serializes itself to JSON, and IsolatedStorageApi writes that JSON, a
 * LicenseValues JSON line or a raw string, then reads back only the first line. Each method opens
 * and disposes its own store; the only shared state is the assembly name captured in the
 * constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Policy;
using System.Web.Script.Serialization;

namespace QuareTix.LM.CP
{
    [SuppressMessage ("Design", "CA1031:Do not catch general exception types",
                Justification = "Can be improved")]

    public class TrialValues
    {
        private DateTime date;
        private string progname;
        private string version;
        private string id;
        private string pubkey;
        public string Name { get { return progname; } set { progname = value; } }
        public string Version { get { return version; } set { version = value; } }
        /// <summary>
        /// The setter converts to UTC, so a local time stored and read back comes out as its UTC
        /// equivalent.
        /// </summary>
        public DateTime Date { get { return date; } set { date = value.ToUniversalTime(); } }
        public string Id { get { return id; } set { id = value; } }
        public string Hash { get { return pubkey; } set { pubkey = value; } }

        /// <summary>
        /// Declared with new, so it hides object.ToString only when called through a TrialValues
        /// reference. Calling it changes the object: an empty Id is filled with a new GUID before
        /// the public properties are serialized.
        /// </summary>
        public new string ToString()
        {
            if (String.IsNullOrEmpty(Id))
            {
                Id = Guid.NewGuid().ToString();
            }
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string json = serializer.Serialize(this);
            return json;
        }
    }

    public class IsolatedStorageApi : ISecretStore
    {
        /// <summary>
        /// Only the simple assembly name is kept; for a type in MyApp.dll the file name becomes
        /// MyApp.
        /// </summary>
        public IsolatedStorageApi (Type type)
        {
            name = type.Assembly.GetName().Name;
        }
        private string name;

        /// <summary>
        /// The check is on the assembly-named file, not one named from the trial.
        /// </summary>
        public bool FileExists (TrialValues trial)
        {
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore (
                IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                typeof (StrongName), typeof (StrongName)))
            {
                return isoStore.FileExists (name);
            }
        }

        public string ReadSecret (LicenseValues licenseValues)
        {
            try
            {
                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore (
                    IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                    typeof (StrongName), typeof (StrongName)))
                {
                    // FileMode.Open throws when no file with the program name exists, and the
                    // catch below turns that into an empty string.
                    using (var isoStream = new IsolatedStorageFileStream (licenseValues.ProgName, FileMode.Open, isoStore))
                    {
                        using (var reader = new StreamReader (isoStream))
                        {
                            // Only the first line is returned; the writers store the JSON on a
                            // single line.
                            return reader.ReadLine();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void DeleteSecret ()
        {
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore (
                IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                typeof (StrongName), typeof (StrongName)))
            {
                if (isoStore.FileExists(name))
                {
                    isoStore.DeleteFile(name);
                }
            }
        }

        public void WriteSecret (LicenseValues licenseValues)
        {
            var serializer = new JavaScriptSerializer();
            var json = serializer.Serialize(licenseValues);

            try
            {
                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore (
                    IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                    typeof (StrongName), typeof (StrongName)))
                {
                    // OpenOrCreate does not truncate: writing "abc" over "abcdefgh" leaves "abc"
                    // then the leftover tail, but ReadSecret still returns just "abc".
                    using (var isoStream = new IsolatedStorageFileStream (licenseValues.ProgName, FileMode.OpenOrCreate, isoStore))
                    {
                        using (var writer = new StreamWriter (isoStream))
                        {
                            writer.WriteLine (json);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Writes the raw string under the assembly name, the file FileExists and DeleteSecret()
        /// look at.
        /// </summary>
        public void WriteSecret(string licenseValues)
        {
            try
            {
                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                    IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                    typeof(StrongName), typeof(StrongName)))
                {
                    using (var isoStream = new IsolatedStorageFileStream (name, FileMode.OpenOrCreate, isoStore))
                    {
                        using (var writer = new StreamWriter (isoStream))
                        {
                            writer.WriteLine(licenseValues);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Checks the assembly-named file, not one named from licenseValues.
        /// </summary>
        public bool FileExists(LicenseValues licenseValues)
        {
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                typeof(StrongName), typeof(StrongName)))
            {
                return isoStore.FileExists(name);
            }
        }

        public string ReadSecret(TrialValues trial)
        {
            try
            {
                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                    IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                    typeof(StrongName), typeof(StrongName)))
                {
                    // Reads the file WriteSecret(TrialValues) creates under trial.Name; a failed
                    // open returns an empty string.
                    using (var isoStream = new IsolatedStorageFileStream(trial.Name, FileMode.Open, isoStore))
                    {
                        using (var reader = new StreamReader(isoStream))
                        {
                            return reader.ReadLine();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void DeleteSecret(TrialValues trial)
        {
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                typeof(StrongName), typeof(StrongName)))
            {
                // GetFileNames treats trial.Name as a search pattern; only the first match is
                // deleted, and no match leaves the store unchanged.
                var files = isoStore.GetFileNames (trial.Name);
                if (files.Length > 0)
                {
                    isoStore.DeleteFile (files[0]);
                }
            }
        }

        public void WriteSecret (TrialValues trial)
        {
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore (
                IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine,
                typeof (StrongName), typeof(StrongName)))
            {
                // FileMode.Create truncates any existing file, so each call replaces the previous
                // trial record; exceptions here reach the caller.
                using (var isoStream = new IsolatedStorageFileStream (trial.Name, FileMode.Create, isoStore))
                {
                    using (var writer = new StreamWriter (isoStream))
                    {
                        // ToString may assign the Id at this point, so the stored JSON carries the
                        // Id the object now holds.
                        writer.Write (trial.ToString());
                    }
                }
            }
        }
    }
}
