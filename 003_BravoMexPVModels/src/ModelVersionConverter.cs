using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Base for per-model converters that move a JSON document between versions by running the
    /// registered steps in key order; subclasses fill ConversionHistory and Schemata.
    /// </summary>
    public abstract class ModelVersionConverter
    {
        private int targetVersion;
        private readonly int DEFAULT_VERSION = -1;

        private readonly Dictionary<int, IConvert> _versionHistory;
        private readonly Dictionary<int, JsonSchema> _schemata;

        protected ModelVersionConverter()
        {
            _schemata = new Dictionary<int, JsonSchema>();
            _versionHistory = new Dictionary<int, IConvert>();

            DEFAULT_VERSION = -1;
            // A new converter targets -1, so until a subclass sets TargetVersion, SetVersion
            // writes -1.
            TargetVersion = DefaultVersion;
        }

        public int LatestVersion
        {
            get
            {
                // With no registered steps the latest version is the default -1.
                if (ConversionHistory.Any())
                {
                    // Returns the max version of conversion
                    return ConversionHistory.Keys.Max(x => x);
                }
                else
                {
                    // Returns the default version
                    return DefaultVersion;
                }
            }
        }
        public int TargetVersion
        {
            get { return this.targetVersion; }
            set { this.targetVersion = value; }
        }
        protected int DefaultVersion
        {
            get { return this.DEFAULT_VERSION; }
        }
        protected Dictionary<int, IConvert> ConversionHistory
        {
            get { return _versionHistory; }
        }
        protected Dictionary<int, JsonSchema> Schemata
        {
            get { return _schemata; }
        }

        /// <summary>
        /// Gets the version of the JSON document
        /// </summary>
        /// <returns>The version</returns>
        public int GetVersion(JObject jObject)
        {
            if (jObject == null)
                return DefaultVersion;

            // If I find the Version Property, I try to get the value.
            // It will be an exception if not able to convert.
            // If I do not find the Version Property, I return -1, the default version
            if (jObject.ContainsKey("Version"))
            {
                // Value<int> throws if the stored Version is not convertible to an integer.
                return jObject.GetValue("Version").Value<int>();
            }
            else
            {
                // A document without a Version property counts as -1, so Upgrade applies every
                // step with a key above -1.
                return DefaultVersion;
            }
        }

        /// <summary>
        /// Sets the version to the Json Object.
        /// </summary>
        public virtual void SetVersion(JToken jToken)
        {
            // The cast throws if the token is not an object; a null token reaches the null check
            // below.
            this.SetVersion((JObject)jToken);
        }
        public virtual void SetVersion(JObject jObject)
        {
            if (jObject == null)
                return;

            // A missing Version is added as the first property so it leads the serialized
            // document.
            if (jObject.ContainsKey("Version"))
                jObject.Property("Version").Value = new JValue(TargetVersion);
            else
                jObject.AddFirst(new JProperty("Version", new JValue(TargetVersion)));
        }

        /// <summary>
        /// Upgrades the JObject to the targeted version
        /// </summary>
        /// <param name="jObject">The JObject</param>
        public virtual void Upgrade(JObject jObject)
        {
            if (jObject == null)
                return;

            // Gets the current version stored on the given Jobject
            int version = GetVersion(jObject);

            // I store all changeversion items greater than the current version, up to the targeted version
            var itemsToConvert = ConversionHistory
                .Where(x => x.Key > version && x.Key <= TargetVersion)
                .OrderBy(x => x.Key)
                .Select(x => x.Value);

            // I simulate all changes upon my JObject
            foreach (IConvert itemToConvert in itemsToConvert)
            {
                itemToConvert.Up(jObject);
            }

            // Saves the new version number to the JObject
            this.SetVersion(jObject);
        }

        /// <summary>
        /// Downgrades the JObject to the targeted version
        /// </summary>
        /// <param name="jObject">The JObject</param>
        public virtual void Downgrade(JObject jObject)
        {
            if (jObject == null)
                return;

            // I store all changeversion items greater than the targeted version
            var itemsToConvert = ConversionHistory
                .Where(x => x.Key > TargetVersion)
                .OrderByDescending(x => x.Key)
                .Select(x => x.Value);

            // I simulate all changes upon my JObject
            foreach (IConvert itemToConvert in itemsToConvert)
            {
                itemToConvert.Down(jObject);
            }

            // Saves the new version number to the JObject
            this.SetVersion(jObject);
        }


        protected void UpgradeSubEntry(JObject parentObject, ModelVersionConverter childConverter, string childName)
        {
            JToken jToken = GetChildElement(parentObject, childName);
            if (jToken == null)
                return;

            // The cast throws if the child is an array or another non-object token that has
            // values.
            childConverter.Upgrade((JObject)jToken);
        }
        protected void DowngradeSubEntry(JObject parentObject, ModelVersionConverter childConverter, string childName)
        {
            JToken jToken = GetChildElement(parentObject, childName);
            if (jToken == null)
                return;

            childConverter.Downgrade((JObject)jToken);
        }

        /// <summary>
        /// Returns null for a missing parent, missing child or a child with no values, so empty
        /// objects and plain values are skipped by the sub-entry conversions.
        /// </summary>
        protected JToken GetChildElement(JObject parentJObject, string childName)
        {
            if (parentJObject == null)
                return null;

            // I test if the child exists
            if (!parentJObject.ContainsKey(childName))
                return null;

            JToken jToken = parentJObject.Property(childName)?.Value;
            if (jToken == null)
                return null;

            // I test if it has values. If not, I return null.
            if (!jToken.HasValues)
                return null;

            return jToken;
        }
    }
}
