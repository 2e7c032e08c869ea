/*
 * Dialog that lets the user choose which columns the result list shows. The static Items table
 * pairs each label with a getter and setter on the column-visibility parameter. The constructor
 * creates one checkbox per item in the same order. Load copies the current flags into the boxes,
 * and Save writes every box back, saves the parameter file and returns OK. Cancel returns without
 * writing anything. Every step relies on Items and _checkBoxes staying index-aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using ColumnVisible = Common.Parameters.PrescriveResultListColumnVisibleParameter;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服薬実績一覧 表示項目設定画面
    /// </summary>
    public partial class PrescribeResultListSettingsDialog : BaseClass
    {
        /// <summary>表示項目(一覧の列名と、対応する設定値)</summary>
        private static readonly (string Text, Func<ColumnVisible, bool> Get, Action<ColumnVisible, bool> Set)[] Items =
        {
            ("管理番号", p => p.DosingRowNo, (p, v) => p.DosingRowNo = v),
            ("服薬予定日", p => p.PlanDate, (p, v) => p.PlanDate = v),
            ("服薬実績日時", p => p.DosingDate, (p, v) => p.DosingDate = v),
            ("服用時点", p => p.DosingKindName, (p, v) => p.DosingKindName = v),
            ("薬局", p => p.PharmacyName, (p, v) => p.PharmacyName = v),
            ("入居者氏名", p => p.ResidentFullName, (p, v) => p.ResidentFullName = v),
            ("入居者グループ", p => p.ResidentGroupingName, (p, v) => p.ResidentGroupingName = v),
            ("薬袋入居者", p => p.BagResidentFullName, (p, v) => p.BagResidentFullName = v),
            ("薬袋入居者グループ", p => p.BagResidentGroupingName, (p, v) => p.BagResidentGroupingName = v),
            ("予定", p => p.IsPlan, (p, v) => p.IsPlan = v),
            ("実績", p => p.IsResult, (p, v) => p.IsResult = v),
            ("職員氏名", p => p.StaffName, (p, v) => p.StaffName = v),
            ("職種", p => p.StaffJobCategory, (p, v) => p.StaffJobCategory = v),
            ("施設名", p => p.StaffFacilityName, (p, v) => p.StaffFacilityName = v),
            ("判定結果", p => p.DosingResult, (p, v) => p.DosingResult = v),
            ("服薬有無", p => p.AddDosingKind, (p, v) => p.AddDosingKind = v),
            ("理由", p => p.DosingReasonString, (p, v) => p.DosingReasonString = v),
            ("特記事項", p => p.Remarks, (p, v) => p.Remarks = v),
            ("理由登録", p => p.DosingReasonButton, (p, v) => p.DosingReasonButton = v),
            ("確認者", p => p.ConfirmStaffName, (p, v) => p.ConfirmStaffName = v),
            ("承認者", p => p.ApprovedStaffName, (p, v) => p.ApprovedStaffName = v),
            ("ステータス", p => p.Status, (p, v) => p.Status = v),
            ("服薬メモ", p => p.DosingMemo, (p, v) => p.DosingMemo = v),
        };

        /// <summary>表示項目ごとのチェックボックス(Itemsと同じ並び)</summary>
        private readonly List<CheckBox> _checkBoxes = new List<CheckBox>();

        /// <summary>コンストラクタ</summary>
        public PrescribeResultListSettingsDialog()
        {
            // This call must come first because it creates itemsFlowLayoutPanel, which the loop
            // below fills.
            InitializeComponent();

            foreach (var item in Items)
            {
                // The size is fixed with AutoSize off; with the default 3 px margins each box
                // takes 176 px, so three fit across the 540 px panel (528 px) and a fourth does
                // not.
                var c = new CheckBox
                {
                    Text = item.Text,
                    AutoSize = false,
                    Size = new System.Drawing.Size(170, 28),
                    Font = new System.Drawing.Font("MS UI Gothic", 12F),
                };
                _checkBoxes.Add(c);
            }
            // The boxes are added in list order, so the panel shows them in the same order as
            // Items.
            itemsFlowLayoutPanel.Controls.AddRange(_checkBoxes.ToArray());
        }

        private void PrescribeResultListSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // An exception from Init or from reading the settings is logged and closes the
                // dialog instead of leaving the boxes half filled.
                Init();

                // 現在の設定値を画面に反映する。
                ColumnVisible visible = param.param.PrescriveResultListColumnVisible;
                for (int i = 0; i < Items.Length; i++)
                {
                    // Index i pairs each box with its item, which holds only because the
                    // constructor added the boxes in Items order.
                    _checkBoxes[i].Checked = Items[i].Get(visible);
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        /// <summary>保存ボタンクリック</summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                ColumnVisible visible = param.param.PrescriveResultListColumnVisible;
                for (int i = 0; i < Items.Length; i++)
                {
                    // Every item is written whether its box is checked or not, so each flag ends
                    // up equal to its box.
                    Items[i].Set(visible, _checkBoxes[i].Checked);
                }

                // パラメータファイル保存
                param.Save("C:\\Velnelin\\ParamDosing.xml");
            }
            catch (Exception ex)
            {
                // By this point the setters have already changed the values in memory; only
                // writing the file failed.
                LogError(ex, MethodBase.GetCurrentMethod(), "表示項目設定の保存に失敗しました。");
                ShowErrorDialog("表示項目設定の保存に失敗しました。");
                // Returning before DialogResult is set keeps the dialog open, so the user can try
                // again or cancel.
                return;
            }

            // When the dialog is shown with ShowDialog, setting DialogResult closes it and hands
            // OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>キャンセルボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // No setter runs on this path, so the settings stay as they were when the dialog
            // loaded.
            DialogResult = DialogResult.Cancel;
        }
    }
}
