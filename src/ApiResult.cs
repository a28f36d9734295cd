/*
 * Wraps a response payload with a success flag, numeric code and optional message under lowercase
 * JSON names. The non-generic subclass fixes the payload type to Object and adds factory methods
 * for common outcomes.
 */
using System;
using System.Text.Json.Serialization;

namespace Evrerel
{
	public class ApiResult<T>
	{
		public ApiResult(Boolean success = true, T data = default, String? message = null, Int32 code = 0)
		{
			Success = success;
			Code = code;
			Data = data;
			Message = message;
		}

		[JsonPropertyName("success")]
		public Boolean Success { get; set; }

		[JsonPropertyName("code")]
		public Int32 Code { get; set; }

		[JsonPropertyName("data")]
		public T Data { get; set; }

		[JsonPropertyName("message")]
		public String? Message { get; set; }
	}

	public class ApiResult : ApiResult<Object>
	{
		public ApiResult(Boolean success = true, Object? data = null, String? message = null, Int32 code = 0) : base(success, data, message, code)
		{ }

		/// <summary>
		/// Failures carry no data; code defaults to 100, and ParameterError and NotSupportOperation
		/// route through here with 102 and 103.
		/// </summary>
		public static ApiResult Error(String message, Int32 code = 100) => new ApiResult(false, null, message, code);

		public static ApiResult ParameterError(String message) => Error(message, 102);

		public static ApiResult NotSupportOperation(String message) => Error(message, 103);

		public static ApiResult Ok(Object? data = null) => new ApiResult(true, data);
	}
}
