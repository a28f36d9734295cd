/*
 * Adds target ids and an operation name to a data request, with optimistic concurrency checks that
 * compare row-version bytes and throw ConcurrencyException on mismatch. The string-id variant
 * parses a comma-separated id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Evrerel
{
	public class EditableRequestModel<TData, TIds> : RequestModel<TData> where TData : class where TIds : class
	{
		[JsonPropertyName("ids")]
		public virtual TIds Ids { get; set; } = default!;

		[JsonPropertyName("oper")]
		public virtual String Operation { get; set; } = "";

		/// <summary>
		/// Runs only when both objects implement IConcurrencyControl; a null version on either side
		/// counts as a mismatch.
		/// </summary>
		public virtual void CheckRowVersion(TData dataCompare)
		{
			if (dataCompare is IConcurrencyControl latest
				&& Data is IConcurrencyControl current)
			{
				if (!(latest.RowVersion != null && current.RowVersion != null && latest.RowVersion.SequenceEqual(current.RowVersion)))
				{
					throw new ConcurrencyException("数据已被其他用户修改，请刷新后重试！");
				}
			}
		}

		public virtual void CheckRowVersion(Byte[] rowVersionCompare)
		{
			if (Data is IConcurrencyControl current
				&& !(rowVersionCompare != null && current.RowVersion != null && rowVersionCompare.SequenceEqual(current.RowVersion)))
			{
				throw new ConcurrencyException("数据已被其他用户修改，请刷新后重试！");
			}
		}
	}

	public class EditableRequestModel<TData> : EditableRequestModel<TData, String> where TData : class
	{
		public virtual Boolean TryGetIdList(out List<String> idList)
		{
			if (String.IsNullOrEmpty(Ids))
			{
				idList = null!;
				return false;
			}
			else
			{
				// Split keeps empty entries, so "a,,b" yields three items, one of them empty.
				idList = Ids.Split(',').ToList();
				return true;
			}
		}
	}
}
