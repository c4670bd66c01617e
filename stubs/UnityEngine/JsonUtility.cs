// Stand-in for UnityEngine.JsonUtility, handed on to Newtonsoft.Json: like Unity it writes the
// public and [SerializeField] fields, not properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class JsonUtility
	{
		class FieldsOnly : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				// Unlike Unity, dictionaries and fields whose types lack [Serializable] are
				// written too.
				return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(f => f.IsPublic || f.GetCustomAttribute<SerializeField>() != null)
					.Cast<MemberInfo>().ToList();
			}
		}

		static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldsOnly() };

		public static string ToJson(object obj) => JsonConvert.SerializeObject(obj, settings);
		public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, settings);
	}
}
