/*
 * Draws text and images over the first page of a template PDF and saves the result as a new file.
 * Start opens the output document and stamps the template page on it. It also prepares the shared
 * font, content layer and column that SetText and SetImage draw with, placing items by a y
 * measured down from the page top. Clean closes the document, which finishes the file. Init runs
 * Clean before Start, so any earlier output is closed first.
 */
using System;
using System.Drawing;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Common
{
	/// <summary>
	/// PDF作成ユーティリティ
	/// </summary>
	public class PDF
	{
		private string templateFileName = string.Empty;
		private string saveFileName = string.Empty;
		private const float FONTSIZE_DEFAULT = 10f;

		private Document doc = null;
		private iTextSharp.text.pdf.PdfReader reader = null;
		private iTextSharp.text.pdf.PdfWriter writer = null;
		private iTextSharp.text.pdf.PdfImportedPage page = null;
		private iTextSharp.text.Font font = null;
		private iTextSharp.text.pdf.PdfContentByte pdfb = null;
		private iTextSharp.text.pdf.ColumnText ct = null;
		/// <summary>
		/// Becomes true only at the end of Start, so Clean draws only when the shared font, column
		/// and page exist.
		/// </summary>
		private bool initEnd = false;

		/// <summary>
		/// PDF表示初期処理
		/// </summary>
		/// <param name="templateFile">雛形PDFのパス</param>
		/// <param name="saveFile">書込み先PDFのパス</param>
		public void Init(string templateFile, string saveFile)
		{
			Clean();
			this.templateFileName = templateFile;
			this.saveFileName = saveFile;

			Start();
		}

		/// <summary>
		/// ファイルの破棄
		/// </summary>
		public void Clean()
		{
			if (this.initEnd == true)
			{ // 初期化処理前の場合は処理しない
				// Before closing, this draws today's date as white 8-point text at x 0, y 0, which
				// is the top-left corner of the current page.
				SetText(0, 0, System.DateTime.Now.ToString("yyyy/MM/dd"), 8f, System.Drawing.Color.White);
			}

			font = null;
			ct = null;
			pdfb = null;
			page = null;

			if (doc != null)
			{
				doc.Dispose();
				doc = null;
			}

			this.initEnd = false;
		}

		/// <summary>
		/// Pdfの表示開始
		/// </summary>
		public void Start()
		{
			doc = new Document();
			reader = new PdfReader(this.templateFileName); // 帳票フォーマットの読み込み

			// 保存ファイルの準備
			writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(this.saveFileName, FileMode.Create));
			page = writer.GetImportedPage(reader, 1);

			doc.SetPageSize(reader.GetPageSize(1));
			doc.Open();


			// システムフォルダ下のフォントフォルダパスを指定
			FontFactory.RegisterDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts));
			font = FontFactory.GetFont("MS-Gothic", "Identity-H", true, FONTSIZE_DEFAULT);

			pdfb = writer.DirectContent;
			// The template is drawn once, on the first page at the origin; a page started by
			// NextPage does not get it.
			pdfb.AddTemplate(page, 0, 0);
			ct = new ColumnText(pdfb);

			this.initEnd = true;
		}

		/// <summary>
		/// ページ送り
		/// </summary>
		public void NextPage()
		{
			doc.NewPage();
		}

		/// <summary>
		/// 文言をセットする　※フォントサイズはデフォルト10
		/// </summary>
		public void SetText(int x, int y, string str)
		{
			SetText(x, y, str, PDF.FONTSIZE_DEFAULT);
		}

		/// <summary>
		/// 文言をセットする　※文言色はデフォルト黒
		/// </summary>
		public void SetText(int x, int y, string str, float fontSize)
		{
			SetText(x, y, str, fontSize, Color.Black);
		}

		/// <summary>
		/// 文言をセットする
		/// </summary>
		public void SetText(int x, int y, string str, float fontSize, Color fontColor)
		{
			font.Size = fontSize;
			font.SetColor(fontColor.R, fontColor.G, fontColor.B);
			// The column runs from x to the right edge and from page.Height - y down to the
			// bottom, with a fixed 10-point leading whatever fontSize is. For a page 842 points
			// tall and y = 100, the column's top edge is at 742.
			ct.SetSimpleColumn(new Phrase(str, font), x, page.Height - y, page.Width, 0, FONTSIZE_DEFAULT, 0);
			ct.Go();
		}

		/// <summary>
		/// QRをセットする
		/// </summary>
		public void SetImage(int x, int y, Bitmap bmp)
		{
			iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(bmp, BaseColor.WHITE);
			jpg.SetAbsolutePosition(x, page.Height - y - jpg.Height);
			jpg.ScalePercent(75f);
			pdfb.AddImage(jpg);
		}
	}
}
