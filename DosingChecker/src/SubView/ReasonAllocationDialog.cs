/*
 * Shows a Windows Forms dialog that sets one reason and free-text remarks on a set of dosing rows
 * for a facility. On Load it re-wires the save and close handlers and asks the plan repository for
 * the reason masters. Convert turns them into combo entries, and the previous reason is selected
 * again, with its remarks restored. The server result decides whether the staff panel and the save
 * button appear. The updater's staff id comes from a linked login account or from the staff
 * selection dialog. Save checks staff, bulk confirmation and removed-reason selection before
 * posting, and sets DialogResult OK only when the save succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DosingChecker.Config;

using WebService.Rest.Config;
using WebService.Rest.Repository;
using WebService.Rest.Dto;

namespace DosingChecker.SubView
{
  public class ReasonAllocationDialog : Common.BaseClass
  {
    /// <summary>
    /// 特記事項の最大長
    /// </summary>
    public const int RemarksLenMax = 255;

    /// <summary>
    /// InternalSaveAsync sets this to true as soon as a save is attempted, and nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool IsChanged { get; set; }

    /// <summary>
    /// Planリポジトリ
    /// </summary>
    private readonly IPlanRepository _repository;

    /// <summary>
    /// 施設id
    /// </summary>
    private readonly Guid _facilityId;

    /// <summary>
    /// 内服薬一覧のrow(主キーrow)
    /// </summary>
    private readonly long[] _dosingRowNoes;

    /// <summary>
    /// 一覧選択分
    /// </summary>
    private readonly long? _beforeReasonRowNo;
    /// <summary>
    /// Used only as the Name of the removed placeholder entry that Convert adds when the previous
    /// row is missing from the masters.
    /// </summary>
    private readonly string _beforeReason;
    /// <summary>
    /// Written into remarksTextBox only after the combo has loaded successfully.
    /// </summary>
    private readonly string _beforeRemarks;

    /// <summary>
    /// 複数入居者の理由一括登録か？
    /// </summary>
    private readonly bool _manyResident;

    /// <summary>
    /// 複数入居者の理由一括登録時の確認処理
    /// </summary>
    private bool _requiredStaff;

    /// <summary>
    /// 表示選択時使用
    /// 初期化時を使用している
    /// </summary>
    private Guid? _selectStaffId;

    /// <summary>
    /// コンポーネント デザイナー変数です。
    /// </summary>
    private IContainer components;

    private Panel staffPanel;
    private Common.ucCommandButton SelectStaffButton;
    private TextBox staffTextBox;
    private Label staffLabel;
    private Panel reasonPanel;
    private TextBox remarksTextBox;
    private Label remarksLabel;
    private Label reasonLabel;
    private ComboBox reasonComboBox;
    private Common.ucCommandButton CloseButton;
    private Common.ucCommandButton SaveButton;
    private BindingSource reasonBindingSource;
    private System.Windows.Forms.Label migrateLabel;

    /// <summary>
    /// 服用に関する特記事項（文言検索、複数入居者の理由一括登録）でのinstanceが必要
    /// 複数入居者の理由一括登録に関しては_manyResidentで制御が可能
    /// </summary>
    /// <param name="facilityId"></param>
    /// <param name="dosingRowNoes"></param>
    /// <param name="reasonRowNo"></param>
    /// <param name="reason"></param>
    /// <param name="remarks"></param>
    /// <param name="manyResident"></param>
    public ReasonAllocationDialog
    (
      Guid facilityId, long[] dosingRowNoes, long? reasonRowNo, string reason, string remarks, bool manyResident
    )
    {
      // Must run first, because the following lines touch remarksTextBox, staffPanel and
      // SaveButton.
      InitializeComponent();

      _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
      _facilityId = facilityId;
      _dosingRowNoes = dosingRowNoes;
      _beforeReasonRowNo = reasonRowNo;
      _beforeReason = reason;
      _beforeRemarks = remarks;
      _manyResident = manyResident;

      // 特記事項最大長       
      remarksTextBox.MaxLength = RemarksLenMax;

      // 仮非表示にする
      staffPanel.Visible = SaveButton.Visible = false;
    }

    /// <summary>
    /// Order matters: the combo must load before the remarks and staff are restored. If loading
    /// fails, the form closes before either step runs.
    /// </summary>
    private async void ReasonAllocationDialog_Load(object sender, EventArgs e)
    {
      try
      {
        // ボタンイベントの重複登録の無効化を行う
        Init
        (
          () =>
          {
            // The first delegate detaches the save and close handlers. The second detaches and
            // re-attaches them, so each button fires its handler once even though
            // InitializeComponent already wired them.
            SaveButton.Click -= SaveButton_Click;
            CloseButton.Click -= CloseButton_Click;
          },
          () =>
          {
            SaveButton.Click -= SaveButton_Click;
            SaveButton.Click += SaveButton_Click;

            CloseButton.Click -= CloseButton_Click;
            CloseButton.Click += CloseButton_Click;
          }
        );
        // The progress lock is released in finally on every path, including the early Close after
        // a failed combo load.
        VisibleToProgressLock();

        // Combo初期化
        if (!await InitializeReasonComboBoxAsync())
        {
          // A non-success status closes the form without an error dialog from this method. Only an
          // exception reaches the catch below.
          Close();
          return;
        }

        // 現在入力されている特記事項を直前のモノに戻す
        remarksTextBox.Text = _beforeRemarks;

        // 職員がアカウントひもづいている場合は職員を設定する
        if (Common.LoginInfo.GetInstance().LoginArea.HasStaffAccount)
        {
          // This is set only for a linked account, and staffTextBox stays blank in that case.
          // Otherwise the id stays null until the staff dialog picks someone.
          _selectStaffId = Common.LoginInfo.GetInstance().LoginArea.StaffId;
        }
      }
      catch (Exception ex)
      {
        // 画面起動失敗時は閉じる
        LogInitializeError(ex, MethodBase.GetCurrentMethod());
        ShowErrorDialog(Common.ErrorMessageResource.FormInitializeError);
        Close();
      }
      finally
      {
        InvisibleToProgressUnlock();
      }
    }

    /// <summary>
    /// Returns false only for a non-success status code. Exceptions from the request or from Single
    /// propagate to the Load handler's catch.
    /// </summary>
    private async Task<bool> InitializeReasonComboBoxAsync()
    {
      var restResult = await _repository.ReasonAllocationInitializeAsync(_facilityId, CancellationToken.None);
      {
        if (!restResult.IsSuccessfulStatusCode)
        {
          return false;
        }
      }

      var reasons = Convert(restResult.Result.Items);

      // 選択された理由のcombo表示位置の設定
      reasonBindingSource.DataSource = reasons;
      // Resetting to 0 selects the empty entry first, so a missing or non-positive previous row
      // leaves "no reason" selected.
      reasonBindingSource.Position = 0;
      // A null or non-positive previous row leaves the empty entry at index 0 selected.
      if ((_beforeReasonRowNo ?? 0) > 0)
      {
        // Single throws when no row matches or when more than one does. Convert adds a removed
        // entry for a missing row, so a match is normally present. A duplicate Row in the backend
        // items would still throw here, and Load would then close the form.
        reasonBindingSource.Position = reasons
          .Select((x, idx) => new { Model = x, Index = idx })
          .Single(x => x.Model.Row == (_beforeReasonRowNo ?? 0L)).Index;
      }

      // 職員選択パネルの表示制御
      _requiredStaff = restResult.Result.RequiredStaff;
      // The panel is hidden when the login has a staff account, because Load already takes that
      // account's StaffId as the updater.
      staffPanel.Visible = _requiredStaff && Common.LoginInfo.GetInstance().LoginArea.HasStaffAccount == false;

      // 保存可能判定
      SaveButton.Visible = restResult.Result.CanSave;
      // Returning true lets Load go on to restore the remarks and the staff id.
      return true;
    }

    /// <summary>
    /// Builds the combo list in this order: an empty entry, an optional removed placeholder, then
    /// the sources sorted by Order. Example: sources Row 5 with Order 2 and Row 7 with Order 1, and
    /// previous row 9. The result is [empty Row 0, removed Row 9, Row 7, Row 5], and the position
    /// becomes 1.
    /// </summary>
    private ReasonBindModel[] Convert(ReasonAllocationInitializeRestOutDto.ReasonMastersRestItem[] sources)
    {
      // Index 0 is always an empty entry with Guid.Empty and Row 0. Position 0 therefore means "no
      // reason", and saving it sends ReasonId Guid.Empty.
      var masters = new System.Collections.Generic.List<ReasonBindModel>()
      {
        new ReasonBindModel()
        {
          Id = Guid.Empty,
          Row = 0,
          Name = string.Empty,
          IsEmpty = true,
          IsRemove = false,
        }
      };

      // 基本的にありえない状況だけど
      // 理由未設定でなく選択された理由がコード設定にないときは
      // 削除済みの増設の項目を選択済み状態にする
      if ((_beforeReasonRowNo ?? 0) > 0 && sources.All(x => x.Row != (_beforeReasonRowNo ?? 0L)))
      {
        // The placeholder carries Id Guid.Empty and IsRemove true. SaveButton_Click refuses to
        // save while it is selected, so the user must pick a live reason or the empty entry.
        masters.Add
        (
          new ReasonBindModel()
          {
            Id = Guid.Empty,
            Row = _beforeReasonRowNo ?? 0L,
            Name = _beforeReason,
            IsEmpty = false,
            IsRemove = true,
          }
        );
      }

      // 残りの項目を順序にそって配置
      masters.AddRange
        (
          sources
            .OrderBy(x => x.Order)
            .Select
            (
              x => new ReasonBindModel()
              {
                Id = x.Id,
                Row = x.Row,
                Name = x.Name,
                IsEmpty = false,
                IsRemove = false,
              }
            )
        );
      return masters.ToArray();
    }

    /// <summary>
    /// The current _selectStaffId is passed as the preselection. Any exception is only logged, and
    /// the previous selection is kept.
    /// </summary>
    private void SelectStaffButton_Click(object sender, EventArgs e)
    {
      try
      {
        // 選択結果がOKの場合では情報を画面に反映
        using (var dialog = new StaffSelectCommonDialog(_facilityId, _selectStaffId))
        {
          if (dialog.ShowDialog(this) != DialogResult.OK) return;

          // 変更点を反映
          var model = dialog.SelectedStaff;
          // The staff dialog returns Guid.Empty for no selection; it is stored as null so the
          // required-staff check treats both the same.
          _selectStaffId = model.StaffUid == Guid.Empty ? (Guid?)null : model.StaffUid;
          // The name is shown even when the choice maps to null.
          staffTextBox.Text = model.FullName;
        }
      }
      catch (Exception ex)
      {
        LogError(ex, MethodBase.GetCurrentMethod(), "職員選択でエラーが発生しました。");
      }
    }

    /// <summary>
    /// The checks run in this order: staff, bulk confirmation, removed reason, then the request.
    /// Any failed check returns and leaves the dialog open.
    /// </summary>
    private async void SaveButton_Click(object sender, EventArgs e)
    {
      // Treats a null id and Guid.Empty alike as no staff. The staff dialog maps an Empty choice
      // to null, and the Load handler only fills the id from a linked account.
      if (_requiredStaff && (_selectStaffId ?? Guid.Empty) == Guid.Empty)
      {
        ShowWarningDialog("職員が指定されていません。");
        return;
      }
      // Bulk updates across several residents need an explicit yes; answering no leaves the dialog
      // open.
      if (_manyResident && ShowYesNoDialogIsNo("複数の入居者が選択されていますが理由一括登録を続行しますか？"))
      {
        return;
      }

      // Current is never null here, because Convert always puts the empty entry at index 0.
      var model = (ReasonBindModel)reasonBindingSource.Current;
      if (model.IsRemove)
      {
        ShowWarningDialog("削除済の理由が選択されている場合は、更新処理を行うことができません。");
        return;
      }
      try
      {
        VisibleToProgressLock();
        // A failed status code returns before DialogResult is set, so the dialog stays open. An
        // exception is logged and shown, and the dialog also stays open.
        if (!await InternalSaveAsync(model)) return;
      }
      catch (Exception ex)
      {
        LogError(ex, MethodBase.GetCurrentMethod(), Common.ErrorMessageResource.UpdateFailed);
        ShowErrorDialog(Common.ErrorMessageResource.UpdateFailed);
        return;
      }
      finally
      {
        InvisibleToProgressUnlock();
      }

      // Reached only after a successful save. Setting DialogResult closes a modal dialog with OK.
      DialogResult = DialogResult.OK;
    }

    private async Task<bool> InternalSaveAsync(ReasonBindModel m)
    {
      // The flag is set before the request, so it is true even when the save fails or throws.
      IsChanged = true;

      // The remarks are sent as typed, limited to 255 characters by MaxLength. StaffId may be null
      // when staff is not required. ReasonId is Guid.Empty when the empty entry is chosen.
      var restInDto = new ReasonAllocationSaveRestInDto()
      {
        DosingRowNoes = _dosingRowNoes,
        ReasonId = m.Id,
        StaffId = _selectStaffId,
        Remarks = remarksTextBox.Text,
      };
      // CancellationToken.None means closing the dialog cannot cancel a request that is already
      // running.
      var restResult = await _repository.ReasonAllocationSaveAsync(_facilityId, restInDto, CancellationToken.None);
      return restResult.IsSuccessfulStatusCode;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
      // Closes without DialogResult OK, so the caller can only learn of an earlier failed save
      // attempt through IsChanged.
      Close();
    }

    /// <summary>
    /// components owns reasonBindingSource, so it is disposed along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The Click subscriptions made here are the same ones that the Init delegates in the Load
    /// handler detach and re-attach.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(ReasonAllocationDialog));
      staffPanel = new Panel();
      SelectStaffButton = new Common.ucCommandButton();
      staffTextBox = new TextBox();
      staffLabel = new Label();
      reasonPanel = new Panel();
      reasonLabel = new Label();
      remarksTextBox = new TextBox();
      reasonComboBox = new ComboBox();
      reasonBindingSource = new BindingSource(components);
      remarksLabel = new Label();
      CloseButton = new Common.ucCommandButton();
      SaveButton = new Common.ucCommandButton();
      migrateLabel = new Label();
      staffPanel.SuspendLayout();
      reasonPanel.SuspendLayout();
      ((ISupportInitialize)reasonBindingSource).BeginInit();
      SuspendLayout();
      // 
      // staffPanel
      // 
      staffPanel.Controls.Add(SelectStaffButton);
      staffPanel.Controls.Add(staffTextBox);
      staffPanel.Controls.Add(staffLabel);
      staffPanel.Location = new Point(12, 309);
      staffPanel.Name = "staffPanel";
      staffPanel.Size = new Size(544, 63);
      staffPanel.TabIndex = 5;
      // 
      // SelectStaffButton
      // 
      SelectStaffButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("SelectStaffButton.ActiveBackgroundImage");
      SelectStaffButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
      SelectStaffButton.BackgroundImage = (Image)resources.GetObject("SelectStaffButton.BackgroundImage");
      SelectStaffButton.BackgroundImageLayout = ImageLayout.Stretch;
      SelectStaffButton.CustomIcon = Common.ucCommandButton.IconType.None;
      SelectStaffButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("SelectStaffButton.DefaultBackgroundImage");
      SelectStaffButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("SelectStaffButton.DisabledBackgroundImage");
      SelectStaffButton.FlatAppearance.BorderSize = 0;
      SelectStaffButton.FlatStyle = FlatStyle.Flat;
      SelectStaffButton.Font = new Font("メイリオ", 10F);
      SelectStaffButton.ForeColor = Color.Black;
      SelectStaffButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("SelectStaffButton.HoverBackgtroundImage");
      SelectStaffButton.ImageAlign = ContentAlignment.MiddleLeft;
      SelectStaffButton.ImagePerSize = 0.5F;
      SelectStaffButton.Location = new Point(464, 11);
      SelectStaffButton.Name = "SelectStaffButton";
      SelectStaffButton.Size = new Size(63, 36);
      SelectStaffButton.TabIndex = 4;
      SelectStaffButton.Text = "選択";
      SelectStaffButton.UseVisualStyleBackColor = true;
      SelectStaffButton.Click += new EventHandler(SelectStaffButton_Click);
      // 
      // staffTextBox
      // 
      staffTextBox.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      staffTextBox.Location = new Point(111, 18);
      staffTextBox.Name = "staffTextBox";
      staffTextBox.ReadOnly = true;
      staffTextBox.Size = new Size(336, 23);
      staffTextBox.TabIndex = 9;
      // 
      // staffLabel
      // 
      staffLabel.AutoSize = true;
      staffLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      staffLabel.Location = new Point(23, 21);
      staffLabel.Name = "staffLabel";
      staffLabel.Size = new Size(72, 16);
      staffLabel.TabIndex = 8;
      staffLabel.Text = "更新職員";
      // 
      // reasonPanel
      // 
      reasonPanel.Controls.Add(reasonLabel);
      reasonPanel.Controls.Add(remarksTextBox);
      reasonPanel.Controls.Add(reasonComboBox);
      reasonPanel.Controls.Add(remarksLabel);
      reasonPanel.Location = new Point(12, 94);
      reasonPanel.Name = "reasonPanel";
      reasonPanel.Size = new Size(544, 210);
      reasonPanel.TabIndex = 4;
      // 
      // reasonLabel
      // 
      reasonLabel.AutoSize = true;
      reasonLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      reasonLabel.Location = new Point(55, 15);
      reasonLabel.Name = "reasonLabel";
      reasonLabel.Size = new Size(40, 16);
      reasonLabel.TabIndex = 0;
      reasonLabel.Text = "理由";
      // 
      // remarksTextBox
      // 
      remarksTextBox.BorderStyle = BorderStyle.FixedSingle;
      remarksTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      remarksTextBox.Location = new Point(111, 51);
      remarksTextBox.MaxLength = 255;
      remarksTextBox.Multiline = true;
      remarksTextBox.Name = "remarksTextBox";
      remarksTextBox.Size = new Size(416, 148);
      remarksTextBox.TabIndex = 1;
      // 
      // reasonComboBox
      // 
      reasonComboBox.DataSource = reasonBindingSource;
      reasonComboBox.DisplayMember = "Name";
      reasonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      reasonComboBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      reasonComboBox.FormattingEnabled = true;
      reasonComboBox.Location = new Point(111, 12);
      reasonComboBox.Name = "reasonComboBox";
      reasonComboBox.Size = new Size(416, 24);
      reasonComboBox.TabIndex = 1;
      reasonComboBox.ValueMember = "Id";
      // 
      // reasonBindingSource
      // 
      reasonBindingSource.DataSource = typeof(ReasonBindModel);
      // 
      // remarksLabel
      // 
      remarksLabel.AutoSize = true;
      remarksLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      remarksLabel.Location = new Point(23, 53);
      remarksLabel.Name = "remarksLabel";
      remarksLabel.Size = new Size(72, 16);
      remarksLabel.TabIndex = 0;
      remarksLabel.Text = "特記事項";
      // 
      // CloseButton
      // 
      CloseButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("CloseButton.ActiveBackgroundImage");
      CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
      CloseButton.BackgroundImage = (Image)resources.GetObject("CloseButton.BackgroundImage");
      CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
      CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
      CloseButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("CloseButton.DefaultBackgroundImage");
      CloseButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("CloseButton.DisabledBackgroundImage");
      CloseButton.FlatAppearance.BorderSize = 0;
      CloseButton.FlatStyle = FlatStyle.Flat;
      CloseButton.Font = new Font("メイリオ", 12F);
      CloseButton.ForeColor = Color.Black;
      CloseButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("CloseButton.HoverBackgtroundImage");
      CloseButton.ImageAlign = ContentAlignment.MiddleLeft;
      CloseButton.ImagePerSize = 0.5F;
      CloseButton.Location = new Point(436, 394);
      CloseButton.Name = "CloseButton";
      CloseButton.Size = new Size(120, 42);
      CloseButton.TabIndex = 7;
      CloseButton.Text = "閉じる";
      CloseButton.UseVisualStyleBackColor = true;
      CloseButton.Click += new EventHandler(CloseButton_Click);
      // 
      // SaveButton
      // 
      SaveButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("SaveButton.ActiveBackgroundImage");
      SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
      SaveButton.BackgroundImage = (Image)resources.GetObject("SaveButton.BackgroundImage");
      SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
      SaveButton.CustomIcon = Common.ucCommandButton.IconType.None;
      SaveButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("SaveButton.DefaultBackgroundImage");
      SaveButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("SaveButton.DisabledBackgroundImage");
      SaveButton.FlatAppearance.BorderSize = 0;
      SaveButton.FlatStyle = FlatStyle.Flat;
      SaveButton.Font = new Font("メイリオ", 12F);
      SaveButton.ForeColor = Color.White;
      SaveButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("SaveButton.HoverBackgtroundImage");
      SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
      SaveButton.ImagePerSize = 0.5F;
      SaveButton.Location = new Point(310, 394);
      SaveButton.Name = "SaveButton";
      SaveButton.Size = new Size(120, 42);
      SaveButton.TabIndex = 6;
      SaveButton.Text = "保存";
      SaveButton.UseVisualStyleBackColor = true;
      SaveButton.Click += new EventHandler(SaveButton_Click);
      // 
      // migrateLabel
      // 
      migrateLabel.BackColor = Color.FromArgb(255, 224, 192);
      migrateLabel.BorderStyle = BorderStyle.FixedSingle;
      migrateLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      migrateLabel.Location = new Point(12, 19);
      migrateLabel.Name = "migrateLabel";
      migrateLabel.Padding = new Padding(10);
      migrateLabel.Size = new Size(544, 58);
      migrateLabel.TabIndex = 8;
      migrateLabel.Text = "理由の選択肢を追加する場合は、画面右上の歯車アイコン（設定）から\r\n行ってください。";
      // 
      // ReasonAllocationDialog
      // 
      AutoScaleDimensions = new SizeF(6F, 12F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = Color.FromArgb(239, 246, 253);
      ClientSize = new Size(568, 449);
      Controls.Add(migrateLabel);
      Controls.Add(CloseButton);
      Controls.Add(SaveButton);
      Controls.Add(staffPanel);
      Controls.Add(reasonPanel);
      MaximizeBox = false;
      MaximumSize = new Size(584, 488);
      MinimizeBox = false;
      MinimumSize = new Size(563, 408);
      Name = "ReasonAllocationDialog";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "理由・特記事項設定画面";
      Load += new EventHandler(ReasonAllocationDialog_Load);
      staffPanel.ResumeLayout(false);
      staffPanel.PerformLayout();
      reasonPanel.ResumeLayout(false);
      reasonPanel.PerformLayout();
      ((ISupportInitialize)reasonBindingSource).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// One combo entry. Name is the display member and Id the value member. IsEmpty is true only
    /// for index 0, and IsRemove only for the placeholder for a missing previous row.
    /// </summary>
    public class ReasonBindModel
    {
      public Guid Id { get; set; }
      public long Row { get; set; }
      public string Name { get; set; }
      public bool IsRemove { get; set; }
      public bool IsEmpty { get; set; }
    }
  }
}
