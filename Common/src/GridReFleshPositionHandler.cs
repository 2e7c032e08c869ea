/*
 * Remembers a grid's selected row index and key so that a BindingSource's current row can be
 * restored after the list is reloaded. A caller assigns CurrentPrimaryKeyValue and calls
 * SetCurrent (or Set) before refreshing. It then passes the new keys to Move, which selects the
 * row whose key matches, or else the saved index clamped to the last row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    public class GridReFleshPositionHandler<T>
    {
        private readonly BindingSource _bindingSource;

        /// <summary>
        /// データグリッドの行番号
        /// </summary>
        public int GridRowIndex { get; set; }

        /// <summary>
        /// 行の特徴を示すキー要素
        /// </summary>
        public T PrimaryKeyValue { get; set; }

        /// <summary>
        /// 現在選択している行のキー要素
        /// </summary>
        public Func<T> CurrentPrimaryKeyValue { get; set; }

        public GridReFleshPositionHandler(BindingSource bindingSource)
        {
            _bindingSource = bindingSource;
        }

        public void SetCurrent()
        {
            GridRowIndex = _bindingSource.Position;
            // CurrentPrimaryKeyValue must be assigned before this call, because it is invoked
            // without a null check.
            PrimaryKeyValue = this.CurrentPrimaryKeyValue.Invoke();
        }

        public void Set(int gridRowIndex, T primaryKeyValue)
        {
            GridRowIndex = gridRowIndex;
            PrimaryKeyValue = primaryKeyValue;
        }

        public void Clear()
        {
            GridRowIndex = 0;
            PrimaryKeyValue = default(T);
        }



        /// <summary>
        /// フォーカス位置の復元を行う
        /// *復元するキーが見つからない場合、直前の行の位置を復元する
        /// *直前の行が無い場合、最上部の行の位置を復元する
        /// </summary>
        public void Move(IEnumerable<T> valueIndexPairs)
        {
            try
            {
                //参照が存在しない場合、何もしない。先に進めると実行時エラーになる。
                if (_bindingSource == null)
                {
                    return;
                }

                //全項目を非選択状態にした時、現在行が1行になるので抜けます。
                if (_bindingSource.Count <= 1)
                {
                    return;
                }

                // Each key is paired with its position. If the saved key appears more than once,
                // SingleOrDefault throws, the catch swallows it, and the position stays where it
                // was.
                var keyIndex = valueIndexPairs
                    .Select((x, idx) => new { Value = x, Idx = idx })
                    .SingleOrDefault(x => x.Value.Equals(this.PrimaryKeyValue));

                //キーが一致しない場合、行位置を復元
                var targetRowIndex = keyIndex == null
                    ? getMaxLimitIndex()
                    : keyIndex.Idx;

                //復元対象の行番号の位置を移動する
                _bindingSource.Position = targetRowIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 有効範囲 [0 ～ _bindingSource.Count - 1]の内で復元する
        /// </summary>
        private int getMaxLimitIndex()
        {
            var max = this._bindingSource.Count - 1;
            // For example, with Count 5 and a saved index of 7, max is 4, so row 4 is chosen; a
            // saved index of 2 stays 2.
            return this.GridRowIndex <= max ? this.GridRowIndex : max;
        }

    }
}
