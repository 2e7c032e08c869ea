/*
 * Shows a SummaryCollection in a read-only DataGridView and exports what the grid shows as
 * comma-joined text. Set clears the grid, builds one text column per visible schema in SortOrder,
 * optionally sorts the data rows by one schema's numeric cell through SummaryCompare, then adds
 * those rows plus a bold sum row at the end. The sorted collection is kept in
 * CurrentSummaryCollection, so Sort can rebuild the grid with a new key. ExportCsv and
 * CopyToClipBoard read back from the grid, not from the collection.
 */
using Common;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;

using System.IO;
using System.ServiceModel.Configuration;

using WebService;
using WebService.Rest;
using WebService.Rest.Dto;

namespace DosingChecker.Summaries
{
	public sealed class SummaryCommonGridControl : BaseUserControl
	{
		private IContainer components;
		private DataGridView grid;

		public SummaryCommonGridControl()
		{
			InitializeComponent();

			Initialize();

			// This runs after the shared grid setup and replaces the 21 set in
			// InitializeComponent; AddGridRows copies RowTemplate.Height into each row, so every
			// row, the sum row included, is 30 high.
			InitializeSummaryGrid( grid, 0 );

			grid.RowTemplate.Height = 30;
		}

		/// <summary>
		/// Rows here are already in the sorted order; the property is null after Clear, including
		/// when Set returns early.
		/// </summary>
		public SummaryCollection CurrentSummaryCollection { get; private set; }


		public void Set( SummaryCollection summaryCollection, Guid? sortKey, Boolean isAsc )
		{
			//	古いのはクリア

			Clear();

			// Clear has already run, so a null or schema-less collection leaves an empty grid and
			// a null CurrentSummaryCollection.
			if ( summaryCollection == null ) return;
			if ( summaryCollection.Schemas?.Any() != true ) return;

			AddGridColumns( summaryCollection.Schemas );

			grid.SuspendLayout();

			// 	いったん現在のものを参照で保持しておいて（Linqなので値自体は書き変ってるハズ）、
			var execured = this.ExecuteSortData( summaryCollection, sortKey, isAsc );

			AddGridRows( execured );

			grid.ResumeLayout();

			//	いったん結果をグリッドに乗せてから改めて結果を保持
			this.CurrentSummaryCollection = execured;
		}


		/// <summary>ソート順のみ変更します</summary>
		public void Sort( Guid? sortKey, Boolean isAsc )
		{
			// The argument is read before Set calls Clear, so the collection survives Clear
			// nulling the property; its rows are re-sorted from their current order.
			Set( CurrentSummaryCollection, sortKey, isAsc );
		}

		/// <summary>
		/// Sorts in place: Rows is replaced on the same object, which is then returned, so the
		/// caller's collection also sees the new order. A null key or an empty row set returns the
		/// input unchanged.
		/// </summary>
		private SummaryCollection ExecuteSortData( SummaryCollection summaryCollection, Guid? sortKey, Boolean isAsc )
		{
			if ( sortKey == null ) return summaryCollection;
			if ( summaryCollection?.Rows?.Any() != true ) return summaryCollection;

			var compare = new SummaryCompare()
			{
				SortSchemaId = sortKey.Value,
			};

			// OrderBy and OrderByDescending are stable, so rows with equal values keep their
			// previous relative order.
			var sortedRows = isAsc
								? summaryCollection.Rows.OrderBy( x => x, compare )
								: summaryCollection.Rows.OrderByDescending( x => x, compare );

			// 	集計表であれば、集計行（一番下の行に表示する行）は変化しないが、
			//	設計情報への参照はないので、サーバーへ再アクセスするなどしなければ合計行の再計算はできない。
			//	サーバーへの再アクセスは現実的ではないので、あえてソートでは合計行の計算はしない。

			summaryCollection.Rows = sortedRows.ToArray();

			return summaryCollection;
		}

		/// <summary>現在のグリッドの内容全部クリアします。</summary>
		public void Clear()
		{
			grid.Rows.Clear();
			grid.Columns.Clear();
			// 	いちおう保持状態もクリアしとく
			CurrentSummaryCollection = null;
		}

		private void AddGridColumns( IEnumerable<SummaryFieldSchema> schemas )
		{
			// The filter and order here must match those in AddGridRows, because cell values are
			// placed by position, not by column name.
			var gridColumns = schemas
									.Where( x => x.IsVisible )
									.OrderBy( s => s.SortOrder )
									.Select( CreateColumn )
									.ToArray();


			grid.Columns.AddRange( gridColumns );
		}


		/// <summary>指定のスキーマに応じた値設定されたVIEWのセルを作成し、返します。</summary>
		private DataGridViewColumn CreateColumn( SummaryFieldSchema schema )
		{
			// Defaults give an 80-wide, right-aligned column; Width only takes effect while
			// AutoSizeMode stays None, which is the case for Attribute, IntValue, PercentValue and
			// any kind not listed.
			var asMode = DataGridViewAutoSizeColumnMode.None;
			var alignment = DataGridViewContentAlignment.MiddleRight;
			var width = 80;
			string format = null;

			switch ( schema.FieldKind )
			{
				case SummaryFieldKind.Attribute:
					width = 100;
					break;

				case SummaryFieldKind.FacilityName:
					asMode = DataGridViewAutoSizeColumnMode.AllCells;
					alignment = DataGridViewContentAlignment.MiddleLeft;
					break;

				case SummaryFieldKind.YearMonth:
					asMode = DataGridViewAutoSizeColumnMode.AllCells;
					alignment = DataGridViewContentAlignment.MiddleLeft;
					format = "yyyy/MM";
					break;
				case SummaryFieldKind.DateOnly:
					asMode = DataGridViewAutoSizeColumnMode.AllCells;
					alignment = DataGridViewContentAlignment.MiddleLeft;
					format = "D";
					break;
				case SummaryFieldKind.DateTime:
					asMode = DataGridViewAutoSizeColumnMode.AllCells;
					alignment = DataGridViewContentAlignment.MiddleLeft;
					break;

				case SummaryFieldKind.RowNo:
					asMode = DataGridViewAutoSizeColumnMode.AllCells;
					alignment = DataGridViewContentAlignment.MiddleLeft;
					break;

				// N0 shows whole numbers with group separators, e.g. 12345 becomes "12,345" under
				// a comma-grouping culture.
				case SummaryFieldKind.IntValue:
					format = "N0";
					break;
				// Percent columns get no format here; Grid_CellFormatting formats them per value.
				case SummaryFieldKind.PercentValue:
					break;
			}

			// Tag keeps the schema so Grid_CellFormatting can find each column's field kind.
			return new DataGridViewTextBoxColumn()
			{
				HeaderText = schema.Title,
				Name = schema.Id.ToString(),
				AutoSizeMode = asMode,
				SortMode = DataGridViewColumnSortMode.NotSortable,	// 	Programmatic でも内部解決のほうが早いのでNotSortableに
				DefaultCellStyle =
				{
					Alignment = alignment,
					Padding = new Padding( 10, 0, 10, 0 ),
					Format = format,
				},
				Width = width,
				Tag = schema,
			};
		}

		private void AddGridRows( SummaryCollection summaryCollection )
		{
			var sortedSchemas = summaryCollection.Schemas
										.Where( x => x.IsVisible )
										.OrderBy( x => x.SortOrder )
										.Select( x => x.Id )
										.ToArray();

			Func<SummaryRow, DataGridViewRow> createRow = r =>
			{
				var cells = r.Cells;

				// Single throws if a row has no cell, or more than one, for a visible schema id.
				var sortedCells = sortedSchemas.Select( s => cells.Single( c => c.Id == s ) );
				var row = new DataGridViewRow();
				row.CreateCells( this.grid, sortedCells.Select( x => x.Value ).ToArray() );
				row.Height = grid.RowTemplate.Height;
				return row;
			};

			var rows = summaryCollection.Rows.Select( createRow );

			grid.Rows.AddRange( rows.ToArray() );

			// 	最後に合計行を足す
			var sumRow = summaryCollection.SumRow;
			// The sum row goes through the same cell mapping, so it also needs exactly one cell
			// per visible schema.
			var sumGridRow = createRow( sumRow );

			// 	合計行は太字で表示しておく
			sumGridRow.DefaultCellStyle.Font = new Font( grid.DefaultCellStyle.Font, FontStyle.Bold );

			grid.Rows.Add( sumGridRow );
		}


		/// <summary>現在のグリッドと同じ内容をファイル出力します。</summary>
		/// <returns>ファイル作成に成功すればTrue</returns>
		public Boolean ExportCsv( string filePath, Encoding encoding )
		{
			// Returns true whenever the write completes; a failed write surfaces as an exception,
			// never as false.
			var allLines = CreateCsvInternal();

			File.WriteAllLines( filePath, allLines, encoding );

			return true;
		}

		/// <summary>現在表示しているグリッドをコピーできるようにクリップボードに保存します</summary>
		public Boolean CopyToClipBoard( Encoding encoding )
		{
			var allLines = CreateCsvInternal();

			Clipboard.SetText( string.Join( Environment.NewLine, allLines ) );

			return true;
		}


		/// <summary>
		/// Each element from CreateCsvFromGrid is joined with commas into one line, then any "
		/// 0:00:00" text is removed from that line.
		/// </summary>
		private IEnumerable<String> CreateCsvInternal()
		{
			//	行毎に、項目を , で連結リストにして、項目全部の行で1つの行リストにして返す

			return this.CreateCsvFromGrid( grid ).Select( x =>
			string.Join( ",", x ).Replace( " 0:00:00", string.Empty ) );
		}

		private void Grid_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
		{
			if ( Dgv.Has( sender, e ) == false ) return;

			try
			{
				var column = ((DataGridView)sender).Columns[e.ColumnIndex];
				var schema = ((SummaryFieldSchema)column.Tag);

				if ( schema.FieldKind == SummaryFieldKind.PercentValue )
				{
					// A null Value or unparsable text lands in the empty catch, leaving the cell
					// to default formatting.
					var value = Double.Parse( e.Value.ToString() );

					// Examples: 0.5 gives "0.50", 5.24 gives "5.2", 42.37 gives "42.4", 150.6
					// gives "151"; negative values take the under-1 branch.
					if ( value == 0 )
					{
						e.Value = "0";

					}
					else if ( value < 1 )
					{
						e.Value = value.ToString( "0.00" );
					}
					else if ( value < 10 )
					{
						e.Value = value.ToString( "#.0" );
					}
					else if ( value < 100 )
					{
						e.Value = value.ToString( "##.0" );
					}
					else
					{
						e.Value = value.ToString( "000" );
					}

					// Marks the string as final so the grid does not apply its own column
					// formatting to it.
					e.FormattingApplied = true;
				}
			}
			catch { }
		}

		private void grid_DataError( object sender, DataGridViewDataErrorEventArgs e ) { }	// 	通常動作ならとくに何も処理不要

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.grid = new DataGridView();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BackgroundColor = Color.FromArgb( 239, 246, 253 );
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point( 0, 0 );
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowTemplate.Height = 21;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new Size( 948, 588 );
			this.grid.TabIndex = 0;
			this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler( this.Grid_CellFormatting );
			this.grid.DataError += new DataGridViewDataErrorEventHandler( this.grid_DataError );
			// 
			// SummaryCommonGridControl
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.grid );
			this.Name = "SummaryCommonGridControl";
			this.Size = new Size( 948, 588 );
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout( false );
		}
	}
}
