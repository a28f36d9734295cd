using System;
using System.Text.Json;

namespace Evrerel
{
	public class Row : IConcurrencyControl
	{
		public String? Name { get; set; }

		public Byte[]? RowVersion { get; set; }
	}

	public static class Program
	{
		/// <summary>
		/// Plays a back end's edit action: the request body on standard input, the stored row
		/// version in base64 as the first argument, the reply on standard output.
		/// </summary>
		public static void Main(String[] args)
		{
			var request = JsonSerializer.Deserialize<EditableRequestModel<Row>>(Console.In.ReadToEnd())!;
			Console.WriteLine(JsonSerializer.Serialize(Edit(request, Convert.FromBase64String(args[0]))));
		}

		private static ApiResult Edit(EditableRequestModel<Row> request, Byte[] storedRowVersion)
		{
			if (!request.TryGetIdList(out var idList))
			{
				return ApiResult.ParameterError("ids is required");
			}
			if (request.Operation != "edit")
			{
				return ApiResult.NotSupportOperation("oper must be edit");
			}
			try
			{
				request.CheckRowVersion(storedRowVersion);
			}
			catch (ConcurrencyException ex)
			{
				return ApiResult.Error(ex.Message);
			}
			return ApiResult.Ok(new { ids = idList, name = request.Data.Name, request.ExtensionData });
		}
	}
}
