/*
 * Base request collects unmatched JSON properties into ExtensionData; the generic subclass binds
 * the "data" property to a typed payload.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Evrerel
{
	public class RequestModel
	{
		/// <summary>
		/// 扩展数据
		/// </summary>
		[JsonExtensionData]
		public virtual Dictionary<String, JsonElement> ExtensionData { get; set; } = null!;
	}

	public class RequestModel<T> : RequestModel where T : class
	{
		[JsonPropertyName("data")]
		public virtual T Data { get; set; } = default!;
	}
}
