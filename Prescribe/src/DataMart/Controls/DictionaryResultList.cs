using System.Drawing;
using System.Windows.Forms;
using Prescribe.DataMart.Models;

namespace Prescribe.DataMart.Controls
{
    /// <summary>
    /// 薬検索結果の一覧。行を選ぶと選んだ薬を通知します。
    /// </summary>
    public class DictionaryResultList : UserControl
    {
        /// <summary>
        /// 薬が選択された時のイベントハンドラ
        /// </summary>
        public delegate void SelectMedicineEventHandler(string yjCode, string medicineName);

        /// <summary>
        /// 薬が選択された時に発生します
        /// </summary>
        public event SelectMedicineEventHandler SelectMedicineEvent;

        private readonly BindingSource _bindingSource = new BindingSource();

        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            MultiSelect = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = Color.White,
        };

        public DictionaryResultList()
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(DrugListViewModel.DrugName), DataPropertyName = nameof(DrugListViewModel.DrugName), HeaderText = "薬品名称", FillWeight = 75 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(DrugListViewModel.YjCode), DataPropertyName = nameof(DrugListViewModel.YjCode), HeaderText = "YJコード", FillWeight = 25 });
            // The list is typed before the grid binds to it; under Mono a grid first bound to an
            // untyped list shows no values in its bound columns afterwards.
            _bindingSource.DataSource = typeof(DrugListViewModel);
            _grid.DataSource = _bindingSource;
            _grid.CellClick += Grid_CellClick;
            Controls.Add(_grid);
        }

        /// <summary>
        /// 一覧を表示します。選択は通知しません。
        /// </summary>
        public void SetData(DrugListViewModel[] list)
        {
            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            _bindingSource.Position = 0;
            _bindingSource.DataSource = list;
            _grid.ClearSelection();
        }

        /// <summary>
        /// 一覧を空にします。
        /// </summary>
        public void Clear()
        {
            _bindingSource.DataSource = typeof(DrugListViewModel);
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _grid.Rows.Count)
            {
                return;
            }

            if (!(_grid.Rows[e.RowIndex].DataBoundItem is DrugListViewModel drug))
            {
                return;
            }

            SelectMedicineEvent?.Invoke(drug.YjCode, drug.DrugName);
        }
    }
}
