/*
 * Defines the JSON shapes for creating a QR label sheet and for its reply. The request carries
 * sheet settings (type, total count, a start number, and left and top margin offsets in
 * millimetres) plus an array of per-label items, while the reply returns a success flag, a message
 * and the PDF. JsonProperty attributes map each property to a snake_case key.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// QRラベルシート作成要求
	/// </summary>
	public class MedicationQrLabelSheetCreateRequestDto
	{
		/// <summary>種別を取得または設定する</summary>
		[JsonProperty("label_sheet_type")]
		public int LabelSheetType { get; set; }

		/// <summary>合計数を取得または設定する</summary>
		[JsonProperty("count")]
		public int Count { get; set; }

		/// <summary>開始番号を取得または設定する</summary>
		[JsonProperty("start_index_from_one")]
		public int StartIndexFromOne { get; set; }

		/// <summary>左余白を取得または設定する</summary>
		[JsonProperty("left_margin_offset_mm")]
		public int LeftMarginOffsetMm { get; set; }
		
		/// <summary>上余白を取得または設定する</summary>
		[JsonProperty("top_margin_offset_mm")]
		public int TopMarginOffsetMm { get; set; }

		/// <summary>ラベルの情報項目を取得または設定</summary>
		[JsonProperty("label_item_list")]
		public MedicationQrLabelSheetCreateItem[] LabelItems { get; set; }
	}

	/// <summary>
	/// Values printed on one label; the plan date is nullable, so a label can be sent without one.
	/// </summary>
	public class MedicationQrLabelSheetCreateItem
	{
		/// <summary>バーの色を取得または設定する</summary>
		[JsonProperty("bar_color")]
		public int BarColor { get; set; }
		/// <summary>氏名を取得または設定する</summary>
		[JsonProperty("full_name")]
		public string FullName { get; set; }
		/// <summary>予定日を取得または設定する</summary>
		[JsonProperty("plan_date_print_data")]
		public DateTime? PlanDatePrintData { get; set; }
		/// <summary>服用名を取得または設定する</summary>
		[JsonProperty("dosing_name")]
		public string DosingName { get; set; }
		/// <summary>QR文字列を取得または設定する</summary>
		[JsonProperty("qr_text")]
		public string QrText { get; set; }
	}

	/// <summary>
	/// Reply to the sheet request; the PDF arrives as Base64 text in PdfBase64, so a caller decodes
	/// it to bytes before saving or showing it.
	/// </summary>
	public class MedicationQrLabelSheetCreateResponseDto
	{
		/// <summary>処理結果を取得または設定する</summary>
		[JsonProperty("is_success")]
		public bool IsSuccess { get; set; }

		/// <summary>メッセージを設定または取得する</summary>
		[JsonProperty("message")]
		public string Message { get; set; }

		/// <summary>PDFを取得または設定する</summary>
		[JsonProperty("pdf_base64")]
		public string PdfBase64 { get; set; }
	}
}
