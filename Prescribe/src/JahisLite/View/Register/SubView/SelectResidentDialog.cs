using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 薬情簡易版登録の対象入居者を選択する画面
    /// </summary>
    public class SelectResidentDialog : BaseClass
    {
        protected override string ThisName => "入居者選択";

        private readonly Guid _facilityId;
        private readonly ICommonMasterRepository _repository;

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

        /// <summary>
        /// 選択された入居者の行No。選択されずに閉じた場合はnull。
        /// </summary>
        public long? SelectResidentRowNo { get; private set; }

        /// <summary>
        /// Builds the columns and buttons only. The residents are fetched in Shown, so the dialog
        /// is already visible while the progress lock is up.
        /// </summary>
        public SelectResidentDialog(Guid facilityId, IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior)
        {
            _facilityId = facilityId;
            _repository = new CommonMasterRepository(illegalHttpStatusCodeBehavior);

            Text = "入居者選択";
            ClientSize = new Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;

            // The nameof values are both the column Name and the DataPropertyName, so they must
            // stay the property names of ResidentItem for the cells to bind.
            AddColumn(nameof(GetResidentMastersResponseDto.ResidentItem.LocalId), "入居者ID");
            AddColumn(nameof(GetResidentMastersResponseDto.ResidentItem.FullName), "氏名");
            AddColumn(nameof(GetResidentMastersResponseDto.ResidentItem.FullNamePhonetic), "フリガナ");
            AddColumn(nameof(GetResidentMastersResponseDto.ResidentItem.Room), "部屋");
            // Typed before the grid binds to it, as DictionaryResultList does.
            _bindingSource.DataSource = typeof(GetResidentMastersResponseDto.ResidentItem);
            _grid.DataSource = _bindingSource;
            _grid.CellDoubleClick += Grid_CellDoubleClick;

            var selectButton = new ucCommandButton { Text = "選択", Size = new Size(123, 47), BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue };
            selectButton.Click += (s, e) => CommitInternal();
            var closeButton = new ucCommandButton { Text = "閉じる", Size = new Size(123, 47), BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray };
            closeButton.Click += (s, e) => Close();
            // With RightToLeft, the control added first sits rightmost, so 閉じる ends up to the
            // right of 選択.
            var menu = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft };
            menu.Controls.Add(closeButton);
            menu.Controls.Add(selectButton);

            // The grid must be added before the menu. Docking runs in reverse order of the
            // collection, so the bottom menu is placed first and the Fill grid takes what is left.
            Controls.Add(_grid);
            Controls.Add(menu);

            Load += SelectResidentDialog_Load;
            Shown += SelectResidentDialog_Shown;
        }

        private void AddColumn(string propertyName, string headerText)
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = propertyName, DataPropertyName = propertyName, HeaderText = headerText });
        }

        private void SelectResidentDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>
        /// This is an async void handler, so every exception is caught here. Otherwise it would
        /// escape to the message loop.
        /// </summary>
        private async void SelectResidentDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                var result = await _repository.GetResidentMastersAsync(_facilityId, CancellationToken.None);
                // A failed status closes the dialog without a message. SelectResidentRowNo stays
                // null and DialogResult is not OK.
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                // 退所者を除き、フリガナ順に表示する
                _bindingSource.DataSource = (result.Result.Residents ?? Array.Empty<GetResidentMastersResponseDto.ResidentItem>())
                    .Where(x => x.IsAlive)
                    .OrderBy(x => x.FullNamePhonetic)
                    .ThenBy(x => x.Room)
                    .ToList();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                // This runs even after Close in the branches above, so the progress lock is always
                // released.
                InvisibleToProgressUnlock();
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click reports row index -1. Only cells that HasCell accepts commit.
            if (!DataGridViewHelper.HasCell(_grid, e.ColumnIndex, e.RowIndex))
            {
                return;
            }
            CommitInternal();
        }

        private void CommitInternal()
        {
            // Current is null while the list is empty or not yet loaded. 選択 then does nothing.
            if (!(_bindingSource.Current is GetResidentMastersResponseDto.ResidentItem resident))
            {
                return;
            }
            // This is set before DialogResult, so a caller that sees OK can read it.
            SelectResidentRowNo = resident.ResidentRowNo;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
