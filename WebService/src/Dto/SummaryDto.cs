/*
 * Describes a generic summary table: SummaryCollection pairs column schemas with data rows and a
 * separate totals row, and each SummaryRow holds an array of SummaryCell values.
 */
using System;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
	public class SummaryCollection
	{
		public SummaryFieldSchema[] Schemas { get; set; } = null!;
		public SummaryRow[] Rows { get; set; } = null!;
		public SummaryRow SumRow { get; set; } = null!;
	}

	public class SummaryFieldSchema
	{
		public SummaryFieldSchema()
		{
		}

		/// <summary>
		/// Assigns a fresh random Guid as Id, so two schemas built with identical arguments still
		/// differ by Id.
		/// </summary>
		public SummaryFieldSchema(string title, SummaryFieldKind fieldKind, int sortOrder)
			: this(Guid.NewGuid(), title, fieldKind, sortOrder)
		{
		}

		/// <summary>
		/// IsVisible and IsSortable are not set here and stay false until assigned.
		/// </summary>
		public SummaryFieldSchema(Guid id, string title, SummaryFieldKind fieldKind, int sortOrder)
		{
			Id = id;
			Title = title;
			FieldKind = fieldKind;
			SortOrder = sortOrder;
		}

		public Guid Id { get; set; }

		public string Title { get; set; } = null!;

		public SummaryFieldKind FieldKind { get; set; }

		public int SortOrder { get; set; }

		public bool IsVisible { get; set; }

		public bool IsSortable { get; set; }
	}

	public class SummaryRow
	{
		public SummaryCell[] Cells { get; set; } = null!;
	}
}
