/*
 * Orders SummaryRow items by the decimal value of the cell whose Id equals SortSchemaId.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using WebService.Rest.Dto;

namespace DosingChecker.Summaries
{
	/// <summary>結果表示画面で、ソート順をRowViewを使わずに独自拡張した簡易ソート機能</summary>
	class SummaryCompare : IComparer<SummaryRow>
	{
		public Guid SortSchemaId { get; set; }

		public int Compare( SummaryRow x, SummaryRow y )
		{
			// A missing or non-numeric cell throws while sorting.
			var xv = decimal.Parse( x.Cells.Single( c => c.Id == SortSchemaId ).Value.ToString() );
			var yv = decimal.Parse( y.Cells.Single( c => c.Id == SortSchemaId ).Value.ToString() );

			if ( xv == yv )
			{
				return 0;
			}
			else if ( xv > yv )
			{
				return 1;
			}
			else
			{
				return -1;
			}
		}
	}

}
