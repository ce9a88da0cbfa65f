using System;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BravoMex.PV.DB.Access
{
    /// <summary>
    /// MIRADEX08-727: Used to be able to store/sync a random UserAgent id between multiple application instances which can
    /// then be used to resetting the web browser cache.
    /// </summary>
    public class UserAgentIdentifierForCacheControlHelper
    {
        /// <summary>
        /// Named shared memory holds the id, so separate processes with the same key read and write
        /// one value.
        /// </summary>
        private readonly MemoryMappedFile _mmf;
        private readonly MemoryMappedViewStream _mmvs;
        private readonly byte[] _mappedData;
        private readonly int _mappedDataMaxSize; //will be the same for all instances that have access to the original MMF
        private Random _random;

        /// <summary>
        /// Shares one id across all processes opened with the same application key.
        /// </summary>
        public UserAgentIdentifierForCacheControlHelper()
        {
            _random = new Random();
            string generatedUserAgentId = GenerateRandomId();
            // GenerateRandomId always returns 10 characters, and UTF-16 uses 2 bytes each, so the
            // mapping is 20 bytes.
            _mappedDataMaxSize = Encoding.Unicode.GetByteCount(generatedUserAgentId);
            _mappedData = new byte[_mappedDataMaxSize]; //maxlength has to be the same for all instances that have access
            /**
             * Define MMF size in Memory
             * can be done by: MMF.CreateFromFile Method arguments -1 or > 0, since we use CreateOrOpen the sizes will be identical too
             * or
             * by using File arguments provided with CreateOrOpen Methode byte count
             */
            _mmf = MemoryMappedFile.CreateOrOpen(GenerateApplicationSpecificKey(), _mappedDataMaxSize, MemoryMappedFileAccess.ReadWrite);
            //MemoryMappedFile.CreateNew is also possible but requires valid filenames and -1 size and throws exceptions
            //is only supposed to be used when you want to share with native win32 processes etc that is no our use case here

            //now do the access
            _mmvs = _mmf.CreateViewStream(0, _mappedDataMaxSize, MemoryMappedFileAccess.ReadWrite);
            //write to MMF
            string reference = string.Empty;
            // A newly created mapping is zero-filled, so reading it yields 10 NUL characters. Only
            // the first opener writes an id; later ones keep the existing value.
            for (int i = 0; i < generatedUserAgentId.Length; i++)
                reference += "\0";

            if (GetUserAgentId() == reference)
                Write(generatedUserAgentId);
        }

        private string GenerateApplicationSpecificKey()
        {
            string applicationSpecificKey = "MIRADEXAppCache";
            Assembly assembly = Assembly.GetEntryAssembly();

            // Without an entry assembly the key is random, so this process shares its id with no
            // other.
            if (assembly == null)
            {
                // Try harder for applications which use Swagger or whatever creates a Proxy to this location (e.g. MIRADEX08-753)
                applicationSpecificKey += GenerateRandomId();
            }
            else
            {
                AssemblyName assemblyName = assembly.GetName();
                string version = assemblyName.Version.ToString().Replace('.', '_');
                applicationSpecificKey += assemblyName.Name + version;
            }

            return applicationSpecificKey;
        }

        public string GetUserAgentId()
        {
            // The view stream's position advances on every read or write, so each access rewinds
            // to 0 first.
            _mmvs.Position = 0;
            _mmvs.Read(_mappedData, 0, _mappedDataMaxSize);
            return Encoding.Unicode.GetString(_mappedData);
        }

        private void Write(string value)
        {
            // The value must be exactly 10 characters. A shorter value leaves old bytes in place,
            // and a longer one overflows the buffer.
            Encoding.Unicode.GetBytes(value, 0, value.Length, _mappedData, 0);
            _mmvs.Position = 0;
            _mmvs.Write(_mappedData, 0, _mappedDataMaxSize);
        }

        public void Reset()
        {
            Write(GenerateRandomId());
        }

        /// <summary>
        /// Ten random uppercase letters A to Z.
        /// </summary>
        private string GenerateRandomId()
        {
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ", 10)
                .Select(s => s[_random.Next(s.Length)]).ToArray());
        }
    }
}
