/*
 * Registers JSON property names to drop, per declaring type, and makes the Newtonsoft.Json
 * resolver skip them when building contracts; register names before the resolver first builds a
 * type's contract, since it caches contracts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace BravoMex.PV.DB.Core
{
	public class PropertyIgnoreSerializerContractResolver : DefaultContractResolver
	{
		/// <summary>
		/// Keys are exact types; values are JSON names, which may differ from member names after
		/// renaming.
		/// </summary>
		private readonly Dictionary<Type, HashSet<string>> ignoredProperties;

		public PropertyIgnoreSerializerContractResolver()
		{
			ignoredProperties = new Dictionary<Type, HashSet<string>>();
		}

		/// <summary>
		/// Repeated names are harmless in the set; an empty call still creates an empty entry.
		/// </summary>
		public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
		{
			if (!ignoredProperties.ContainsKey(type))
			{
				ignoredProperties[type] = new HashSet<string>();
			}
			foreach (string item in jsonPropertyNames)
			{
				ignoredProperties[type].Add(item);
			}
		}

		protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
		{
			JsonProperty jsonProperty = base.CreateProperty(member, memberSerialization);
			// Matches on DeclaringType, so an inherited property must be registered under its base
			// class.
			if (IsIgnored(jsonProperty.DeclaringType, jsonProperty.PropertyName))
			{
				jsonProperty.ShouldSerialize = (object i) => false;
				jsonProperty.Ignored = true;
			}
			return jsonProperty;
		}

		private bool IsIgnored(Type type, string jsonPropertyName)
		{
			if (!ignoredProperties.ContainsKey(type))
			{
				return false;
			}
			return ignoredProperties[type].Contains(jsonPropertyName);
		}
	}
}
