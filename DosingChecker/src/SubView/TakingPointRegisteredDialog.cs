/*
 * Runs a modal dialog that registers one new taking-point master entry for a facility. On load it
 * fills the pharmacy and timing masters, calling the REST repository only when the caller did not
 * pass real lists, and then shows a selector control. The selector's event swaps in an input
 * control for either a start/end time kind or an interval kind, and only then reveals the save
 * button. Saving validates the input, posts a create request, stores NewId and IsChanged for the
 * caller, and closes the dialog on success.
 */
using Common;
using DosingChecker.Config;
using DosingChecker.Controls.TakingPointRegistered;
using Velnelin.Fukuyakkun.DataModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using static WebService.Rest.Dto.TakingPointMasterCreateRestInDto;

namespace DosingChecker.SubView
{
    public partial class TakingPointRegisteredDialog : BaseClass
    {
        // 施設ID
        private readonly Guid _facilityId;

        /// <summary>
        /// Holds the id returned by a successful create request; it stays null when creation fails
        /// or the dialog is closed without saving, so callers can read it after the dialog closes.
        /// </summary>
        public Guid? NewId { get; set; }

        /// <summary>
        /// Stays null until the selector raises its kind event; the save button is hidden until
        /// then, so SaveButton_Click can rely on it being set.
        /// </summary>
        private TakingPointRegisteredInputParentControl _control;
        /// <summary>
        /// Created in the constructor after InitializeComponent, with this dialog passed to the
        /// behavior object, and used for both the initial master fetch and the create call.
        /// </summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>
        /// 薬局機械マスタ
        /// </summary>
        private PharmacyItem[] _pharmacies;

        /// <summary>
        /// タイミングマスタ
        /// </summary>
        private TimingItem[] _timings;

        /// <summary>
        /// 薬局機械マスタ
        /// </summary>
        public PharmacyItem[] Pharmacies => _pharmacies;

        /// <summary>
        /// タイミングマスタ
        /// </summary>
        public TimingItem[] Timings => _timings;

        /// <summary>
        /// 薬品コードのChecked有無
        /// </summary>
        private bool _manyCodeSupport;

        /// <summary>
        /// 薬品コードのChecked有無
        /// </summary>
        public bool ManyCodeSupport => _manyCodeSupport;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsChanged { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public TakingPointRegisteredDialog(Guid facilityId,
            bool manyCodeSupport,
            PharmacyItem[] pharmacies = null,
            TimingItem[] timings = null)
        {
            // The default arrays hold a single blank placeholder (Guid.Empty, empty strings) at
            // index 0; LoadMastersAsync treats a length below 2 as "no data yet". For example,
            // passing null pharmacies gives length 1, which triggers a fetch, and three fetched
            // pharmacies then give length 4 with the placeholder still first.
            _facilityId = facilityId;
            _manyCodeSupport = manyCodeSupport;
            // LoadingMastersAsyncの実行判定が必須なので、nullチェックと違う必要がある
            _pharmacies = pharmacies ??
                          new[]
                          {
                              new PharmacyItem
                              {
                                  Id = Guid.Empty,
                                  Name = string.Empty,
                                  Code = string.Empty,
                                  Machines = Array.Empty<MachineItem>(),
                              }
                          };
            _timings = timings ??
                       new[]
                       {
                           new TimingItem
                           {
                               Id = Guid.Empty,
                               Name = string.Empty,
                               Order = int.MinValue,
                           }
                       };
            // Runs after the fields are set, so the designer setup and later handlers see the
            // final placeholder arrays.
            InitializeComponent();

            //Repositoryの初期化
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// Pairs VisibleToProgressLock with the unlock in finally, so the progress state is
        /// released on success, on error and on an early Close from LoadMastersAsync.
        /// </summary>
        private async void TakingPointRegisteredDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init(() => { }, () => { });
                // The save button stays hidden until a kind is chosen in the selector, because
                // there is no input control to read before that.
                SaveButton.Visible = false;
                VisibleToProgressLock();

                //薬局情報の取得
                await LoadMastersAsync();

                //薬局セレクター画面の生成
                var selector = new TakingPointRegisteredSelectControl();
                // The selector receives the pharmacy array including its index-0 placeholder
                // entry.
                selector.Initialize(_pharmacies);
                selector.KindSelectorEvent += SelectorOnKindSelectorEvent;
                contentPanel.Controls.Add(selector);
                selector.Parent = contentPanel;
                selector.Dock = DockStyle.Fill;
            }
            catch (Exception exception)
            {
                // Any failure while loading masters or building the selector is logged and the
                // dialog closes instead of showing a partial screen.
                LogInitializeError(exception, MethodInfo.GetCurrentMethod());
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }

        }

        /// <summary>
        /// Closing calls Clean on the input control when one exists; exceptions are swallowed so
        /// cleanup problems never stop the form from closing.
        /// </summary>
        private void TakingPointRegisteredDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // 薬局単位で保持しているTimerの存在が判明したので解除
                _control?.Clean();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// セレクターで操作するのをやめるというイベントを受け取る.
        /// </summary>
        private void SelectorOnKindSelectorEvent(bool isTimeSet, PharmacyItem pharmacy)
        {
            //コントロールの初期化(繰り返しタイプ)
            _control = new TakingPointRegisteredInputParentControl();
            // Passes the facility, the chosen kind, the picked pharmacy, the timing list and the
            // many-code flag; the control's IsTimeSet later chooses the save path.
            _control.Initialize(_facilityId, isTimeSet, pharmacy, _timings, _manyCodeSupport);
            // Removes the control at index 0, which is the selector added in the load handler,
            // before the input control takes its place.
            contentPanel.Controls.RemoveAt(0);
            _control.Parent = contentPanel;
            contentPanel.Controls.Add(_control);
            _control.Dock = DockStyle.Fill;

            //保存ボタンフラグ
            SaveButton.Visible = true;


            //フォーカス初期化
            _control.InitializeFocus();
        }

        /// <summary>
        /// マスタ情報を取得する
        /// </summary>
        private async Task LoadMastersAsync()
        {
            //すでにデータを持っているかどうか
            var hasPharmacy = _pharmacies.Length >= 2;
            // Both checks use length 2 because index 0 holds the placeholder entry; only entries
            // after it count as loaded data.
            var hasTiming = _timings.Length >= 2;

            //Rest通信
            TakingPointCreateInitializeRestOutDto result = null;
            // One request returns both masters, so it runs when either list is missing. For
            // example, a caller passing three pharmacies but null timings still triggers the
            // request, and only the timings are rebuilt from it.
            if (!hasTiming || !hasPharmacy)
            {
                // The token comes from a new source that nothing here cancels, so the request runs
                // to completion or failure.
                var response =
                    await _repository.TakingPointCreateInitializeAsync(_facilityId, new CancellationTokenSource().Token);
                // A failed status closes the dialog without any further message from this method.
                if (!response.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                // A successful response with no pharmacies warns the user and closes, since
                // nothing could be selected.
                if (!response.Result.Pharmacies.Any())
                {
                    ShowWarningDialog("利用可能な薬局が登録されていません.");
                    Close();
                    return;
                }

                result = response.Result;
            }
            
            //薬局機械情報の取得
            if (!hasPharmacy)
            {
                
                // The many-code flag is overwritten from the server only when pharmacies are
                // fetched; when the caller supplied pharmacies, the constructor value is kept.
                _manyCodeSupport = result.ManyCodeSupport;
                // The placeholder stays first and the server pharmacies follow in server order.
                // Each pharmacy's machines are sorted by code padded to five digits with zeros, so
                // "7" becomes "00007" and sorts before "12" ("00012"); codes longer than five
                // characters are left unpadded.
                _pharmacies = new[] { _pharmacies.First() }
                    .Concat(
                        result.Pharmacies
                            .Select(x => new PharmacyItem
                            {
                                Id = x.Id,
                                Code = x.Code,
                                Name = x.Name,
                                Machines = x.Machines.Select(m => new MachineItem
                                {
                                    Id = m.Id,
                                    Code = m.Code,
                                    Remarks = m.Remarks,
                                })
                                    .OrderBy(o => o.Code.PadLeft(5, '0'))
                                    .ToArray(),
                            })
                    )
                    .ToArray();
            }
            // Binds the finished pharmacy array, placeholder included, to the designer's binding
            // source.
            pharmacyBindingSource.DataSource = _pharmacies;
            // データが1件の場合は「すべて」を選択状態にしておく
            if (_pharmacies.Length == 2)
            {
                pharmacyBindingSource.Position = 2;
            }
            // タイミングマスタ情報を作成する
            if (!hasTiming)
            {
                // Keeps the placeholder first and prefixes each fetched timing name with a
                // full-width space; Order is copied unchanged.
                _timings = new[] { _timings.First() }
                    .Concat(result.Timings.Select(x => new TimingItem
                    {
                        Id = x.Id,
                        Name = $"　{x.Name}",
                        Order = x.Order,
                    }))
                    .ToArray();
            }
        }

        /// <summary>
        /// 「入力確定」ボタンクリック時
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            //入力値取得
            var rInputData = _control.GetInputData();

            //メッセージ表示
            try
            {
                // The progress lock covers both validation and the REST call, and finally releases
                // it before the completion dialog or an early return.
                VisibleToProgressLock();
                //データチェックと登録
                var result = _control.IsTimeSet ?
                    await InternalCreateTimeSetAsync(rInputData) :
                    await InternalCreatePotionAsync(rInputData);
                //失敗したらお断りする
                if (!result)
                {
                    // On validation or REST failure the dialog stays open so the user can correct
                    // the input.
                    return;
                }
            }
            finally
            {
                InvisibleToProgressUnlock();
            }

            // Shown only after a successful create, after which the dialog closes with NewId set.
            ShowInfoDialog("登録完了");
            Close();
        }

        /// <summary>
        /// 実際の登録処理(開始終了)
        /// </summary>
        private async Task<bool> InternalCreateTimeSetAsync(InputItem inputData)
        {
            // Order arrives as text: "  3 " trims and parses to 3, while an empty or non-numeric
            // value becomes null and is sent as no sort order. Order must be non-null because Trim
            // is called on it.
            int? intOrder = null;
            if (int.TryParse(inputData.Order.Trim(), out var tempOrder))
            {
                intOrder = tempOrder;
            }

            //データの抜けチェック
            if (inputData.PharmacyId is null || inputData.PharmacyId == Guid.Empty)
            {
                // A null id and the Guid.Empty placeholder id are both treated as "no pharmacy
                // chosen".
                ShowWarningDialog("薬局が指定されていません.");
                return false;
            }
            if (string.IsNullOrEmpty(inputData.Name))
            {
                ShowWarningDialog("服用時点名称が指定されていません.");
                return false;
            }
            if (inputData.From is null)
            {
                ShowWarningDialog("開始時間が指定されていません.");
                return false;
            }
            if (inputData.To is null)
            {
                ShowWarningDialog("終了時間が指定されていません.");
                return false;
            }

            // Only identical times are rejected; for example 08:00 to 08:00 fails, while 22:00 to
            // 06:00 passes this check.
            if (inputData.From == inputData.To)
            {
                ShowWarningDialog("開始時間を終了時間を同時刻に指定することはできません.");
                return false;
            }

            // IsChanged is set before the REST call, so it remains true even if the create request
            // fails.
            IsChanged = true;
            // The time-set path sends the From and To values with an interval of 0, and the colour
            // as its ARGB integer.
            return await InternalCreateAsync(inputData.PharmacyId.Value, true, inputData.Name, inputData.From, inputData.To, 0, inputData.BarColor.ToArgb(), intOrder, inputData.Timing, inputData.Codes);
        }

        /// <summary>
        /// 実際の登録処理(間隔)
        /// </summary>
        private async Task<bool> InternalCreatePotionAsync(InputItem inputData)
        {
            // Same Order parsing as the time-set path: trimmed text parsed to an int, or null when
            // it does not parse.
            int? intOrder = null;
            if (int.TryParse(inputData.Order.Trim(), out var tempOrder))
            {
                intOrder = tempOrder;
            }

            //Rest通信
            bool result;
            // Only pharmacy and name are required for the interval kind; From and To are not
            // checked because they are sent as null.
            if (inputData.PharmacyId is null || inputData.PharmacyId == Guid.Empty)
            {
                ShowWarningDialog("薬局が指定されていません.");
                return false;
            }
            if (string.IsNullOrEmpty(inputData.Name))
            {
                ShowWarningDialog("服用時点名称が指定されていません.");
                return false;
            }

            IsChanged = true;
            try
            {
                // Nested inside the lock already taken by SaveButton_Click, with its own matching
                // unlock in finally.
                VisibleToProgressLock();
                // A missing interval is sent as 0 through GetValueOrDefault, and From and To are
                // sent as null.
                result = await InternalCreateAsync(inputData.PharmacyId.Value, false, inputData.Name,
                    null, null,
                    inputData.Interval.GetValueOrDefault(), inputData.BarColor.ToArgb(),
                    intOrder, inputData.Timing, inputData.Codes);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
            return result;
        }

        /// <summary>
        /// Builds the create request with Visible fixed to true and Kind derived from isTimeSet,
        /// and maps each code item one to one into the request's code items.
        /// </summary>
        private async Task<bool> InternalCreateAsync(Guid pharmacyId, bool isTimeSet, string name,
            TimeSpan? from, TimeSpan? to, int interval, int color, int? order, Guid? timingId,
            IEnumerable<CodeInputItem> codes)
        {
            //Rest通信
            var result = await _repository.TakeTimingMastersCreateAsync(_facilityId,
                new TakingPointMasterCreateRestInDto
                {
                    PharmacyId = pharmacyId,
                    Name = name,
                    From = from,
                    To = to,
                    Interval = interval,
                    Color = color,
                    SortOrder = order,
                    Visible = true,
                    Kind = isTimeSet ? DosingTimeSettingKind.TimeSet : DosingTimeSettingKind.IntervalSet,
                    TimingId = timingId,
                    Codes = codes.Select(x => new TakeTimingMasterCreateCodeRestItem
                    {
                        Code = x.Code,
                        MachineId = x.MachineId,
                        Alias = x.Alias,
                    }).ToArray(),
                },
                CancellationToken.None);
            // A failed HTTP status returns false without a dialog from this method.
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            if (!result.Result.IsSuccess)
            {
                // A successful status whose body reports failure shows the server's user message
                // and returns false.
                ShowErrorDialog(result.Result.UserMessage);
                return false;
            }
            // NewId is assigned only on this success path.
            NewId = result.Result.NewId;
            return true;
        }

        /// <summary>
        /// Opens a fixed help page through ViewBrowserHelper; no dialog state is read or changed.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            ViewBrowserHelper.Execute("https://support.help-site.example/133/");
        }

        /// <summary>
        /// Timing master row; the constructor's placeholder uses Order int.MinValue.
        /// </summary>
        public class TimingItem
        {
            /// <summary>
            /// ID
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 並び順
            /// </summary>
            public int Order { get; set; }
        }

        /// <summary>
        /// Pharmacy master row and the designer's binding-source item type; Machines holds that
        /// pharmacy's machines sorted by padded code.
        /// </summary>
        public class PharmacyItem
        {
            /// <summary>
            /// ID
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// 薬局マスタ.コード
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 保有している機械情報
            /// </summary>
            public MachineItem[] Machines { get; set; }
        }

        /// <summary>
        /// Machine row built from the server response in LoadMastersAsync.
        /// </summary>
        public class MachineItem
        {
            /// <summary>
            /// ID
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// コード
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// 備考
            /// </summary>
            public string Remarks { get; set; }
        }

        /// <summary>
        /// Input read from the input control on save; Order is kept as text and parsed to an int
        /// only when the request is built.
        /// </summary>
        public class InputItem
        {
            /// <summary>
            /// 薬局ID
            /// </summary>
            public Guid? PharmacyId { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 開始時間
            /// </summary>
            public TimeSpan? From { get; set; }

            /// <summary>
            /// 終了時間
            /// </summary>
            public TimeSpan? To { get; set; }

            /// <summary>
            /// 間隔
            /// </summary>
            public int? Interval { get; set; }

            /// <summary>
            /// バー表示色
            /// </summary>
            public Color BarColor { get; set; }

            /// <summary>
            /// 並び順
            /// </summary>
            public string Order { get; set; }

            /// <summary>
            /// タイミングID
            /// </summary>
            public Guid? Timing { get; set; }

            /// <summary>
            /// コード系情報
            /// </summary>
            public CodeInputItem[] Codes { get; set; }
        }

        /// <summary>
        /// One code entry per machine, copied field by field into the create request.
        /// </summary>
        public class CodeInputItem
        {
            /// <summary>
            /// 薬局機械ID
            /// </summary>
            public Guid MachineId { get; set; }

            /// <summary>
            /// コード
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// 別名
            /// </summary>
            public string Alias { get; set; }
        }

    }
}
