using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace Prescribe.JahisLite.View.Register.SubView
{
    public class HistoryExpireAllocationEditForm : BaseClass
    {
        protected override string ThisName => "割当編集";

        private PrescribeCommon.Jahis.Models.JahisInfo _loadedJahisInfo = null;
        private ExpireAllocationEditor.ExpireAllocationEditorViewModel _model = new ExpireAllocationEditor.ExpireAllocationEditorViewModel();

        private readonly Guid _facilityId;
        public readonly long CalledResidentRowNo;
        public readonly long CalledJahisInfoRowNo;

        private WebService.Rest.Repository.IJahisLiteRepository _repository;

        public HistoryExpireAllocationEditForm(Guid facilityId, long residentRowNo, long jahisInfoRowNo)
        {
            _facilityId = facilityId;
            CalledResidentRowNo = residentRowNo;
            CalledJahisInfoRowNo = jahisInfoRowNo;
            InitializeComponent();

            expireAllocationEditor1.VisibleOldDeallocation = false;
        }

        void HistoryExpireAllocationEditForm_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                _repository = new WebService.Rest.Repository.JahisLiteRepository(
                    new Config.BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this)
                );
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog("履歴割当条件設定画面初期化処理に失敗しました。");
                Close();
            }
        }

        async void HistoryExpireAllocationEditForm_Shown(object sender, EventArgs e)
        {
            try
            {
                progress.VisibleToProcessing();

                // 在庫引き当て条件取得
                var res = await _repository.BookLoadAsync(
                    _facilityId,
                    CalledResidentRowNo,
                    CalledJahisInfoRowNo,
                    CancellationToken.None
                );
                if (!res.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                var jahisInfo = PrescribeCommon.JsonNetHelper.FromJson<PrescribeCommon.Jahis.Models.JahisInfo>(res.Result.DataJson);
                PrescribeCommon.Jahis.JahisConverter.MapToObjectReferences(jahisInfo);

                var jahisAlloc = jahisInfo.LiteAllocation;

                _model = new ExpireAllocationEditor.ExpireAllocationEditorViewModel
                {
                    IsAllocation = jahisAlloc.Condition.ExpireAllocation,
                    FromKind = jahisAlloc.Condition.From.ExpireAllocationKind,
                    FromDate = jahisAlloc.Condition.From.ExpireDate,
                    ToKind = jahisAlloc.Condition.To.ExpireAllocationKind,
                    ToDate = jahisAlloc.Condition.To.ExpireDate
                };

                expireAllocationEditor1.SetData(_model);
                _loadedJahisInfo = jahisInfo;
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog("履歴割当条件設定画面表示処理に失敗しました。");
                Close();
            }
            finally
            {
                progress.InVisible();
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            if (_loadedJahisInfo == null)
                return;

            if (!expireAllocationEditor1.ValidateInput())
                return;

            try
            {
                progress.VisibleToProcessing();

                _loadedJahisInfo.EditState = PrescribeCommon.Jahis.ObjectEditState.Exist;
                _loadedJahisInfo.LiteAllocation.Condition.ExpireAllocation = _model.IsAllocation;
                _loadedJahisInfo.LiteAllocation.Condition.From.ExpireAllocationKind = _model.FromKind;
                _loadedJahisInfo.LiteAllocation.Condition.From.ExpireDate = _model.FromDate.Date;
                _loadedJahisInfo.LiteAllocation.Condition.To.ExpireAllocationKind = _model.ToKind;
                _loadedJahisInfo.LiteAllocation.Condition.To.ExpireDate = _model.ToDate.Date;

                var json = new WebService.Rest.Dto.JahisLiteSaveRestInDto
                {
                    JahisInfo = _loadedJahisInfo
                };

                var res = await _repository.SaveAsync(
                    _facilityId,
                    _loadedJahisInfo.ResidentRowNo,
                    json,
                    CancellationToken.None
                );
                if (!res.IsSuccessfulStatusCode)
                    return;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog(ErrorMessageResource.UpdateFailed);
                return;
            }
            finally
            {
                progress.InVisible();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(HistoryExpireAllocationEditForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.saveButton = new Common.ucCommandButton();
            this.closeButton = new Common.ucCommandButton();
            this.expireAllocationEditor1 = new Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.saveButton);
            this.flowLayoutPanel1.Controls.Add(this.closeButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(243, 239);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(543, 49);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.ActiveBackgroundImage")));
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.saveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saveButton.BackgroundImage")));
            this.saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.saveButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.DefaultBackgroundImage")));
            this.saveButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.DisabledBackgroundImage")));
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.HoverBackgtroundImage")));
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.ImagePerSize = 0.5F;
            this.saveButton.Location = new System.Drawing.Point(420, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(120, 42);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "更新";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.ActiveBackgroundImage")));
            this.closeButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.closeButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.DefaultBackgroundImage")));
            this.closeButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.DisabledBackgroundImage")));
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.HoverBackgtroundImage")));
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.ImagePerSize = 0.5F;
            this.closeButton.Location = new System.Drawing.Point(294, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(120, 42);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // expireAllocationEditor1
            // 
            this.expireAllocationEditor1.BackColor = System.Drawing.Color.White;
            this.expireAllocationEditor1.Location = new System.Drawing.Point(12, 12);
            this.expireAllocationEditor1.Name = "expireAllocationEditor1";
            this.expireAllocationEditor1.Size = new System.Drawing.Size(787, 221);
            this.expireAllocationEditor1.TabIndex = 3;
            this.expireAllocationEditor1.VisibleOldDeallocation = true;
            // 
            // HistoryExpireAllocationEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 294);
            this.ControlBox = false;
            this.Controls.Add(this.expireAllocationEditor1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(811, 333);
            this.MinimumSize = new System.Drawing.Size(811, 333);
            this.Name = "HistoryExpireAllocationEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "割当設定画面";
            this.Load += new System.EventHandler(this.HistoryExpireAllocationEditForm_Load);
            this.Shown += new System.EventHandler(this.HistoryExpireAllocationEditForm_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Common.ucCommandButton saveButton;
        private Common.ucCommandButton closeButton;
        private ExpireAllocationEditor expireAllocationEditor1;
    }
}
