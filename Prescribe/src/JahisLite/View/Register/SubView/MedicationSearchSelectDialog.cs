using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Prescribe.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 薬品名でデータマートを検索し、薬品を1件選択する画面
    /// </summary>
    public class MedicationSearchSelectDialog : BaseClass
    {
        /// <summary>
        /// 選択された薬品
        /// </summary>
        public class SelectedMedication
        {
            public string YjCode { get; set; }

            public string MedicaionName { get; set; }
        }

        protected override string ThisName => "薬品検索";

        private readonly TextBox _keywordTextBox = new TextBox { Dock = DockStyle.Fill, Font = new Font("MS UI Gothic", 11.25F), ImeMode = ImeMode.On };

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

        private readonly BindingSource _bindingSource = new BindingSource();

        private IJahisLiteRepository _repository;

        /// <summary>
        /// 選択された薬品。選択されずに閉じた場合はnull。
        /// </summary>
        public SelectedMedication Selected { get; private set; }

        public MedicationSearchSelectDialog()
        {
            Text = "薬品検索";
            ClientSize = new Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;

            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(DataMartDrugList.YjCode), DataPropertyName = nameof(DataMartDrugList.YjCode), HeaderText = "YJコード", FillWeight = 30 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(DataMartDrugList.DrugName), DataPropertyName = nameof(DataMartDrugList.DrugName), HeaderText = "薬品名称", FillWeight = 70 });
            // Typed before the grid binds to it, as DictionaryResultList does.
            _bindingSource.DataSource = typeof(DataMartDrugList);
            _grid.DataSource = _bindingSource;
            _grid.CellDoubleClick += Grid_CellDoubleClick;

            var searchButton = new ucCommandButton { Text = "検索", Dock = DockStyle.Right, Width = 100, BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue };
            searchButton.Click += async (s, e) => await SearchAsync();
            _keywordTextBox.KeyDown += async (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    await SearchAsync();
                }
            };
            var searchPanel = new Panel { Dock = DockStyle.Top, Height = 36, Padding = new Padding(3) };
            searchPanel.Controls.Add(_keywordTextBox);
            searchPanel.Controls.Add(searchButton);

            var selectButton = new ucCommandButton { Text = "選択", Size = new Size(123, 47), BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue };
            selectButton.Click += (s, e) => CommitInternal();
            var closeButton = new ucCommandButton { Text = "閉じる", Size = new Size(123, 47), BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray };
            closeButton.Click += (s, e) => Close();
            var menu = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft };
            menu.Controls.Add(closeButton);
            menu.Controls.Add(selectButton);

            Controls.Add(_grid);
            Controls.Add(searchPanel);
            Controls.Add(menu);

            Load += MedicationSearchSelectDialog_Load;
        }

        private void MedicationSearchSelectDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                _repository = new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async System.Threading.Tasks.Task SearchAsync()
        {
            var keyword = _keywordTextBox.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                ShowWarningDialog("検索キーワードが入力されていません。");
                return;
            }

            try
            {
                VisibleToProgressLock();
                var result = await _repository.DataMartDrugSearchAsync(DataMartDrugSearchType.Keyword, keyword, CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                if (result.Result.ResultKind != DataMartDrugSearchResponseKind.Success)
                {
                    ShowWarningDialog(result.Result.Message);
                    return;
                }

                _bindingSource.DataSource = result.Result.Data.DrugList.ToList();
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("薬品の検索に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!DataGridViewHelper.HasCell(_grid, e.ColumnIndex, e.RowIndex))
            {
                return;
            }
            CommitInternal();
        }

        private void CommitInternal()
        {
            if (!(_bindingSource.Current is DataMartDrugList drug))
            {
                return;
            }
            Selected = new SelectedMedication { YjCode = drug.YjCode, MedicaionName = drug.DrugName };
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
