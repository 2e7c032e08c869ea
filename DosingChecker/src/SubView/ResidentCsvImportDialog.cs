/*
 * Reuses the staff CSV import form for residents. The constructor relabels or hides inherited
 * header labels, adds three conversion check boxes and fixes the window size. SendCsvAsync is
 * overridden so the CSV text goes to the resident master import together with the check box
 * states. A null result from it stands for an unsuccessful HTTP status; otherwise the server's
 * success flag and messages are returned. Execute shows the form modally and disposes of it
 * afterwards.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 入居者CSVインポート画面。
    /// ファイルの選択・文字コード・取込の流れは職員CSVインポート画面のものを使い、列の見出し・変換の指定・送り先を入居者のものにする
    /// </summary>
    public class ResidentCsvImportDialog : StaffCsvImportDialog
    {
        /// <summary>
        /// 入居者マスタリポジトリ
        /// </summary>
        private readonly IResidentMasterRestRepository _repository;

        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;

        /// <summary>
        /// The three options are not in the base designer; AddOption places them at runtime and
        /// SendCsvAsync reads their Checked state.
        /// </summary>
        private readonly CheckBox convertNamePhoneticToWideCheckBox = new CheckBox();
        private readonly CheckBox convertRoomToWideCheckBox = new CheckBox();
        private readonly CheckBox convertRoomToNarrowCheckBox = new CheckBox();

        public ResidentCsvImportDialog(Guid facilityId)
            : base(facilityId)
        {
            // SendCsvAsync uses this repository and its own copy of the facility ID, both kept in
            // this subclass.
            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            this._facilityId = facilityId;

            // 入居者CSVの列：姓・名・セイ・メイ・居室・生年月日
            this.Text = "入居者CSVインポート画面";
            // The string indexer searches direct child controls by Name and returns null when none
            // matches, so these lines depend on the base form having children with exactly these
            // names.
            this.Controls["label24"].Text = "居室";
            this.Controls["label23"].Text = "生年月日";
            this.Controls["label21"].Visible = false;
            this.Controls["label22"].Visible = false;

            // All three boxes sit on one row at y 252 (set in AddOption), and the left values 22,
            // 262 and 482 spread them across the widened form.
            this.AddOption(this.convertNamePhoneticToWideCheckBox, "convertNamePhoneticToWideCheckBox", "フリガナを全角に変換する", 22);
            this.AddOption(this.convertRoomToWideCheckBox, "convertRoomToWideCheckBox", "居室を全角に変換する", 262);
            this.AddOption(this.convertRoomToNarrowCheckBox, "convertRoomToNarrowCheckBox", "居室を半角に変換する", 482);
            // 居室の全角変換と半角変換はどちらか一方だけ
            this.convertRoomToWideCheckBox.CheckedChanged += (s, e) => this.convertRoomToNarrowCheckBox.Checked &= !this.convertRoomToWideCheckBox.Checked;
            // Checking wide runs narrow &= !true, which clears narrow; that fires narrow's
            // handler, which runs wide &= !false and so leaves wide unchanged, ending the chain.
            // Unchecking either box leaves the other as it is.
            this.convertRoomToNarrowCheckBox.CheckedChanged += (s, e) => this.convertRoomToWideCheckBox.Checked &= !this.convertRoomToNarrowCheckBox.Checked;
            // Equal minimum and maximum sizes keep the form from being resized, so the fixed
            // option row stays in view.
            this.MinimumSize = this.MaximumSize = new Size(1076, 328);
            this.ClientSize = new Size(1060, 289);
        }

        /// <summary>
        /// Only the position, font and caption differ from a default CheckBox; the control is added
        /// straight to this form's Controls.
        /// </summary>
        private void AddOption(CheckBox checkBox, string name, string text, int left)
        {
            checkBox.AutoSize = true;
            checkBox.Font = new Font("MS UI Gothic", 11.25F);
            checkBox.Location = new Point(left, 252);
            checkBox.Name = name;
            checkBox.Text = text;
            this.Controls.Add(checkBox);
        }

        /// <summary>
        /// 入居者マスタの取込
        /// </summary>
        protected override async Task<(bool IsSuccess, string[] Messages)?> SendCsvAsync(string csvText)
        {
            // CancellationToken.None means the form cannot cancel a request once it has been sent.
            var result = await this._repository.ResidentMastersCsvImportAsync(this._facilityId, new ResidentMasterCsvImportRestInDto
            {
                LineRawString = csvText,
                ConvertNamePhoneticToWideString = this.convertNamePhoneticToWideCheckBox.Checked,
                ConvertRoomToWideString = this.convertRoomToWideCheckBox.Checked,
                ConvertRoomToNarrowString = this.convertRoomToNarrowCheckBox.Checked,
            }, CancellationToken.None);
            // result.Result is read only on a successful status; any other status maps to null
            // rather than to a (false, messages) pair.
            return result.IsSuccessfulStatusCode ? (result.Result.IsSuccess, result.Result.Messages) : default((bool, string[])?);
        }

        /// <summary>
        /// 入居者CSVインポート画面を表示します。取込を行った場合はtrue
        /// </summary>
        public static new bool Execute(IWin32Window w, ShortFacility facility)
        {
            // The using block disposes the form after ShowDialog returns, and only a DialogResult
            // of OK counts as an import.
            using (var form = new ResidentCsvImportDialog(facility.FacilityId))
            {
                return form.ShowDialog(w) == DialogResult.OK;
            }
        }
    }
}
