/*
 * Lists the drugs passed in by name and, when one is picked, fetches that drug's data-mart detail
 * and shows it in the detail viewer. The constructor only stores the items and builds the layout.
 * Load creates the repository and then fills the list, so the list has no items to select until
 * the repository exists. Each selection maps the drug's code type to a data-mart search kind,
 * calls the repository under the progress lock, and copies the response into a DrugInfoViewModel,
 * decoding the image from base64.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Prescribe.Config;
using Prescribe.DataMart.Controls;
using Prescribe.DataMart.Models;
using PrescribeCommon.Jahis.Models;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.DataMart
{
    /// <summary>
    /// 薬情に載っている薬品の一覧から、選んだ薬品のデータマート情報を表示する画面
    /// </summary>
    public class DataMartDrugInfoRev2Form : BaseClass
    {
        /// <summary>
        /// 一覧に載せる薬品
        /// </summary>
        public class DrugItem
        {
            public string Name { get; set; }

            public JahisMedicineCodeType DrugType { get; set; }

            public string Code { get; set; }
        }

        protected override string ThisName => "薬品情報";

        private readonly DrugItem[] _items;
        private readonly ListBox _drugListBox = new ListBox { Dock = DockStyle.Left, Width = 260, DisplayMember = nameof(DrugItem.Name) };
        private readonly DictionaryDetailViewer _detailViewer = new DictionaryDetailViewer { Dock = DockStyle.Fill };
        private IJahisLiteRepository _repository;

        public DataMartDrugInfoRev2Form(DrugItem[] items)
        {
            // A null array becomes empty so that the AddRange in Load still works and the list
            // simply shows nothing.
            _items = items ?? Array.Empty<DrugItem>();

            Text = "薬品情報";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;

            _drugListBox.SelectedIndexChanged += DrugListBox_SelectedIndexChanged;
            // The Fill viewer is added before the Left-docked list box, so the list box is laid
            // out first and the viewer takes the remaining width.
            Controls.Add(_detailViewer);
            Controls.Add(_drugListBox);

            Load += DataMartDrugInfoRev2Form_Load;
        }

        private void DataMartDrugInfoRev2Form_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                _repository = new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
                // Filled only after the repository is created, because the selection handler calls
                // _repository without a null check.
                _drugListBox.Items.AddRange(_items);
            }
            catch (Exception ex)
            {
                // Any failure in Init, in creating the repository or in filling the list is
                // logged, reported and closes the form.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>
        /// 薬品コード種別に対応するデータマートの検索区分。検索できない種別はnull。
        /// </summary>
        internal static DataMartDrugInfoType? ToDataMartDrugInfoType(JahisMedicineCodeType codeType)
        {
            // Kosei codes are searched as Yakka. Every other code type returns null, and the
            // caller warns instead of searching.
            switch (codeType)
            {
                case JahisMedicineCodeType.Yj:
                    return DataMartDrugInfoType.Yj;
                case JahisMedicineCodeType.Receipt:
                    return DataMartDrugInfoType.Receipt;
                case JahisMedicineCodeType.Kosei:
                    return DataMartDrugInfoType.Yakka;
                default:
                    return null;
            }
        }

        private async void DrugListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also catches the case where the selection is cleared and SelectedItem is null.
            if (!(_drugListBox.SelectedItem is DrugItem item))
            {
                return;
            }

            // Cleared before the checks, so an unsearchable drug leaves the viewer empty instead
            // of showing the previous drug's detail.
            _detailViewer.Clear();
            var type = ToDataMartDrugInfoType(item.DrugType);
            if (type == null || string.IsNullOrEmpty(item.Code))
            {
                ShowWarningDialog($"「{item.Name}」は薬品コード({item.DrugType.DisplayName()})から情報を取得できません。");
                return;
            }

            try
            {
                // Taken inside the try, so the finally releases it on every path, including the
                // early returns below. The warning return above happens before the lock, so it
                // needs no release.
                VisibleToProgressLock();
                var result = await _repository.DataMartDrugInfoAsync(type.Value, item.Code, CancellationToken.None);
                // Returns without a message of its own when the status code is not successful.
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                // A NotFound or other non-Found result shows the server's message as a warning,
                // and the viewer stays cleared.
                if (result.Result.ResultKind != DrugInfoResponseKind.Found)
                {
                    ShowWarningDialog(result.Result.Message);
                    return;
                }

                var data = result.Result.Data;
                // Flags arrive as strings. "1" becomes 1, while null or non-numeric text becomes 0
                // instead of throwing.
                _detailViewer.SetData(new DrugInfoViewModel
                {
                    YjCode = data.YjCode,
                    DrugName = data.DrugName,
                    DrugCommonName = data.DrugCommonName,
                    DrugMaker = data.DrugMaker,
                    DrugSimpleEffects = data.DrugSimpleEffects,
                    DrugEffects = data.DrugEffects,
                    DrugAdverseReaction = data.DrugAdverseReaction,
                    DrugEffectsExplanation = data.DrugEffectsExplanation,
                    DrugAttention = data.DrugAttention,
                    TransitionalMeasuresDate = data.TransitionalMeasuresDate,
                    GenericCode = data.GenericCode,
                    SameDrugCode = data.SameDrugCode,
                    DrugImageUrl = data.DrugImageUrl,
                    IsGeneric = int.TryParse(data.IsGeneric, out var isGeneric) ? isGeneric : 0,
                    ExistGeneric = int.TryParse(data.ExistGeneric, out var existGeneric) ? existGeneric : 0,
                    DrugImage = Base64ToImage(data.DrugImageBase64),
                });
            }
            catch (Exception ex)
            {
                // This also catches a malformed base64 image, which throws from Base64ToImage
                // during the SetData call.
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("薬品情報の取得に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// Returns null for a null or empty string. Invalid base64 throws a FormatException, which
        /// is left to the caller.
        /// </summary>
        private static Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }

            var data = Convert.FromBase64String(base64);
            using (var ms = new MemoryStream(data, 0, data.Length))
            {
                // The Bitmap copy is returned because an image read with Image.FromStream needs
                // its stream to stay open, and this stream is disposed when the using block ends.
                return new Bitmap(Image.FromStream(ms, true));
            }
        }
    }
}
