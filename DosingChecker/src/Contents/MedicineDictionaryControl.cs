/*
 * Lets a user look up drugs by name keyword or by identifying code, list the matches, and open one
 * match to see its details, its generic alternatives and, when a facility's JAHIS option is Lite,
 * patient-usage information. The search buttons and Enter key lead to Search, which fills the name
 * list through DrugSearchFromRepository. Selecting a row in either list fetches details through
 * DrugInfoFromRepository and hands the drug to the usage control, either directly or by pooling it
 * for later. Two fields are shared across these paths: _latestYjCode suppresses repeated
 * selections, and _jahisOption is read once at load. The load handler must run before any
 * selection, because it attaches the list handlers and gives the usage control its repository.
 */
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using Prescribe;
using Prescribe.DataMart.Controls;
using Prescribe.DataMart.EffectSummary.Controls;
using Prescribe.DataMart.Models;
using WebService.Rest.Config;
using PrescribeCommon.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using static Prescribe.DataMart.Controls.DictionaryResultList;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 医薬品辞書コントロール
    /// </summary>
    public class MedicineDictionaryControl : BaseContentControl, IView, IContentControl
    {
        /// <summary>
        /// The repository is shared by the keyword and code searches and by the detail fetch, and
        /// at load it is also handed to the usage control.
        /// </summary>
        private readonly IJahisLiteRepository _repository;

        /// <summary>前回検索を行った yj コード</summary>
        private string _latestYjCode;

        /// <summary>Jahis オプション保持情報</summary>
        private JahisOptionKind _jahisOption;

        /// <summary>
        /// 画面の表示モード
        /// </summary>
        public new ScreenMode ScreenKind => ScreenMode.MedicineDictionary;
        /// <summary>
        /// Used as the screen name in the log line written when loading completes.
        /// </summary>
        protected override string ThisName => "お薬辞典";

        /// <summary>
        /// Parameterless constructor leaves _repository null, so searches cannot run from an
        /// instance built this way.
        /// </summary>
        public MedicineDictionaryControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MedicineDictionaryControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            this.InitializeComponent();
            // The behavior object gets this control, so HTTP status failures are reported by it;
            // DrugSearchFromRepository and DrugInfoFromRepository then only return empty or null.
            this._repository = new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面のライフサイクルイベント Activeイベント
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            // 施設情報を更新
            FacilityChangeCleanup(facilityId);

            // 現在の施設IDを初期値にしておく
            ContentFacilityId = facilityId;

            // イベントを登録
            AddFacilityChangeEvent(FacilityChangedAsync);

            // 処理終了
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 画面のライフサイクルイベント Hiddenイベント
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            // イベントを登録解除
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            // Paired with the registration in ActiveAsync; without removal a later activation
            // would add the handler a second time and it would run twice per facility change.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 施設が変更された場合の処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">施設情報</param>
        /// <returns></returns>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // 各画面の変更処理
            FacilityChangeCleanup(e.Facility.FacilityId);

            // 現在の施設IDを初期値にしておく
            ContentFacilityId = e.Facility.FacilityId;

            // The awaited task is already complete, so this handler finishes synchronously.
            await Task.FromResult(true);
        }

        /// <summary>
        /// 共通の施設選択を許可するかどうか
        /// </summary>
        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// 施設変更時の処理
        /// </summary>
        /// <param name="newFacilityId">新しい施設ID</param>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            // Only the patient-usage display depends on the facility, so that is all that is
            // cleared; the id is not used here.
            effectSummaryForLiteControl.Clear();
        }

        #region Event

        /// <summary>
        /// ロード時のイベントハンドラです。
        /// </summary>
        private void MedicineDictionaryControl_Load(object sender, EventArgs e)
        {
            // Any exception here is logged as an initialization error, and every wiring step after
            // the failing one is skipped; for example, if Initialize throws, no selection handlers
            // are attached.
            try
            {
                this.Initialize(
                    new Control[]
                    {
                        panel2,
                        resultLabel
                    });

                //　無条件でDataMartのタブ表示を残す
                this._jahisOption = LoginInfo.GetInstance().IsAnyFacilityJahisOptionEnabled;
                // _jahisOption is assigned only here, so every later Lite check in this class uses
                // the value read at load.
                dataMartTabPage.Visible = true;
                // The usage tab page stays; only its content is shown, and only when a facility's
                // JAHIS option is Lite.
                effectSummaryForLiteControl.Visible = this._jahisOption == JahisOptionKind.Lite;

                // Log, View and Repository must be set on the usage control before any selection
                // reaches it, since the designer leaves them null.
                effectSummaryForLiteControl.Log = Log;
                // This control, through the IView members defined further down, is what the usage
                // control receives as its View.
                effectSummaryForLiteControl.View = this;

                this.searchKeywordTextBox.Clear();

                // Clear also empties both count labels, replacing the designer's placeholder text
                // "検索結果" before the first search.
                this.Clear();

                this.identifyingCodeTextBox.Clear();

                // Selecting a row in the name list fetches that drug's details, refreshes the
                // generic list and feeds the usage control, with navigation locked throughout.
                this.dictionaryResultList1.SelectMedicineEvent += async (yjCode, medicineName) =>
                {
                    try
                    {
                        // Reselecting the drug already shown does nothing, so a repeated click
                        // does not refetch details or restart the patient-usage load.
                        if (this._latestYjCode == yjCode)
                        {
                            // Returning here still runs the finally block, so progress is hidden
                            // and the controls are re-enabled even though neither was changed.
                            return;
                        }

                        // The detail view is cleared before the fetch so stale data for the
                        // previous drug is not shown while loading.
                        this.VisibleToProcessing();
                        this.dictionaryDetailViewer1.Clear();
                        this.Lock();

                        this._latestYjCode = yjCode;

                        // The result is null when the HTTP status or the result kind fails; it is
                        // still passed to SetData, and the generic branch below checks for null
                        // before using it.
                        var detail = await this.DrugInfoFromRepository(yjCode);

                        this.dictionaryDetailViewer1.SetData(detail);

                        // ジェネリック医薬品の検索
                        this.dictionaryGenericResultList.Clear();

                        // ExistGeneric comes from int.Parse of the response text, so only a value
                        // of exactly "1" starts the generic search.
                        if (detail != null && detail.ExistGeneric == 1)
                        {
                            // The drug's own code is passed so it is left out of its own generic
                            // list.
                            this.SearchAsGeneric(detail.GenericCode, detail.YjCode);
                        }
                        else
                        {
                            // With no generic alternative, the generic label shows the "no
                            // results" text, since any count of 0 or less maps to it.
                            this.SetGenericResultMessage(0);
                        }

                        // 服用者情報のセット
                        if (this._jahisOption == JahisOptionKind.Lite)
                        {
                            // Patient usage is loaded right away only when its tab is in front;
                            // otherwise it is pooled through DoPool and loaded later by
                            // Tab_SelectedIndexChanged when that tab is opened.
                            if (this.tab.SelectedTab == this.effectStandardTabPage)
                            {
                                // Because Do is awaited, the lists and buttons stay locked until
                                // usage data for this drug has loaded.
                                await this.effectSummaryForLiteControl.Do(this.CurrentFacility, yjCode, medicineName);
                            }
                            else
                            {
                                // DoPool is not awaited, so the lock is released straight after
                                // the drug is pooled.
                                this.effectSummaryForLiteControl.DoPool(this.CurrentFacility, yjCode, medicineName);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // The error is logged and the finally block still runs, so a failed fetch
                        // never leaves the controls disabled.
                        this.LogError(exception, MethodBase.GetCurrentMethod(), ErrorMessageResource.JahisInfoError);
                    }
                    finally
                    {
                            // Progress is hidden before the controls are unlocked, and both happen
                            // on every path out of the try block.
                            this.InvisibleToProcessing();
                        this.Unlock();
                    }
                };

                // Selecting a generic alternative loads its details and usage in the same way as
                // the name list, but it does not start a new generic search, so the generic list
                // keeps its rows.
                this.dictionaryGenericResultList.SelectMedicineEvent += async (yjCode, medicineName) =>
                {
                    try
                    {
                        if (this._latestYjCode == yjCode)
                        {
                            return;
                        }

                        // The generic list reacts only while its tab (index 1) is the one
                        // selected; selections arriving while the name-list tab is in front are
                        // ignored.
                        if (this.searchResultTabControl.SelectedIndex != 1)
                        {
                            return;
                        }

                        // Here the code is recorded before the fetch, unlike the main list
                        // handler, but in both cases it is set before the await, so a second event
                        // for the same drug during the fetch is dropped.
                        this._latestYjCode = yjCode;

                        this.VisibleToProcessing();
                        this.dictionaryDetailViewer1.Clear();

                        this.Lock();
                        var detail = await this.DrugInfoFromRepository(yjCode);

                        this.dictionaryDetailViewer1.SetData(detail);

                        if (this._jahisOption == JahisOptionKind.Lite)
                        {
                            if (this.tab.SelectedTab == this.effectStandardTabPage)
                            {
                                await this.effectSummaryForLiteControl.Do(this.CurrentFacility, yjCode, medicineName);
                            }
                            else
                            {
                                this.effectSummaryForLiteControl.DoPool(this.CurrentFacility, yjCode, medicineName);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        this.LogError(exception, MethodBase.GetCurrentMethod(), ErrorMessageResource.JahisInfoError);
                    }
                    finally
                    {
                            this.InvisibleToProcessing();
                        this.Unlock();
                    }
                };

                // effect-for-lite 服用者情報
                this.effectSummaryForLiteControl.Repository = this._repository;

                // Focus starts in the keyword box so the user can type a name right away.
                this.searchKeywordTextBox.Focus();

                this.Log.Write($"{this.ThisName} 初期化処理完了");
            }
            catch (Exception exception)
            {
                this.LogInitializeError(exception, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 結果メッセージを表示します
        /// </summary>
        /// <param name="resultsCount"></param>
        private void SetResultMessage(int resultsCount)
        {
            // Zero and negative counts both produce the "no results" text.
            this.resultLabel.Text = resultsCount <= 0
                ? "検索結果が存在しません"
                : string.Format("{0} 件の検索結果が見つかりました", resultsCount);
        }

        /// <summary>
        /// ジェネリック結果メッセージを表示します
        /// </summary>
        /// <param name="resultCount"></param>
        private void SetGenericResultMessage(int resultCount)
        {
            // The same rule applies as for the name list; for example, a count of 3 shows "3
            // 件のジェネリック医薬品が見つかりました", while a count of 0 shows the "no results" text.
            this.genericResultLabel.Text = resultCount <= 0
                ? "検索結果が存在しません"
                : string.Format("{0} 件のジェネリック医薬品が見つかりました", resultCount);
        }

        /// <summary>
        /// 検索結果コントロールのクリアをします
        /// </summary>
        private void Clear()
        {
            // Also empties both labels, so no result count remains visible after a failed search.
            this.resultLabel.Text = string.Empty;
            this.genericResultLabel.Text = string.Empty;
            this.dictionaryResultList1.Clear();
            this.dictionaryGenericResultList.Clear();
            this.dictionaryDetailViewer1.Clear();
        }

        /// <summary>
        /// ナビゲーション等入力コントロールのLOCKをします
        /// </summary>
        private void Lock()
        {
            // Lock and Unlock cover the same four controls; a control added to one must be added
            // to the other.
            this.keywordSearchButton.Enabled = false;
            this.identifyingCodeSearchButton.Enabled = false;
            this.dictionaryResultList1.Enabled = false;
            this.dictionaryGenericResultList.Enabled = false;
        }

        /// <summary>
        /// ナビゲーション等入力コントロールのLOCKを解除します
        /// </summary>
        private void Unlock()
        {
            // Unlock keeps no count, so a single call re-enables everything however many Lock
            // calls came before it.
            this.keywordSearchButton.Enabled = true;
            this.identifyingCodeSearchButton.Enabled = true;
            this.dictionaryResultList1.Enabled = true;
            this.dictionaryGenericResultList.Enabled = true;
        }

        /// <summary>
        /// 検索をします
        /// </summary>
        /// <param name="type">検索区分</param>
        /// <param name="searchKeyword">検索キーワード</param>
        private async Task Search(DataMartDrugSearchType type, string searchKeyword)
        {
            // Exceptions from the repository call are caught below, so the callers' finally blocks
            // only need to restore the progress display and the lock.
            try
            {
                // Reset so that after a new search, picking the same drug as before still reloads
                // its details instead of hitting the duplicate check in the selection handlers.
                this._latestYjCode = null;

                // 検索結果タブコントロールの表示位置を初期化
                this.searchResultTabControl.SelectedTab = this.searchResultTabControl.TabPages[0];

                // 入力キーワードのチェックをします
                if (string.IsNullOrEmpty(searchKeyword))
                {
                    // An empty keyword stops before any request; the lists are left as they were.
                    this.resultLabel.Text = "検索キーワードが入力されていません";
                    return;
                }

                // A null result is turned into an empty list so the count message below still runs
                // and shows "no results".
                var list = (await DrugSearchFromRepository(type, searchKeyword))?.ToList() ?? new List<DrugListViewModel>();

                // The result list is given the rows found, or emptied when there are none.
                if (list.Any())
                {
                    // The rows are copied into an array for the list control.
                    this.dictionaryResultList1.SetData(list.ToArray());
                }
                else
                {
                    this.dictionaryResultList1.Clear();
                }

                // 検索結果件数を表示
                this.SetResultMessage(list.Count);
            }
            catch (Exception exception)
            {
                // Logging comes first, then Clear empties every list, both labels and the detail
                // view.
                this.LogError(exception, MethodBase.GetCurrentMethod(), "薬情報検索に失敗しました。");
                // On failure every result list, label and the detail view are cleared.
                this.Clear();
            }
        }

        /// <summary>
        /// ジェネリック検索をします
        /// </summary>
        /// <param name="genericLinkCode">ジェネリックリンク識別コード</param>
        /// <param name="ignoreYjCode">無視するYjコード</param>
        private async void SearchAsGeneric(string genericLinkCode, string ignoreYjCode)
        {
            // The method is async void, so the selection handler does not wait for it, and the
            // generic list may fill in after the controls are unlocked; because nothing waits for
            // it, its failures are caught here.
            try
            {
                // 薬情報一覧を取得し、セットします。
                var list = (await DrugSearchFromRepository(DataMartDrugSearchType.GenericCode, genericLinkCode))
                    .Where(x => x.YjCode != ignoreYjCode)
                    .ToArray();

                // An empty array is still passed to SetData. For example, a generic code that
                // matches three drugs, one of them the selected drug itself, leaves two rows and a
                // count of 2.
                this.dictionaryGenericResultList.SetData(list);

                // --- 検索結果メッセージの表示 ---
                this.SetGenericResultMessage(list.Length);
            }
            catch (Exception exception)
            {
                this.LogError(exception, MethodBase.GetCurrentMethod(), "ジェネリック情報の検索に失敗しました。");
            }
        }

        /// <summary>
        /// 検索ボタンのクリックイベントハンドラです。
        /// </summary>
        private async void KeywordSearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Buttons and lists stay disabled for the whole search; the finally block
                // re-enables them even if Search throws.
                this.Lock();
                this.VisibleToProcessing();

                await this.Search(DataMartDrugSearchType.Keyword, this.searchKeywordTextBox.Text);

                // Focus goes back to the keyword box after a button click; the Enter-key path
                // leaves focus where it already is.
                this.searchKeywordTextBox.Focus();
            }
            finally
            {
                    this.InvisibleToProcessing();
                this.Unlock();
            }
        }

        /// <summary>
        /// 検索キーワードテキストボックスのキー入力イベントハンドラです。enterの場合、キーワード検索ボタンが
        /// クリックされたものとして各処理を行います。
        /// </summary>
        private async void SearchKeywordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') starts a search. Other keys return before the finally block, whose
            // progress hiding pumps the message queue and would let the keys typed after this one
            // reach the box before it.
            if (e.KeyChar != '\r')
            {
                return;
            }

            try
            {
                this.Lock();
                this.VisibleToProcessing();

                await this.Search(DataMartDrugSearchType.Keyword, this.searchKeywordTextBox.Text);
            }
            finally
            {
                    this.InvisibleToProcessing();
                this.Unlock();
            }
        }

        /// <summary>
        /// 識別コード検索ボタンのクリックイベントハンドラです。
        /// </summary>
        private async void IdentifyingCodeSearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Progress is shown before Lock here, the reverse of the keyword handlers; both
                // steps run before the await, so the outcome is the same.
                this.VisibleToProcessing();
                this.Lock();

                // A code search uses DataMartDrugSearchType.Code with the text from the code box,
                // and goes through the same empty-keyword check and result handling in Search.
                await this.Search(DataMartDrugSearchType.Code, this.identifyingCodeTextBox.Text);

                this.identifyingCodeTextBox.Focus();
            }
            finally
            {
                    this.InvisibleToProcessing();
                this.Unlock();
            }
        }

        /// <summary>
        /// 識別コードテキストボックスのキー入力イベントハンドラです。enterの場合、識別コード検索ボタンが
        /// クリックされたものとして各処理を行います。
        /// </summary>
        private async void IdentifyingCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as the keyword box: only Enter searches.
            if (e.KeyChar != '\r')
            {
                return;
            }

            try
            {
                this.VisibleToProcessing();
                this.Lock();

                await this.Search(DataMartDrugSearchType.Code, this.identifyingCodeTextBox.Text);
            }
            finally
            {
                    this.InvisibleToProcessing();
                this.Unlock();
            }
        }

        /// <summary>
        /// 薬検索
        /// </summary>
        /// <param name="type">検索区分</param>
        /// <param name="keyword">検索キーワード</param>
        /// <returns>検索結果</returns>
        private async Task<IEnumerable<DrugListViewModel>> DrugSearchFromRepository(DataMartDrugSearchType type, string keyword)
        {
            // With CancellationToken.None the request cannot be cancelled from this screen, so a
            // slow response keeps the controls locked until it returns.
            var result = await this._repository.DataMartDrugSearchAsync(type, keyword, System.Threading.CancellationToken.None);

            // A failed HTTP status returns an empty sequence with no dialog here; callers treat it
            // like zero hits.
            if (!result.IsSuccessfulStatusCode)
            {
                return Array.Empty<DrugListViewModel>();
            }

            // A successful HTTP call with a non-success result kind shows the server's message as
            // a warning and also yields zero hits.
            if (result.Result.ResultKind != DataMartDrugSearchResponseKind.Success)
            {
                // This goes through the public ShowWarningDialog wrapper declared in the IView
                // region.
                this.ShowWarningDialog(result.Result.Message);
                return Array.Empty<DrugListViewModel>();
            }

            // Deferred projection; it is evaluated when the caller calls ToList or ToArray.
            return result.Result.Data.DrugList.Select(x => new DrugListViewModel(x.YjCode, x.DrugName));
        }

        /// <summary>
        /// 薬情報を取得する
        /// </summary>
        /// <param name="yjCode">薬剤識別コード</param>
        private async Task<DrugInfoViewModel> DrugInfoFromRepository(string yjCode)
        {
            // Details are looked up by YJ code with DataMartDrugInfoType.Yj.
            var result = await this._repository.DataMartDrugInfoAsync(DataMartDrugInfoType.Yj, yjCode, System.Threading.CancellationToken.None);

            if (!result.IsSuccessfulStatusCode)
            {
                // Null is returned without a dialog, since the behavior object given to the
                // repository reports HTTP status failures.
                return null;
            }

            // Same rule as the search: the server's message is shown and null is returned.
            if (result.Result.ResultKind != DrugInfoResponseKind.Found)
            {
                this.ShowWarningDialog(result.Result.Message);
                return null;
            }

            var data = result.Result.Data;

            // The four int.Parse calls throw on text that is null or not numeric; the exception
            // reaches the calling selection handler's catch block and is logged there.
            // Base64ToImage never throws, so a bad image only leaves DrugImage null.
            return new DrugInfoViewModel
            {
                DrugAdverseReaction = data.DrugAdverseReaction,
                DrugAttention = data.DrugAttention,
                DrugCommonName = data.DrugCommonName,
                DrugEffects = data.DrugEffects,
                DrugEffectsExplanation = data.DrugEffectsExplanation,
                DrugImageUrl = data.DrugImageUrl,
                DrugMaker = data.DrugMaker,
                DrugName = data.DrugName,
                DrugImage = this.Base64ToImage(data.DrugImageBase64),
                DrugSimpleEffects = data.DrugSimpleEffects,
                SameDrugCode = data.SameDrugCode,
                YjCode = data.YjCode,
                Result = int.Parse(data.Result),
                PrimaryFlag = int.Parse(data.PrimaryFlag),
                IsGeneric = int.Parse(data.IsGeneric),
                ExistGeneric = int.Parse(data.ExistGeneric),
                GenericCode = data.GenericCode,
                TransitionalMeasuresDate = data.TransitionalMeasuresDate,
            };
        }

        /// <summary>
        /// テキストボックスのEnterイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void InputTextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = Color.FromArgb(0xC0, 0xFF, 0xC0);
        }

        /// <summary>
        /// テキストボックスのLeaveイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void InputTextBox_Leave(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = Color.White;
        }

        #endregion Event

        #region Logic

        /// <summary>
        /// 文字列(Base64)から画像を復元する
        /// </summary>
        /// <param name="base64">文字列(Base64)</param>
        /// <returns>復元した画像</returns>
        private Image Base64ToImage(string base64)
        {
            // Null or empty input means the drug has no image; null is returned without logging.
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }

            try
            {
                // Invalid Base64 throws FormatException and undecodable image data throws
                // ArgumentException; both are logged below and null is returned.
                var data = Convert.FromBase64String(base64);
                using (var ms = new MemoryStream(data, 0, data.Length))
                {
                    // Passing true applies any color-management data embedded in the image.
                    return Image.FromStream(ms, true);
                }
            }
            catch (Exception exception)
            {
                this.LogError(exception, MethodBase.GetCurrentMethod(), "画像の復元に失敗しました。");
            }

            // Reached only after an exception has been logged.
            return null;
        }

        #region IView interface

        /// <summary>
        /// These public members expose the base progress and dialog helpers through IView.
        /// </summary>
        public void VisibleProgress()
        {
            this.VisibleToProcessing();
        }

        public void InvisibleProgress()
        {
            this.InvisibleToProcessing();
        }

        /// <summary>
        /// The base. prefix is required; without it the call would resolve to this hiding method
        /// and recurse.
        /// </summary>
        public new void ShowErrorDialog(string message)
        {
            base.ShowErrorDialog(message);
        }

        public new void ShowWarningDialog(string message)
        {
            base.ShowWarningDialog(message);
        }

        public new void ShowInfoDialog(string message)
        {
            base.ShowInfoDialog(message);
        }

        #endregion

        /// <summary>
        /// The designer attaches this handler to tab.SelectedIndexChanged, so it runs whenever the
        /// detail tabs switch.
        /// </summary>
        private async void Tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing to refresh unless a facility's JAHIS option is Lite.
            if (this._jahisOption != JahisOptionKind.Lite)
            {
                return;
            }

            // Only switching to the usage tab loads pooled data; leaving it does nothing.
            if (this.tab.SelectedTab != this.effectStandardTabPage)
            {
                return;
            }

            // 現在選択中のYjに対する服用者情報プーリングから、service.effect-for-lite のデータを更新する
            await this.effectSummaryForLiteControl.ReFleshPoolAsync();
        }

        #endregion Logic

        #region Designer

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Tab index 0 is tabPage3 (the name list) and index 1 is tabPage4 (the generic list);
        /// Search selects index 0, and the generic handler requires index 1.
        /// </summary>
        private TabControl searchResultTabControl;
        private TabPage tabPage3;
        private TableLayoutPanel tableLayoutPanel3;
        private Label resultLabel;
        private DictionaryResultList dictionaryResultList1;
        private TabPage tabPage4;
        private TableLayoutPanel tableLayoutPanel4;
        private DictionaryResultList dictionaryGenericResultList;
        private Label genericResultLabel;
        private ucLineTitle ucLineTitle2;
        private Panel panel2;
        private ucCommandButton identifyingCodeSearchButton;
        private ucCommandButton keywordSearchButton;
        private PictureBox pictureBox1;
        private TextBox identifyingCodeTextBox;
        private Label identifyingCodeTitleLabel;
        private Label label3;
        private Label label2;
        private TextBox searchKeywordTextBox;
        private Label label1;
        private ucLineTitle ucLineTitle1;
        private Panel panel3;
        /// <summary>
        /// Index 0 holds the detail viewer and index 1 holds the usage control;
        /// effectStandardTabPage is the page the Lite checks compare against.
        /// </summary>
        private TabControl tab;
        private TabPage dataMartTabPage;
        private DictionaryDetailViewer dictionaryDetailViewer1;
        private TabPage effectStandardTabPage;
        /// <summary>
        /// The designer sets Log, Repository and View to null; the load handler assigns all three.
        /// </summary>
        private EffectSummaryForLiteControl effectSummaryForLiteControl;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors call this first. It builds a three-column grid: a fixed 478-pixel left
        /// column holding the search panel and the result tabs, a 20-pixel gap, and a right column
        /// that fills the remaining width with the detail and usage tabs. The rows are 67, 150,
        /// fill and 8 pixels, and the right panel spans the first three rows. It also attaches the
        /// button, key-press, focus, tab-change and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicineDictionaryControl));
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.searchResultTabControl = new TabControl();
            this.tabPage3 = new TabPage();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.resultLabel = new Label();
            this.dictionaryResultList1 = new DictionaryResultList();
            this.tabPage4 = new TabPage();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.dictionaryGenericResultList = new DictionaryResultList();
            this.genericResultLabel = new Label();
            this.ucLineTitle2 = new ucLineTitle();
            this.panel2 = new Panel();
            this.identifyingCodeSearchButton = new ucCommandButton();
            this.keywordSearchButton = new ucCommandButton();
            this.pictureBox1 = new PictureBox();
            this.identifyingCodeTextBox = new TextBox();
            this.identifyingCodeTitleLabel = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.searchKeywordTextBox = new TextBox();
            this.label1 = new Label();
            this.ucLineTitle1 = new ucLineTitle();
            this.panel3 = new Panel();
            this.tab = new TabControl();
            this.dataMartTabPage = new TabPage();
            this.dictionaryDetailViewer1 = new DictionaryDetailViewer();
            this.effectStandardTabPage = new TabPage();
            this.effectSummaryForLiteControl = new EffectSummaryForLiteControl();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.searchResultTabControl.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.tab.SuspendLayout();
            this.dataMartTabPage.SuspendLayout();
            this.effectStandardTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new Size(1366, 769);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 478F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucLineTitle1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(8, 8);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 67F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(1350, 753);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.searchResultTabControl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ucLineTitle2, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 217);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(478, 528);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // searchResultTabControl
            // 
            this.searchResultTabControl.Controls.Add(this.tabPage3);
            this.searchResultTabControl.Controls.Add(this.tabPage4);
            this.searchResultTabControl.Dock = DockStyle.Fill;
            this.searchResultTabControl.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.searchResultTabControl.Location = new Point(0, 35);
            this.searchResultTabControl.Margin = new Padding(0);
            this.searchResultTabControl.Name = "searchResultTabControl";
            this.searchResultTabControl.SelectedIndex = 0;
            this.searchResultTabControl.Size = new Size(478, 493);
            this.searchResultTabControl.TabIndex = 4;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.FromArgb(255, 224, 192);
            this.tabPage3.Controls.Add(this.tableLayoutPanel3);
            this.tabPage3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(470, 463);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "薬品名一覧\u3000";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.resultLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.dictionaryResultList1, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(470, 463);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // resultLabel
            // 
            this.resultLabel.BackColor = Color.FromArgb(226, 243, 252);
            this.resultLabel.Dock = DockStyle.Fill;
            this.resultLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.resultLabel.Location = new Point(0, 0);
            this.resultLabel.Margin = new Padding(0);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new Size(470, 35);
            this.resultLabel.TabIndex = 4;
            this.resultLabel.Text = "検索結果";
            this.resultLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dictionaryResultList1
            // 
            this.dictionaryResultList1.BackColor = Color.FromArgb(239, 246, 253);
            this.dictionaryResultList1.Dock = DockStyle.Fill;
            this.dictionaryResultList1.Location = new Point(0, 35);
            this.dictionaryResultList1.Margin = new Padding(0);
            this.dictionaryResultList1.Name = "dictionaryResultList1";
            this.dictionaryResultList1.Size = new Size(470, 428);
            this.dictionaryResultList1.TabIndex = 4;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = Color.FromArgb(255, 224, 192);
            this.tabPage4.Controls.Add(this.tableLayoutPanel4);
            this.tabPage4.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tabPage4.Location = new Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(470, 463);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "ジェネリック薬品一覧";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.dictionaryGenericResultList, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.genericResultLabel, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 0);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(470, 463);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // dictionaryGenericResultList
            // 
            this.dictionaryGenericResultList.BackColor = Color.White;
            this.dictionaryGenericResultList.Dock = DockStyle.Fill;
            this.dictionaryGenericResultList.Location = new Point(0, 35);
            this.dictionaryGenericResultList.Margin = new Padding(0);
            this.dictionaryGenericResultList.Name = "dictionaryGenericResultList";
            this.dictionaryGenericResultList.Size = new Size(470, 428);
            this.dictionaryGenericResultList.TabIndex = 6;
            // 
            // genericResultLabel
            // 
            this.genericResultLabel.BackColor = Color.FromArgb(242, 242, 242);
            this.genericResultLabel.Dock = DockStyle.Fill;
            this.genericResultLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.genericResultLabel.Location = new Point(0, 0);
            this.genericResultLabel.Margin = new Padding(0);
            this.genericResultLabel.Name = "genericResultLabel";
            this.genericResultLabel.Size = new Size(470, 35);
            this.genericResultLabel.TabIndex = 4;
            this.genericResultLabel.Text = "検索結果";
            this.genericResultLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ucLineTitle2
            // 
            this.ucLineTitle2.BackColor = Color.Transparent;
            this.ucLineTitle2.LabelFont = new Font("MS UI Gothic", 14.25F);
            this.ucLineTitle2.LabelText = "検索結果一覧";
            this.ucLineTitle2.LineColor = Color.FromArgb(208, 216, 229);
            this.ucLineTitle2.Location = new Point(3, 3);
            this.ucLineTitle2.Name = "ucLineTitle2";
            this.ucLineTitle2.Size = new Size(472, 29);
            this.ucLineTitle2.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(226, 243, 252);
            this.panel2.Controls.Add(this.identifyingCodeSearchButton);
            this.panel2.Controls.Add(this.keywordSearchButton);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.identifyingCodeTextBox);
            this.panel2.Controls.Add(this.identifyingCodeTitleLabel);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.searchKeywordTextBox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 67);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(478, 150);
            this.panel2.TabIndex = 0;
            // 
            // identifyingCodeSearchButton
            // 
            this.identifyingCodeSearchButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("identifyingCodeSearchButton.ActiveBackgroundImage")));
            this.identifyingCodeSearchButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.identifyingCodeSearchButton.BackgroundImage = ((Image)(resources.GetObject("identifyingCodeSearchButton.BackgroundImage")));
            this.identifyingCodeSearchButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.identifyingCodeSearchButton.CustomIcon = ucCommandButton.IconType.Search;
            this.identifyingCodeSearchButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("identifyingCodeSearchButton.DefaultBackgroundImage")));
            this.identifyingCodeSearchButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("identifyingCodeSearchButton.DisabledBackgroundImage")));
            this.identifyingCodeSearchButton.FlatAppearance.BorderSize = 0;
            this.identifyingCodeSearchButton.FlatStyle = FlatStyle.Flat;
            this.identifyingCodeSearchButton.Font = new Font("メイリオ", 12F);
            this.identifyingCodeSearchButton.ForeColor = Color.White;
            this.identifyingCodeSearchButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("identifyingCodeSearchButton.HoverBackgtroundImage")));
            this.identifyingCodeSearchButton.Image = ((Image)(resources.GetObject("identifyingCodeSearchButton.Image")));
            this.identifyingCodeSearchButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.identifyingCodeSearchButton.ImagePerSize = 0.7F;
            this.identifyingCodeSearchButton.Location = new Point(355, 92);
            this.identifyingCodeSearchButton.Name = "identifyingCodeSearchButton";
            this.identifyingCodeSearchButton.Padding = new Padding(10, 0, 20, 0);
            this.identifyingCodeSearchButton.Size = new Size(110, 36);
            this.identifyingCodeSearchButton.TabIndex = 10;
            this.identifyingCodeSearchButton.Text = "検索";
            this.identifyingCodeSearchButton.TextAlign = ContentAlignment.MiddleRight;
            this.identifyingCodeSearchButton.UseVisualStyleBackColor = true;
            this.identifyingCodeSearchButton.Click += new EventHandler(this.IdentifyingCodeSearchButton_Click);
            // 
            // keywordSearchButton
            // 
            this.keywordSearchButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("keywordSearchButton.ActiveBackgroundImage")));
            this.keywordSearchButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.keywordSearchButton.BackgroundImage = ((Image)(resources.GetObject("keywordSearchButton.BackgroundImage")));
            this.keywordSearchButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.keywordSearchButton.CustomIcon = ucCommandButton.IconType.Search;
            this.keywordSearchButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("keywordSearchButton.DefaultBackgroundImage")));
            this.keywordSearchButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("keywordSearchButton.DisabledBackgroundImage")));
            this.keywordSearchButton.FlatAppearance.BorderSize = 0;
            this.keywordSearchButton.FlatStyle = FlatStyle.Flat;
            this.keywordSearchButton.Font = new Font("メイリオ", 12F);
            this.keywordSearchButton.ForeColor = Color.White;
            this.keywordSearchButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("keywordSearchButton.HoverBackgtroundImage")));
            this.keywordSearchButton.Image = ((Image)(resources.GetObject("keywordSearchButton.Image")));
            this.keywordSearchButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.keywordSearchButton.ImagePerSize = 0.7F;
            this.keywordSearchButton.Location = new Point(355, 11);
            this.keywordSearchButton.Name = "keywordSearchButton";
            this.keywordSearchButton.Padding = new Padding(10, 0, 20, 0);
            this.keywordSearchButton.Size = new Size(110, 36);
            this.keywordSearchButton.TabIndex = 9;
            this.keywordSearchButton.Text = "検索";
            this.keywordSearchButton.TextAlign = ContentAlignment.MiddleRight;
            this.keywordSearchButton.UseVisualStyleBackColor = true;
            this.keywordSearchButton.Click += new EventHandler(this.KeywordSearchButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(233, 82);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 65);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // identifyingCodeTextBox
            // 
            this.identifyingCodeTextBox.BackColor = Color.White;
            this.identifyingCodeTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.identifyingCodeTextBox.ForeColor = Color.Black;
            this.identifyingCodeTextBox.ImeMode = ImeMode.Off;
            this.identifyingCodeTextBox.Location = new Point(89, 97);
            this.identifyingCodeTextBox.MaxLength = 255;
            this.identifyingCodeTextBox.Name = "identifyingCodeTextBox";
            this.identifyingCodeTextBox.Size = new Size(138, 23);
            this.identifyingCodeTextBox.TabIndex = 6;
            this.identifyingCodeTextBox.KeyPress += new KeyPressEventHandler(this.IdentifyingCodeTextBox_KeyPress);
            // 
            // identifyingCodeTitleLabel
            // 
            this.identifyingCodeTitleLabel.AutoSize = true;
            this.identifyingCodeTitleLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.identifyingCodeTitleLabel.Location = new Point(14, 100);
            this.identifyingCodeTitleLabel.Name = "identifyingCodeTitleLabel";
            this.identifyingCodeTitleLabel.Size = new Size(76, 16);
            this.identifyingCodeTitleLabel.TabIndex = 5;
            this.identifyingCodeTitleLabel.Text = "識別コード";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(14, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(197, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "※ AND検索：スペース（空白）区切り";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(14, 47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(335, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "※ 検索対象のお薬名称を入力後、「検索」をクリックしてください";
            // 
            // searchKeywordTextBox
            // 
            this.searchKeywordTextBox.BackColor = Color.White;
            this.searchKeywordTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.searchKeywordTextBox.ForeColor = Color.Black;
            this.searchKeywordTextBox.ImeMode = ImeMode.On;
            this.searchKeywordTextBox.Location = new Point(89, 16);
            this.searchKeywordTextBox.MaxLength = 255;
            this.searchKeywordTextBox.Name = "searchKeywordTextBox";
            this.searchKeywordTextBox.Size = new Size(260, 23);
            this.searchKeywordTextBox.TabIndex = 1;
            this.searchKeywordTextBox.Enter += new EventHandler(this.InputTextBox_Enter);
            this.searchKeywordTextBox.KeyPress += new KeyPressEventHandler(this.SearchKeywordTextBox_KeyPress);
            this.searchKeywordTextBox.Leave += new EventHandler(this.InputTextBox_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(14, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "お薬名称";
            // 
            // ucLineTitle1
            // 
            this.ucLineTitle1.BackColor = Color.Transparent;
            this.ucLineTitle1.Dock = DockStyle.Bottom;
            this.ucLineTitle1.LabelFont = new Font("MS UI Gothic", 14.25F);
            this.ucLineTitle1.LabelText = "検索条件";
            this.ucLineTitle1.LineColor = Color.FromArgb(208, 216, 229);
            this.ucLineTitle1.Location = new Point(3, 35);
            this.ucLineTitle1.Name = "ucLineTitle1";
            this.ucLineTitle1.Size = new Size(472, 29);
            this.ucLineTitle1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tab);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(498, 0);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 3);
            this.panel3.Size = new Size(852, 745);
            this.panel3.TabIndex = 3;
            // 
            // tab
            // 
            this.tab.Controls.Add(this.dataMartTabPage);
            this.tab.Controls.Add(this.effectStandardTabPage);
            this.tab.Dock = DockStyle.Fill;
            this.tab.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tab.Location = new Point(0, 0);
            this.tab.Margin = new Padding(4);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new Size(852, 745);
            this.tab.TabIndex = 4;
            this.tab.SelectedIndexChanged += new EventHandler(this.Tab_SelectedIndexChanged);
            // 
            // dataMartTabPage
            // 
            this.dataMartTabPage.Controls.Add(this.dictionaryDetailViewer1);
            this.dataMartTabPage.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.dataMartTabPage.Location = new Point(4, 26);
            this.dataMartTabPage.Name = "dataMartTabPage";
            this.dataMartTabPage.Padding = new Padding(3);
            this.dataMartTabPage.Size = new Size(844, 715);
            this.dataMartTabPage.TabIndex = 0;
            this.dataMartTabPage.Text = "詳細情報表示画面";
            this.dataMartTabPage.UseVisualStyleBackColor = true;
            // 
            // dictionaryDetailViewer1
            // 
            this.dictionaryDetailViewer1.Dock = DockStyle.Fill;
            this.dictionaryDetailViewer1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.dictionaryDetailViewer1.Location = new Point(3, 3);
            this.dictionaryDetailViewer1.Margin = new Padding(0);
            this.dictionaryDetailViewer1.Name = "dictionaryDetailViewer1";
            this.dictionaryDetailViewer1.Size = new Size(838, 709);
            this.dictionaryDetailViewer1.TabIndex = 3;
            // 
            // effectStandardTabPage
            // 
            this.effectStandardTabPage.Controls.Add(this.effectSummaryForLiteControl);
            this.effectStandardTabPage.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.effectStandardTabPage.Location = new Point(4, 26);
            this.effectStandardTabPage.Name = "effectStandardTabPage";
            this.effectStandardTabPage.Padding = new Padding(3);
            this.effectStandardTabPage.Size = new Size(844, 715);
            this.effectStandardTabPage.TabIndex = 1;
            this.effectStandardTabPage.Text = "同種医薬品\u3000服用者情報";
            this.effectStandardTabPage.UseVisualStyleBackColor = true;
            // 
            // effectSummaryForLiteControl
            // 
            this.effectSummaryForLiteControl.BackColor = Color.White;
            this.effectSummaryForLiteControl.Dock = DockStyle.Fill;
            this.effectSummaryForLiteControl.Location = new Point(3, 3);
            this.effectSummaryForLiteControl.Log = null;
            this.effectSummaryForLiteControl.Margin = new Padding(4);
            this.effectSummaryForLiteControl.Name = "effectSummaryForLiteControl";
            this.effectSummaryForLiteControl.Repository = null;
            this.effectSummaryForLiteControl.Size = new Size(838, 709);
            this.effectSummaryForLiteControl.TabIndex = 1;
            this.effectSummaryForLiteControl.View = null;
            // 
            // MedicineDictionaryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.panel1);
            this.Name = "MedicineDictionaryControl";
            this.Size = new Size(1366, 769);
            this.Load += new EventHandler(this.MedicineDictionaryControl_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.searchResultTabControl.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.dataMartTabPage.ResumeLayout(false);
            this.effectStandardTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
