namespace Velnelin.Fukuyakkun.V1.Shared.Roles
{
    public sealed class PermissionIds
    {
        /// <summary>
        ///     服用計画フォーム入力参照権限
        /// </summary>
        public const string WinPlanFormIsRead = "win.form.plan.read";

        /// <summary>
        ///     服用計画フォーム更新権限
        /// </summary>
        public const string WinPlanFormIsWrite = "win.form.plan.write";

        /// <summary>
        ///     服用計画フォームQR出力実行権限
        /// </summary>
        public const string WinPlanFormQrPrint = "win.form.plan.qrprint.execute";
        /// <summary>
        ///     服用計画フォーム期間QR出力実行権限
        /// </summary>
        public const string WinPlanFormIgnoreDateQrPrint = "win.form.plan.ignoredateqrprint.execute";

        /// <summary>
        ///     服用計画フォーム入力（メモ）更新権限
        /// </summary>
        public const string WinPlanFormPlanMemoIsWrite = "win.form.plan.memo.write";

        /// <summary>
        ///     一括作成実行時権限
        /// </summary>
        public const string WinBlockPlanFormIsExecute = "win.form.blockplan.execute";

        /// <summary>
        ///     計画の変更履歴フォーム入力参照権限
        /// </summary>
        public const string WinPlanHistoryFormIsRead = "win.form.planhistory.read";

        /// <summary>
        ///     計画の変更履歴フォームCSV出力実行権限
        /// </summary>
        public const string WinPlanHistoryFormCsvOutputIsExecute = "win.form.planhistory.csvoutput.execute";

        /// <summary>
        ///     主治医・事業所毎一覧フォーム表示権限
        /// </summary>
        public const string WinPlanHistoryFormAllPlanViewIsRead = "win.form.planhistory.allplanview.read";

        /// <summary>
        ///     日別一括 編集フォーム参照権限
        /// </summary>
        public const string WinDailyPlanFormIsRead = "win.form.dailyplan.read";

        /// <summary>
        ///     日別一括 編集フォーム更新権限
        /// </summary>
        public const string WinDailyPlanFormIsWrite = "win.form.dailyplan.write";

        /// <summary>
        ///     日別一括 編集フォームQR出力実行権限
        /// </summary>
        public const string WinDailyPlanQrPrintIsExecute = "win.form.dailyplan.qrprint.execute";


        /// <summary>
        ///     日別一括 編集フォーム期間QR出力実行権限
        /// </summary>
        public const string WinDailyPlanIgnoreDateQrPrintIsExecute = "win.form.dailyplan.ignoredateqrprint.execute";

        ///  <summary>
        /// 　自動一括条件一覧フォーム参照権限
        ///  </summary>
        public const string WinAutoBatchConditionsListIsRead = "win.form.autobatch.conditions.list.read";

        ///  <summary>
        /// 　自動一括条件一覧フォーム一括処理実行権限
        ///  </summary>
        public const string WinAutoBatchConditionsListIsBlockCreateExecute = "win.form.autobatch.conditions.list.blockcreate";

        ///  <summary>
        /// 　自動一括条件設定フォーム参照権限
        ///  </summary>
        public const string WinAutoBatchConditionsSettingsIsRead = "win.form.autobatch.conditions.settings.read";

        ///  <summary>
        /// 　自動一括条件設定フォーム更新権限
        ///  </summary>
        public const string WinAutoBatchConditionsSettingsIsCreate = "win.form.autobatch.conditions.settings.create";

        ///  <summary>
        /// 　自動一括条件設定フォーム削除権限
        ///  </summary>
        public const string WinAutoBatchConditionsSettingsIsRemove = "win.form.autobatch.conditions.settings.remove";

        ///  <summary>
        /// 　自動一括条件一括処理フォーム更新権限
        ///  </summary>
        public const string WinAutoBatchConditionsBlockCreateIsCreate = "win.form.autobatch.conditions.blockcreate.create";

        /// <summary>
        ///  服用結果フォーム参照権限
        /// </summary>
        public const string WinDosingResultFormIsRead = "win.form.dosingresult.read";

        /// <summary>
        /// 服用理由マスタ（拡張）マスタ更新実行権限
        /// </summary>
        public const string WinDosingReasonMasterIsWrite = "win.form.master.dosingreason.write";

        /// <summary>
        /// 服用結果フォーム理由（割り当て）登録権限
        /// </summary>
        public const string WinDosingResultFormAllocationDosingReasonIsWrite = "win.form.dosingresult.dosingreason.write";
        
        /// <summary>
        /// 服用結果フォームCSV出力実行権限
        /// </summary>
        public const string WinDosingResultFormCsvOutputIsExecute = "win.form.dosingresult.csvoutput.execute";


        /// <summary>
        /// 服用結果フォーム承認実行権限
        /// </summary>
        public const string WinDosingResultFormDoConfirmIsExecute = "win.form.dosingresult.doconfirm.execute";


        /// <summary>
        /// 服用結果フォーム承認解除実行権限
        /// </summary>
        public const string WinDosingResultFormDoConfirmCancelIsExecute = "win.form.dosingresult.doconfirmcancel.execute";


        /// <summary>
        /// 服用結果フォーム最終承認実行権限
        /// </summary>
        public const string WinDosingResultFormDoApprovalIsExecute = "win.form.dosingresult.doapproval.execute";
        /// <summary>
        /// 服用結果フォームカラム設定更新権限
        /// </summary>
        public const string WinDosingResultFormColumnSettingsIsWrite = "win.form.dosingresult.columnsettings.write";

        /// <summary>
        ///  服用結果フォーム診断機能 参照権限
        /// </summary>
        public const string WinDosingResultDiagnosticsFormIsRead = "win.form.dosingresult.diagnostics.read";

        /// <summary>
        /// 服用停止エラーログ 表示権限
        /// </summary>
        public const string WinDosingResultStopErrorLogFormIsRead = "win.form.dosingresult.stoperrorlog.read";

        /// <summary>
        ///  服用計画フォーム（個別ページ) 参照権限
        /// </summary>
        public const string WinPersonPlanFormIsRead = "win.form.personpaln.read";

        /// <summary>
        ///  班マスタ一覧 参照権限
        /// </summary>
        public const string WinGroupMasterFormIsRead = "win.form.master.group.read";

        /// <summary>
        ///  班マスタ 編集権限
        /// </summary>
        public const string WinGroupMasterFormIsWrite = "win.form.master.group.write";

        /// <summary>
        ///  利用者基本マスタ 一覧 参照権限
        /// </summary>
        public const string WinResidentBaseMasterFormIsRead = "win.form.master.resident.base.read";

        /// <summary>
        ///  利用者基本マスタ 編集権限
        /// </summary>
        public const string WinResidentBaseMasterFormIsWrite = "win.form.master.resident.base.write";

        /// <summary>
        ///  利用者NFCマスタ 編集権限
        /// </summary>
        public const string WinResidentNfcIsWrite = "win.master.resident.nfc.write";

        /// <summary>
        ///  利用者画像マスタ 参照権限
        /// </summary>
        public const string WinResidentImageIsRead = "win.master.resident.image.read";

        /// <summary>
        ///  利用者画像マスタ 編集権限
        /// </summary>
        public const string WinResidentImageIsWrite = "win.master.resident.image.write";

        /// <summary>
        ///  利用者画像マスタ 出力権限
        /// </summary>
        public const string WinResidentImageIsExport = "win.master.resident.image.export";

        /// <summary>
        ///  利用者薬局Idマスタ 参照権限
        /// </summary>
        public const string WinResidentPharmacyIdFormIsRead = "win.form.master.resident.pharmacyid.read";

        /// <summary>
        ///  利用者薬局Idマスタ 編集権限
        /// </summary>
        public const string WinResidentPharmacyIdFormWrite = "win.form.master.resident.pharmacyid.write";

        /// <summary>
        ///  利用者QRコード印刷 実行権限
        /// </summary>
        public const string WinResidentQrPrintIsExecute = "win.master.resident.qrprint.execute";

        /// <summary>
        ///  利用者CSV取込 実行権限
        /// </summary>
        public const string WinResidentCsvImportIsExecute = "win.master.resident.csvimport.execute";

        /// <summary>
        ///  利用者基本マスタ 氏名変更履歴 登録権限
        /// </summary>
        public const string WinResidentEditFormNameIsChangeWrite = "win.form.master.resident.edit.name.write";

        /// <summary>
        ///  職員基本マスタ 一覧 参照権限
        /// </summary>
        public const string WinStaffBaseMasterFormIsRead = "win.form.master.staff.base.read";

        /// <summary>
        ///  職員基本マスタ 編集権限
        /// </summary>
        public const string WinStaffBaseMasterFormIsWrite = "win.form.master.staff.base.write";

        /// <summary>
        ///  職員NFCマスタ 編集権限
        /// </summary>
        public const string WinStaffNfcIsWrite = "win.master.staff.nfc.write";

        /// <summary>
        ///  職員QRコード印刷 実行権限
        /// </summary>
        public const string WinStaffQrPrintIsExecute = "win.master.staff.qrprint.execute";

        /// <summary>
        ///  職員CSV取込 実行権限
        /// </summary>
        public const string WinStaffCsvImportIsExecute = "win.master.staff.csvimport.execute";

        /// <summary>
        ///  職員基本マスタ 氏名変更履歴 登録権限
        /// </summary>
        public const string WinStaffEditFormNameIsChangeWrite = "win.form.master.staff.edit.name.write";

        /// <summary>
        ///  服用区分基本マスタ 一覧 参照権限
        /// </summary>
        public const string WinDosingTimeKindBaseMasterFormIsRead = "win.form.master.dosingtimekind.base.read";

        /// <summary>
        ///  服用区分基本マスタ 編集権限
        /// </summary>
        public const string WinDosingTimeKindBaseMasterFormIsWrite = "win.form.master.dosingtimekind.base.write";
        /// <summary>
        /// 服用区分 CSV取込 実行権限
        /// </summary>
        public const string WinDosingTimeKindFormCsvImportIsExecute = "win.form.master.dosingtimekind.csvimport.execute";
        /// <summary>
        /// 服用区分 コピー 実行権限
        /// </summary>
        public const string WinDosingTimeFormKindCopyIsExecute = "win.form.master.dosingtimekind.copy.execute";

        /// <summary>
        ///  薬局マスタ 一覧 参照権限
        /// </summary>
        public const string WinPharmacyBaseMasterFormIsRead = "win.form.master.pharmacy.base.read";

        /// <summary>
        ///  薬局マスタ 編集権限
        /// </summary>
        public const string WinPharmacyBaseMasterFormIsWrite = "win.form.master.pharmacy.base.write";

        /// <summary>
        ///  薬局ラベルプリンター対象施設設定 参照権限
        /// </summary>
        public const string WinPharmacyPackingMachineIdFormIsRead = "win.form.master.pharmacy.packingmachineid.read";

        /// <summary>
        ///  薬局ラベルプリンター対象施設設定 編集権限
        /// </summary>
        public const string WinPharmacyPackingMachineIdFormIsWrite = "win.form.master.pharmacy.packingmachineid.write";

        /// <summary>
        ///  薬局割当事業所 参照権限
        /// </summary>
        public const string WinPharmacyAllocationFacilityFormIsRead = "win.form.master.pharmacy.allocationfacility.read";

        /// <summary>
        ///  薬局 割り当て事業所 編集権限
        /// </summary>
        public const string WinPharmacyAllocationFacilityFormIsWrite =
            "win.form.master.pharmacy.allocationfacility.write";

        /// <summary>
        ///  服用タイミングマスタメニュー表示権限
        /// </summary>
        public const string WinTimingMasterMenuFormIsRead =
            "win.form.master.timing.menu.read";

        /// <summary>
        ///  服用タイミングマスタ[服用タイミング] 表示権限
        /// </summary>
        public const string WinTimingMasterEditFormIsRead =
            "win.form.master.timing.timing.edit.read";
        /// <summary>
        /// 服用タイミングマスタ[服用タイミング] 更新権限
        /// </summary>
        public const string WinTimingMasterEditFormIsUpdate =
            "win.form.master.timing.timing.edit.update";
        /// <summary>
        /// 服用タイミングマスタ[服用タイミング] 削除権限
        /// </summary>
        public const string WinTimingMasterEditFormIsRemove =
            "win.form.master.timing.timing.edit.remove";

        /// <summary>
        /// 服用タイミングマスタ[服用サブタイミング] 参照権限
        /// </summary>
        public const string WinSubTimingMasterEditFormIsRead =
            "win.form.master.timing.subtiming.edit.read";

        /// <summary>
        /// 服用タイミングマスタ[服用サブタイミング] 更新権限
        /// </summary>
        public const string WinSubTimingMasterEditFormIsUpdate =
            "win.form.master.timing.subtiming.edit.update";
        /// <summary>
        /// 服用タイミングマスタ[服用サブタイミング] 削除権限
        /// </summary>
        public const string WinSubTimingMasterEditFormIsRemove =
            "win.form.master.timing.subtiming.edit.remove";

        /// <summary>
        ///  服用タイミングマスタ[施設サブタイミング割当設定] 参照権限
        /// </summary>
        public const string WinTimingAllocationSubTimingSettingsFormIsRead =
            "win.form.master.timing.subtiming.allocation.settings.read";

        /// <summary>
        ///  服用タイミングマスタ[施設サブタイミング割当設定] 保存権限
        /// </summary>
        public const string WinTimingAllocationSubTimingSettingsFormIsSave =
            "win.form.master.timing.subtiming.allocation.settings.save";


        /// <summary>
        ///  服用タイミングマスタ[施設タイミング区分割当設定] 参照権限
        /// </summary>
        public const string WinSubTimingAllocationDosingTimeKindSettingsFormIsRead =
            "win.form.master.timing.dosingtimekind.allocation.settings.read";

        /// <summary>
        ///  服用タイミングマスタ[施設タイミング区分割当設定] 保存権限
        /// </summary>
        public const string WinSubTimingAllocationDosingTimeKindSettingsFormIsSave =
            "win.form.master.timing.dosingtimekind.allocation.settings.save";

        /// <summary>
        ///  管理メニュー表示権限
        /// </summary>
        public const string WinManagementBaseFormIsRead =
            "win.form.management.base.read";

        /// <summary>
        ///  管理メニュー ロールマスタ[一覧] 参照権限
        /// </summary>
        public const string WinManagementRoleMasterFormListIsRead =
            "win.form.management.rolemaster.list.read";
        /// <summary>
        ///  管理メニュー ロールマスタ[編集] 参照権限
        /// </summary>
        public const string WinManagementRoleMasterEditFormIsRead =
            "win.form.management.rolemaster.edit.read";
        /// <summary>
        ///  管理メニュー ロールマスタ[編集] 更新権限
        /// </summary>
        public const string WinManagementRoleMasterEditFormIsUpdate =
            "win.form.management.rolemaster.edit.update";
        /// <summary>
        ///  管理メニュー ロールマスタ[編集] 削除権限
        /// </summary>
        public const string WinManagementRoleMasterEditFormIsRemove =
            "win.form.management.rolemaster.edit.remove";
        /// <summary>
        ///  管理メニュー アカウントマスタ[一覧] 参照権限
        /// </summary>
        public const string WinManagementAccountMasterFormListIsRead =
            "win.form.management.account.list.read";
        /// <summary>
        ///  管理メニュー アカウントマスタ[編集] 参照権限
        /// </summary>
        public const string WinManagementAccountMasterEditFormIsRead =
            "win.form.management.account.edit.read";
        /// <summary>
        ///  管理メニュー アカウントマスタ[編集] 更新権限
        /// </summary>
        public const string WinManagementAccountMasterEditFormIsUpdate =
            "win.form.management.account.edit.update";
        /// <summary>
        ///  管理メニュー アカウントマスタ[編集] 削除権限
        /// </summary>
        public const string WinManagementAccountMasterEditFormIsRemove =
            "win.form.management.account.edit.remove";

        /// <summary>
        ///  管理メニュー アカウントマスタ[編集] ログインID変更権限
        /// </summary>
        public const string WinManagementAccountMasterEditFormIsChangeLoginId =
            "win.form.management.account.edit.changeloginid";

        /// <summary>
        ///  管理メニュー アカウントマスタ[編集] パスワード変更権限
        /// </summary>
        public const string WinManagementAccountMasterEditFormIsChangeSecret =
            "win.form.management.account.edit.changesecret";

        /// <summary>
        /// 管理メニュー 職種マスタ[一覧] 参照権限
        /// </summary>
        public const string WinManagementJobMasterFormListIsRead =
            "win.form.management.jobmaster.list.read";

        /// <summary>
        /// 管理メニュー 職種マスタ[編集] 参照権限
        /// </summary>
        public const string WinManagementJobMasterEditFormIsRead =
            "win.form.management.jobmaster.edit.read";
        /// <summary>
        /// 管理メニュー 職種マスタ[編集] 更新権限
        /// </summary>
        public const string WinManagementJobMasterEditFormIsUpdate =
            "win.form.management.jobmaster.edit.update";
        /// <summary>
        /// 管理メニュー 職種マスタ[編集] 削除権限
        /// </summary>
        public const string WinManagementJobMasterEditFormIsRemove =
            "win.form.management.jobmaster.edit.remove";

        /// <summary>
        /// 管理メニュー 職種マスタ[表示順] 参照権限
        /// </summary>
        public const string WinManagementJobMasterSortOrderFormIsRead =
            "win.form.management.jobmaster.sortorder.read";

        /// <summary>
        /// 管理メニュー 職種マスタ[表示順] 更新権限
        /// </summary>
        public const string WinManagementJobMasterSortOrderFormIsUpdate =
            "win.form.management.jobmaster.sortorder.update";
        

        /// <summary>
        /// システム管理 外部連携設定 【Lanrilor連携】
        /// </summary>
        public const string WinManagerSystemLinkLanrilorSettingsFormIsRead =
            "win.form.management.system.link.lanrilor.settings.read";
        /// <summary>
        /// システム管理 外部連携設定 【Lanrilor連携】
        /// </summary>
        public const string WinManagerSystemLinkLanrilorSettingsFormIsUpdate =
            "win.form.management.system.link.lanrilor.settings.update";

        /// <summary>
        ///  業務管理設定メニュー表示権限
        /// </summary>
        public const string WinSettingsBaseFormIsRead =
            "win.form.settings.base.read";

        /// <summary>
        /// 施設メモ取込設定権限
        /// </summary>
        public const string WinSettingsBaseFormIsWrite =
            "win.form.settings.base.write";

        /// <summary>
        /// 通知メール受信先設定権限
        /// </summary>
        public const string WinSettingsNotifyMailFormIsRead =
            "win.form.settings.notifymail.read";

        /// <summary>
        /// 通知メール受信先設定権限
        /// </summary>
        public const string WinSettingsNotifyMailFormIsWrite =
            "win.form.settings.notifymail.write";


        /// <summary>
        ///  伝言書メニュー表示権限
        /// </summary>
        public const string WinMessageFormIsRead =
            "win.form.message.read";

        /// <summary>
        ///  伝言書送信権限
        /// </summary>
        public const string WinMessageFormIsSend =
            "win.form.message.send";

        /// <summary>
        /// 集計機能  メニュー 参照権限
        /// </summary>
        public const string WinSummaryBaseFormIsRead = "win.form.summary.base.read";

        ///　<summary>
        /// 集計機能 共通CSV出力実行権限
        ///</summary>
        public const string WinSummaryCommonCsvOutputIsExecute = "win.form.summary.common.csvoutput.execute";

        /// <summary>
        /// 集計機能 共通クリップボード出力実行権限
        /// </summary>
        public const string WinSummaryCommonClipBoardIsExecute = "win.form.summary.common.clipboard.execute";

        /// <summary>
        /// 日別 服用タイミング服用計画人数集計表 参照権限
        /// </summary>
        public const string WinSummaryDailyDosingTimeKindPlanCountFormIsRead = "win.form.summary.daily.dosingtimekind.plancount.read";

        /// <summary>
        /// 日別 服用結果集計表 参照権限
        /// </summary>
        public const string WinSummaryDailyDosingResultFormIsRead = "win.form.summary.daily.dosingresult.read";

        /// <summary>
        /// 施設月別 服用結果集計表 参照権限
        /// </summary>
        public const string WinSummaryMonthlyFacilityDosingResultFormIsRead = "win.form.summary.daily.facility.dosingresult.read";

        /// <summary>
        /// 職員月別 服用結果集計表 参照権限
        /// </summary>
        public const string WinSummaryMonthlyStaffDosingResultFormIsRead = "win.form.summary.daily.staff.dosingresult.read";



        /// <summary>
        ///  FDS 利用者基本情報更新処理 実行権限
        /// </summary>
        public const string WinFdsResidentSyncIsExecute =
            "win.fds.resident.sync.execute";

        /// <summary>
        ///  FDS 職員基本情報更新処理 実行権限
        /// </summary>
        public const string WinFdsStaffSyncIsExecute =
            "win.fds.staff.sync.execute";

        /// <summary>
        ///  FDS 設定 参照権限
        /// </summary>
        public const string WinFdsSettingsIsRead =
            "win.fds.settings.read";

        /// <summary>
        ///  ワイズマン利用者更新 実行権限
        /// </summary>
        public const string WinLanrilorResidentAllocationIsExecute =
            "win.lanrilor.resident.allocation.execute";

        /// <summary>
        ///  ワイズマン職員更新 実行権限
        /// </summary>
        public const string WinLanrilorStaffAllocationIsExecute =
            "win.lanrilor.staff.allocation.execute";

        /// <summary>
        ///  BEE利用者基本情報取込 実行権限
        /// </summary>
        public const string WinBeeResidentSyncIsExecute =
            "win.bee.resident.sync.execute";

        /// <summary>
        ///  BEE職員基本情報取込 実行権限
        /// </summary>
        public const string WinBeeStaffSyncIsExecute =
            "win.bee.staff.sync.execute";

        /// <summary>
        ///  BEE 設定 参照権限
        /// </summary>
        public const string WinBeeSettingsIsRead =
            "win.bee.settings.read";

        /// <summary>
        ///  プルーフィット 計画書受信画面 参照権限
        /// </summary>
        public const string WinProofitPlanReceiveIsRead =
            "win.proofit.plan.receive.read";

        /// <summary>
        ///  プルーフィット 計画書受信画面 処理適用実行権限
        /// </summary>
        public const string WinProofitPlanReceiveIsStart =
            "win.proofit.plan.receive.start";

        /// <summary>
        ///  プルーフィット 計画書受信画面 処理対象ゴミ箱送り実行権限
        /// </summary>
        public const string WinProofitPlanReceiveIsTrash =
            "win.proofit.plan.receive.trash";

        /// <summary>
        ///  プルーフィット 未取込時間割データ画面 参照権限
        /// </summary>
        public const string WinProofitTimingLatestStatusIsRead =
            "win.proofit.timing.lateststatus.read";

        /// <summary>
        ///  プルーフィット 時間割比較画面 参照権限
        /// </summary>
        public const string WinProofitTimingCompareIsRead =
            "win.proofit.timing.compare.read";

        /// <summary>
        ///  プルーフィット 時間割比較画面 時間割マージ実行権限
        /// </summary>
        public const string WinProofitTimingCompareIsMarge =
            "win.proofit.timing.compare.marge";

        /// <summary>
        ///  プルーフィット 連携診断 実行権限
        /// </summary>
        public const string WinProofitDiagnostics =
            "win.proofit.diagnostics";

        /// <summary>
        /// 病院検索画面 参照権限
        /// </summary>
        public const string WinDrugDictionaryFormIsRead =
            "win.form.drugdictionary.read";

        /// <summary>
        /// 高知線JAHIS規格 取込み権限
        /// </summary>
        public const string WinLegacyJahisStandardIsUse =
            "win.legacy.jahis.standard.use";

        /// <summary>
        /// 高知線JAHISステータス 更新権限
        /// </summary>
        public const string WinLegacyJahisStandardStatusIsWrite =
            "win.legacy.jahis.standard.status.write";

        /// <summary>
        /// 高知線JAHIS規格Lite取込み権限
        /// </summary>
        public const string WinLegacyJahisLiteIsUse =
            "win.legacy.jahis.lite.use";

        /// <summary>
        ///  用紙印刷画面実行権限
        /// </summary>
        public const string WinPrintUiIsExecute =
            "win.printui.execute";

        /// <summary>
        ///  QRコードスキャンUI実行権限
        /// </summary>
        public const string WinQrScannerIsExecute =
            "win.qrscanner.execute";
    }
}
