/*
 * Remembers a grid's first visible row and column so the view can be restored after a reload: call
 * Save before the rows change and Release afterwards.
 */
using System.Windows.Forms;

namespace Common
{
    public class DataGridViewScrollManager
    {
        private readonly DataGridView _grid;

        private int _vIndex;
        private int _hIndex;

        public DataGridViewScrollManager(DataGridView grid)
        {
            _grid = grid;
        }

        public void Save()
        {
            // If reading fails, the saved position falls back to 0.
            try { _vIndex = _grid.FirstDisplayedScrollingRowIndex; } catch { _vIndex = 0; }
            try { _hIndex = _grid.FirstDisplayedScrollingColumnIndex; } catch { _hIndex = 0; }
        }

        public void Release()
        {
            // If a saved index no longer fits the grid, the setter throws and the error is
            // swallowed, which leaves the current position.
            try { _grid.FirstDisplayedScrollingRowIndex = _vIndex; } catch { }
            try { _grid.FirstDisplayedScrollingColumnIndex = _hIndex; } catch { }
        }
    }
}
