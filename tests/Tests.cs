/*
 * Tests pin down the JSON reply envelope and its error codes, how an edit request binds known
 * members and keeps unknown ones, how the ids string splits, and when CheckRowVersion throws
 * ConcurrencyException. Row serves as the concurrency-aware data type.
 */
using System;
using System.Text.Json;
using Xunit;

namespace Evrerel
{
	public class Row : IConcurrencyControl
	{
		public String? Name { get; set; }

		public Byte[]? RowVersion { get; set; }
	}

	public class Tests
	{
		[Fact]
		public void RepliesSerializeToTheEnvelope()
		{
			// Ok gives success true with code 0, and Error gives code 100; properties serialize
			// camel-cased in this order.
			Assert.Equal("{\"success\":true,\"code\":0,\"data\":5,\"message\":null}", JsonSerializer.Serialize(ApiResult.Ok(5)));
			Assert.Equal("{\"success\":false,\"code\":100,\"data\":null,\"message\":\"m\"}", JsonSerializer.Serialize(ApiResult.Error("m")));
			Assert.Equal(102, ApiResult.ParameterError("m").Code);
			Assert.Equal(103, ApiResult.NotSupportOperation("m").Code);
			var read = JsonSerializer.Deserialize<ApiResult<Row>>("{\"success\":false,\"code\":7,\"data\":{\"Name\":\"a\"},\"message\":\"m\"}")!;
			Assert.False(read.Success);
			Assert.Equal(7, read.Code);
			Assert.Equal("a", read.Data.Name);
			Assert.Equal("m", read.Message);
		}

		[Fact]
		public void RequestReadsMembersAndIds()
		{
			// "a,,b" splits into three ids and keeps the empty middle one; the unknown page member
			// lands in ExtensionData.
			var request = JsonSerializer.Deserialize<EditableRequestModel<Row>>("{\"ids\":\"a,,b\",\"oper\":\"edit\",\"data\":{\"Name\":\"n\"},\"page\":3}")!;
			Assert.Equal("edit", request.Operation);
			Assert.Equal("n", request.Data.Name);
			Assert.Equal(3, request.ExtensionData["page"].GetInt32());
			Assert.True(request.TryGetIdList(out var idList));
			Assert.Equal(new[] { "a", "", "b" }, idList);
			// An empty ids string makes TryGetIdList return false with a null list.
			request.Ids = "";
			Assert.False(request.TryGetIdList(out idList));
			Assert.Null(idList);
		}

		[Fact]
		public void CheckRowVersionComparesBothOverloads()
		{
			var request = new EditableRequestModel<Row> { Data = new Row { RowVersion = new Byte[] { 1, 2 } } };
			request.CheckRowVersion(new Row { RowVersion = new Byte[] { 1, 2 } });
			request.CheckRowVersion(new Byte[] { 1, 2 });
			Assert.Throws<ConcurrencyException>(() => request.CheckRowVersion(new Row { RowVersion = new Byte[] { 1, 3 } }));
			// A stored row whose RowVersion is null counts as a mismatch against {1,2}.
			Assert.Throws<ConcurrencyException>(() => request.CheckRowVersion(new Row()));
			Assert.Throws<ConcurrencyException>(() => request.CheckRowVersion(new Byte[] { 1, 3 }));
			Assert.Throws<ConcurrencyException>(() => request.CheckRowVersion((Byte[])null!));
			// When the data type lacks IConcurrencyControl, neither overload throws, even for
			// unrelated bytes.
			var plain = new EditableRequestModel<Object, String> { Data = new Object() };
			plain.CheckRowVersion(new Object());
			plain.CheckRowVersion(new Byte[] { 9 });
		}
	}
}
