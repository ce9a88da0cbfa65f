/*
 * Converts objects to and from XElement trees with DataContractSerializer, and declares a holder
 * of three plain string properties for a program file's version, change date and name.
 * SerializeObject writes the object into a memory stream, reloads it as XML and optionally appends
 * it under a caller-supplied root. DeserializeObject reads such an element back into the requested
 * type.
 */
using BravoMex.Infrastructure.Common.Interfaces;
using QuareTix.Common.Logger;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace QuareTix.Common
{
    public static class ObjectSerializer
    {
        public static XElement SerializeObject<T>(T anObj, XElement rootXe = null)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(T));

                serializer.WriteObject(stream, anObj);
                // Rewind so XElement.Load reads the XML just written instead of starting at the
                // end of the stream.
                stream.Position = 0;
                XElement xe = XElement.Load(XmlReader.Create(stream));

                if (rootXe != null)
                {
                    // The root is changed and returned itself, so repeated calls with the same
                    // root add sibling elements under it.
                    rootXe.Add(xe);
                    return rootXe;
                }
                else
                {
                    return xe;
                }
            }
        }

        public static T DeserializeObject<T>(XElement xe)
        {
            var reader = xe.CreateReader();

            var serializer = new DataContractSerializer(typeof(T));
            var outObj = (T)serializer.ReadObject(reader);
            return outObj;
        }
    }

    public class ProgrammFileInfo
    {
        private string _versionString;
        private string _dateChanged;
        private string _fileName;

        public string Version
        {
            get { return _versionString; }
            set { _versionString = value; }
        }

        public string ChangedDate
        {
            get { return _dateChanged; }
            set { _dateChanged = value; }
        }

        public string Name
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
