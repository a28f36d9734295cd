using System;
using System.Collections.Generic;
using System.Diagnostics;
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private T data = default!;
		[JsonPropertyName("data")]
		public virtual T Data { get => data; set => data = value; }
	}
}
