/*
 * Shows and edits the allow or deny state of each permission for one facility in a grid. ReFlesh
 * or the refresh button loads the facility's permissions through the management repository.
 * SetToUi then rebuilds the grid with a header row for each category, followed by one row for each
 * of that category's permissions, and stores the loaded item in each permission row's Tag.
 * Clicking a row's allow or deny button cell sets that row's boolean value cell, and
 * CellFormatting draws the boolean as text. Saving compares each row with its Tag's IsAllow, sends
 * only the changed ids, and reloads after a successful save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    public class MobileFacilityPermissionsControl : BaseUserControl, IManagementControl
    {
        private readonly IManagementRepository _repository;
        /// <summary>
        /// Holds the last successfully loaded response. It is replaced only when a load succeeds.
        /// </summary>
        private MobileFacilityAllocationPermissionsRestOutDto _response;

        private IContainer components = null;
        private ucCommandButton SaveButton;
        private DataGridView grid;
        private DataGridViewTextBoxColumn PermissionIdColumn;
        private DataGridViewTextBoxColumn PermissionKeyColumn;
        private DataGridViewTextBoxColumn PermissionValueColumn;
        private DataGridViewButtonColumn PermissionAllowButtonColumn;
        private DataGridViewButtonColumn PermissionDenyColumn;
        private DataGridViewTextBoxColumn PermissionEmptyColumn;
        private Label facilityNameLabel;
        private ucCommandButton ReFleshButton;

        public IContentProgress Progress { get; set; }

        public IFacilitySelector CurrentFacility { get; set; }

        public ManagementKind Kind => ManagementKind.NextMobileFacilityPermissions;

        public MobileFacilityPermissionsControl()
        {
            this.InitializeComponent();
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            Initialize();

            // Save stays hidden until a successful load sets it from the response's CanSave flag.
            this.SaveButton.Visible = false;
        }

        public async Task ReFlesh()
        {
            // SingleOrDefault throws if two approved facilities share the id. If none matches, the
            // null-conditional access leaves the label text null, so the label shows nothing.
            this.facilityNameLabel.Text = LoginInfo.GetInstance().LoginArea.ApprovedFacilities.SingleOrDefault(x => x.FacilityId == this.CurrentFacility.FacilityId)?.FacilityName;

            try
            {
                this.Progress?.VisibleProgress();
                await this.ReFleshInternal();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, System.Reflection.MethodInfo.GetCurrentMethod(), false);
                this.ShowErrorDialog(MessageResource.ViewReFleshFailed);
            }
            finally
            {
                this.Progress?.HiddenProgress();
            }
        }

        private async Task ReFleshInternal()
        {
            // With CancellationToken.None, the load cannot be cancelled from here.
            var result = await this._repository.NextMobileFacilityAllocationPermissionsLoadAsync(this.CurrentFacility.FacilityId, System.Threading.CancellationToken.None);

            // エラー動作はデフォルトのままでいじらない
            if (!result.IsSuccessfulStatusCode)
            {
                // On a failed status the grid, _response and the Save button keep their previous
                // state.
                return;
            }

            this._response = result.Result;
            this.SetToUi(this._response);
        }

        private void SetToUi(MobileFacilityAllocationPermissionsRestOutDto p)
        {
            // Save appears only when the server reports that this facility's permissions can be
            // saved.
            this.SaveButton.Visible = p.CanSave;

            // カテゴリに設定されているヘッダー行を追加
            System.Windows.Forms.DataGridViewRow CreateHeader(string categoryName)
            {
                var row = new System.Windows.Forms.DataGridViewRow();
                row.CreateCells(this.grid);
                row.Height = 30;
                // A null Id is what marks this as a header row. GetEditPermissions,
                // CellContentClick and CellFormatting all check that Id cell to skip header rows,
                // and the empty strings leave the header's button cells without captions.
                row.SetValues(null, categoryName, null, string.Empty, string.Empty);
                row.DefaultCellStyle.BackColor = System.Drawing.Color.Aquamarine;
                row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                row.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Aquamarine;
                row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                return row;
            }

            // Clearing first keeps repeated loads from appending duplicate rows.
            this.grid.Rows.Clear();

            var rows =new List<DataGridViewRow>();

            foreach(var c in p.Categories)
            {
                // カテゴリのヘッダー
                rows.Add(CreateHeader(c.Name));

                // 権限
                foreach(var details in c.Permissions)
                {
                    var row = new System.Windows.Forms.DataGridViewRow();
                    row.CreateCells(this.grid);
                    row.Height = 30;

                    // Values map in column order to Id, Key, Value, the allow button and the deny
                    // button. Value starts as the server's IsAllow, and the Tag keeps the loaded
                    // item as the baseline for the save comparison.
                    row.SetValues(details.Id, details.Name, details.IsAllow, "許可", "拒否");            
                    row.Tag = details;

                    rows.Add(row);
                }
            }
 
            // Adding every row in one AddRange call lets the grid take the new rows in a single
            // batch.
            this.grid.Rows.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Collects only the rows whose value cell now differs from the IsAllow that was loaded,
        /// split by the new state.
        /// </summary>
        private (Guid[] AllowPermissions, Guid[] DenyPermissions) GetEditPermissions()
        {
            var allowPermissions = new List<Guid>();
            var denyPermissions = new List<Guid>();

            foreach (DataGridViewRow row in this.grid.Rows)
            {
                if(row.Cells[0].Value == null)
                {
                    // カテゴリー名
                    continue;
                }

                // Only permission rows reach this point, and their value cell always holds a bool
                // set by SetToUi or by the button clicks.
                var editIsAllow = (bool)row.Cells[2].Value;
                var details = (MobileFacilityAllocationPermissionsRestOutDto.PermissionRestItem)row.Tag;

                // Example: if the loaded IsAllow is true and the user clicks deny and then allow,
                // the cell is true again, so the id is sent in neither array.
                if(editIsAllow == details.IsAllow)
                {
                    // 変更していない
                    continue;
                }

                if(editIsAllow)
                {
                    allowPermissions.Add(details.Id);
                }
                else
                {
                    denyPermissions.Add(details.Id);
                }
            }

            return (allowPermissions.ToArray(), denyPermissions.ToArray());
        }

        /// <summary>
        /// 再表示ボタンをクリックした時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            // Unlike ReFlesh, this handler reloads the grid but leaves the facility name label as
            // it is.
            try
            {
                this.Progress?.VisibleProgress();
                await this.ReFleshInternal();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, System.Reflection.MethodInfo.GetCurrentMethod(), false);
                ShowErrorDialog(MessageResource.ViewReFleshFailed);
            }
            finally
            {
                this.Progress?.HiddenProgress();
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                var editPermissions = this.GetEditPermissions();

                // If nothing changed, the user is told so and the method returns without asking
                // for confirmation or calling the server.
                if (!editPermissions.AllowPermissions.Any() && !editPermissions.DenyPermissions.Any())
                {
                    this.ShowInfoDialog("変更箇所が存在しません。");
                    return;
                }

                if (this.ShowOkCancelDialogIsCancel(MessageResource.UpdateConfirm)) { return; }

                var newValues = new MobileFacilityAllocationPermissionsSaveRestInDto
                {
                    AllowPermissions = editPermissions.AllowPermissions,
                    DenyPermissions = editPermissions.DenyPermissions,
                };

                // Progress is shown only after the confirmation dialog, and the finally block
                // hides it on every path.
                this.Progress?.VisibleProgress();

                var result =  await _repository.NextMobileFacilityAllocationPermissionsSaveAsync(this.CurrentFacility.FacilityId, newValues, System.Threading.CancellationToken.None);

                if (!result.IsSuccessfulStatusCode)
                {
                    // A failed save returns without reloading, so the user's edits stay in the
                    // grid.
                    return;
                }

                // Reloading after a save resets every row's Tag baseline to the saved state, so an
                // immediate second save finds no changes.
                await this.ReFleshInternal();
            }
            catch (Exception ex)
            {
                // Save failures show the exception's own message instead of the fixed
                // refresh-failure message.
                this.ShowErrorDialog(ex.Message);
            }
            finally
            {
                this.Progress?.HiddenProgress();
            }
        }

        private void PermissionGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = (DataGridView)sender;

            if (Dgv.Nothing(dgv, e))
            {
                return;
            }

            var columnName = Dgv.ColumnName(this.grid, e);

            // Header rows have a null Id cell, so clicks on their empty button cells are ignored.
            if(dgv.Rows[e.RowIndex].Cells[nameof(PermissionIdColumn)].Value == null)
            {
                return;
            }

            // These comparisons depend on each column's designer Name matching its field name,
            // which nameof produces.
            if (string.Equals(columnName, nameof(PermissionAllowButtonColumn)))
            {
                dgv.Rows[e.RowIndex].Cells[nameof(PermissionValueColumn)].Value = true;
            }
            else if (string.Equals(columnName, nameof(PermissionDenyColumn)))
            {
                dgv.Rows[e.RowIndex].Cells[nameof(PermissionValueColumn)].Value = false;
            }
        }

        private void PermissionGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var dgv = (DataGridView)sender;

            if (Dgv.Nothing(dgv, e))
            {
                return;
            }

            var columnName = Dgv.ColumnName(dgv, e);

            if (string.Equals(columnName, nameof(PermissionValueColumn)))
            {
                // Cell 2 is the value column. It holds null on header rows and a bool on
                // permission rows.
                var value = (bool?)dgv.Rows[e.RowIndex].Cells[2].Value;

                if(value == null)
                {
                    // カテゴリー名の場合
                    e.Value = string.Empty;
                }
                else if (value.Value)
                {
                    e.Value = "許可";
                }
                else
                {
                    // A denied permission is drawn as a dash instead of the deny caption.
                    e.Value = "-";
                }

                // Setting FormattingApplied stops the grid from converting the raw bool value
                // itself.
                e.FormattingApplied = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, so the allow and deny button cells, through CellContentClick, are
        /// the only way to change a value. Each column's Name must stay equal to its field name for
        /// the lookups by name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MobileFacilityPermissionsControl));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.SaveButton = new ucCommandButton();
            this.grid = new DataGridView();
            this.PermissionIdColumn = new DataGridViewTextBoxColumn();
            this.PermissionKeyColumn = new DataGridViewTextBoxColumn();
            this.PermissionValueColumn = new DataGridViewTextBoxColumn();
            this.PermissionAllowButtonColumn = new DataGridViewButtonColumn();
            this.PermissionDenyColumn = new DataGridViewButtonColumn();
            this.PermissionEmptyColumn = new DataGridViewTextBoxColumn();
            this.facilityNameLabel = new Label();
            this.ReFleshButton = new ucCommandButton();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.SaveButton.BackgroundImage = ((Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.None;
            this.SaveButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new Font("メイリオ", 12F);
            this.SaveButton.ForeColor = Color.White;
            this.SaveButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new Point(828, 597);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(120, 42);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "更新";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grid.BackgroundColor = Color.White;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.PermissionIdColumn,
            this.PermissionKeyColumn,
            this.PermissionValueColumn,
            this.PermissionAllowButtonColumn,
            this.PermissionDenyColumn,
            this.PermissionEmptyColumn});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle1;
            this.grid.Location = new Point(3, 45);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 30;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(945, 546);
            this.grid.TabIndex = 3;
            this.grid.CellContentClick += new DataGridViewCellEventHandler(this.PermissionGrid_CellContentClick);
            this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.PermissionGrid_CellFormatting);
            // 
            // PermissionIdColumn
            // 
            this.PermissionIdColumn.HeaderText = "Id";
            this.PermissionIdColumn.Name = "PermissionIdColumn";
            this.PermissionIdColumn.ReadOnly = true;
            this.PermissionIdColumn.Visible = false;
            // 
            // PermissionKeyColumn
            // 
            this.PermissionKeyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.PermissionKeyColumn.HeaderText = "Key";
            this.PermissionKeyColumn.MinimumWidth = 300;
            this.PermissionKeyColumn.Name = "PermissionKeyColumn";
            this.PermissionKeyColumn.ReadOnly = true;
            this.PermissionKeyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PermissionKeyColumn.Width = 300;
            // 
            // PermissionValueColumn
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.PermissionValueColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.PermissionValueColumn.HeaderText = "Value";
            this.PermissionValueColumn.MinimumWidth = 100;
            this.PermissionValueColumn.Name = "PermissionValueColumn";
            this.PermissionValueColumn.ReadOnly = true;
            this.PermissionValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // PermissionAllowButtonColumn
            // 
            this.PermissionAllowButtonColumn.HeaderText = "許可";
            this.PermissionAllowButtonColumn.MinimumWidth = 100;
            this.PermissionAllowButtonColumn.Name = "PermissionAllowButtonColumn";
            this.PermissionAllowButtonColumn.ReadOnly = true;
            this.PermissionAllowButtonColumn.Resizable = DataGridViewTriState.True;
            this.PermissionAllowButtonColumn.Text = "許可";
            // 
            // PermissionDenyColumn
            // 
            this.PermissionDenyColumn.HeaderText = "拒否";
            this.PermissionDenyColumn.MinimumWidth = 100;
            this.PermissionDenyColumn.Name = "PermissionDenyColumn";
            this.PermissionDenyColumn.ReadOnly = true;
            this.PermissionDenyColumn.Resizable = DataGridViewTriState.True;
            this.PermissionDenyColumn.Text = "拒否";
            // 
            // PermissionEmptyColumn
            // 
            this.PermissionEmptyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.PermissionEmptyColumn.HeaderText = "Empty";
            this.PermissionEmptyColumn.Name = "PermissionEmptyColumn";
            this.PermissionEmptyColumn.ReadOnly = true;
            this.PermissionEmptyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.Font = new Font("ＭＳ ゴシック", 14F);
            this.facilityNameLabel.Location = new Point(4, 7);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new Size(582, 26);
            this.facilityNameLabel.TabIndex = 4;
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
            this.ReFleshButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ReFleshButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.ReFleshButton.BackgroundImage = ((Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
            this.ReFleshButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = ucCommandButton.IconType.None;
            this.ReFleshButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
            this.ReFleshButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = FlatStyle.Flat;
            this.ReFleshButton.Font = new Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = Color.White;
            this.ReFleshButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
            this.ReFleshButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.ReFleshButton.ImagePerSize = 0.5F;
            this.ReFleshButton.Location = new Point(821, 0);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new Size(120, 33);
            this.ReFleshButton.TabIndex = 5;
            this.ReFleshButton.Text = "再表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new EventHandler(this.ReFleshButton_Click);
            // 
            // MobileFacilityPermissionsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.facilityNameLabel);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.SaveButton);
            this.Name = "MobileFacilityPermissionsControl";
            this.Size = new Size(951, 644);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
