/*
 * Holds the application's settings in one serializable Param object, reached through the single
 * Parameters instance from GetInstance. It also holds nested setting groups for imports, dialogs,
 * list columns, sort order and saved server connections. Load fills param from an XML file, or
 * writes the current defaults there when the file does not exist. Save first adds the current
 * client ID to the history lists and then writes param back. Both take one semaphore, so a load
 * and a save never overlap. Every default comes from an initializer, so a newly built Param holds
 * the default settings.
 */
using Velnelin.Common.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using ConnectServerKind = Common.Const.WebServerKind;

namespace Common
{
	public partial class Parameters
	{
		/// <summary>
		/// JAHIS Liteインポートの要求パラメータ
		/// ※初期値のみに使用するのでこのパラメータは参照渡し不使用
		/// </summary>
		[Serializable]
		public class JahisLiteParameter
		{
			// デフォルト値定数
			public const RegisterType DefaultInitialRegisterType = RegisterType.LiteQrRead;
			public const bool DefaultInitialIsAllocation = true;
			public const JahisLiteExpireAllocation.ExpireAllocationKindEnum DefaultInitialFromKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
			public const JahisLiteExpireAllocation.ExpireAllocationKindEnum DefaultInitialToKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity;
			public const bool DefaultIsNotifyFullNameMissMatch = true;
			public const bool DefaultIsDeallocateOldAllocation = true;
			/// <summary>
			/// This is a plain field set to true, the same value as
			/// DefaultIsDeallocateOldAllocation, whereas the members below it are auto-properties.
			/// </summary>
			public bool IsDeallocateOldAllocation = true;

			/// <summary>
			/// The enum defaults are stored as int, so readers cast InitialRegisterType,
			/// InitialFromKind and InitialToKind back to their enum types; nothing here rejects a
			/// number outside those enums.
			/// </summary>
			public int InitialRegisterType { get; set; } = (int)DefaultInitialRegisterType;
			public bool InitialIsAllocation { get; set; } = DefaultInitialIsAllocation;
			public int InitialFromKind { get; set; } = (int)DefaultInitialFromKind;
			public int InitialToKind { get; set; } = (int)DefaultInitialToKind;
			public bool IsNotifyFullNameMissMatch { get; set; } = DefaultIsNotifyFullNameMissMatch;
		}
		/// <summary>
		/// Behaviour flags for the resident master edit dialog; every flag starts on except the
		/// migration marker.
		/// </summary>
		[Serializable]
		public class ResidentMasterEditDialogParameter
		{
			public bool Migration20211223 { get; set; } = false;

			public bool CreateSuccessVisibleToDialog { get; set; } = true;
			public bool CreateSuccessAutoClose { get; set; } = true;
			public bool UpdateSuccessVisibleToDialog { get; set; } = true;
			public bool UpdateSuccessAutoClose { get; set; } = true;
			public bool NotSaveCloseWarning { get; set; } = true;
		}
		/// <summary>
		/// Same flags and defaults as ResidentMasterEditDialogParameter, kept separately for the
		/// staff master edit dialog.
		/// </summary>
		[Serializable]
		public class StaffMasterEditDialogParameter
		{
			public bool Migration20211223 { get; set; } = false;

			public bool CreateSuccessVisibleToDialog { get; set; } = true;
			public bool CreateSuccessAutoClose { get; set; } = true;
			public bool UpdateSuccessVisibleToDialog { get; set; } = true;
			public bool UpdateSuccessAutoClose { get; set; } = true;
			public bool NotSaveCloseWarning { get; set; } = true;
		}

		/// <summary>
		/// 実施一覧の表示カラムパラメータ
		/// </summary>
		[Serializable]
		public class PrescriveResultListColumnVisibleParameter
		{
			// 共通
			public bool DosingRowNo { get; set; } = true;
			public bool PlanDate { get; set; } = true;
			public bool DosingDate { get; set; } = true;
			public bool DosingKindName { get; set; } = true;
			public bool PharmacyName { get; set; } = true;
			public bool ResidentFullName { get; set; } = true;
			public bool ResidentGroupingName { get; set; } = true;
			public bool BagResidentFullName { get; set; } = true;
			public bool BagResidentGroupingName { get; set; } = true;
			public bool StaffName { get; set; } = true;
			public bool StaffJobCategory { get; set; } = true;
			/// <summary>
			/// IsPlan and IsResult have no initializer, so they start false, as does
			/// StaffFacilityName; every other column starts visible.
			/// </summary>
			public bool IsPlan { get; set; }
			public bool IsResult { get; set; }

			// 実施
			public bool DosingResult { get; set; } = true;
			public bool AddDosingKind { get; set; } = true;
			public bool DosingReasonString { get; set; } = true;
			public bool Remarks { get; set; } = true;
			public bool StaffFacilityName { get; set; }

			// 予定
			public bool DosingReasonButton { get; set; } = true;
			public bool ConfirmStaffName { get; set; } = true;
			public bool ApprovedStaffName { get; set; } = true;
			public bool Status { get; set; } = true;
			public bool DosingMemo { get; set; } = true;
		}

		/// <summary>
		/// まとめ印刷関連
		/// </summary>
		[Serializable]
		public class SummaryParameter
		{
			/// <summary>
			/// CSV出力時のエンコード
			/// </summary>
			public int EncodingIndex { get; set; } = 0;
		}

		/// <summary>
		/// 利用者一覧の表示カラムパラメータ
		/// </summary>
		[Serializable]
		public class ResidentMasterColumnVisibleParameter
		{
			/// <summary>
			/// RowNo, LocalId and NfcStatus start hidden; the other columns of the resident list
			/// start visible.
			/// </summary>
			public bool RowNo { get; set; } = false;
			public bool PharmacyIdSettings { get; set; } = true;
			public bool LocalId { get; set; } = false;
			public bool Room { get; set; } = true;
			public bool LastNamePhonetic { get; set; } = true;
			public bool FirstNamePhonetic { get; set; } = true;
			public bool Birthday { get; set; } = true;
			public bool NfcStatus { get; set; } = false;
			public bool PhotoStatus { get; set; } = true;
			public bool VisibleAuthSettings { get; set; } = true;
		}
		[Serializable]
		public class StaffMasterColumnVisibleParameter
		{
			/// <summary>
			/// Every column of the staff list starts visible.
			/// </summary>
			public bool RowNo { get; set; } = true;
			public bool LocalId { get; set; } = true;
			public bool LastNamePhonetic { get; set; } = true;
			public bool FirstNamePhonetic { get; set; } = true;
			public bool Job { get; set; } = true;
			public bool ConfirmStatus { get; set; } = true;
			public bool ApprovalStatus { get; set; } = true;
			public bool NfcStatus { get; set; } = true;
			public bool Account { get; set; } = true;
		}

		/// <summary>
		/// 検索結果一覧での並び順
		/// </summary>
		[Serializable]
		public class DosingResultListParameter
		{
			/// <summary>
			/// By default results sort by ResultAt, grouped by facility, with residents ordered by
			/// NameThenRoom.
			/// </summary>
			public DosingResultSearchSortKind SortKind { get; set; } = DosingResultSearchSortKind.ResultAt;
			public bool IsSortFacilityGrouping { get; set; } = true;
			public DosingResultSearchSortResidentKind SortResidentKind { get; set; } = DosingResultSearchSortResidentKind.NameThenRoom;
		}

		[Serializable]
		public class ClientCollection
		{
			/// <summary>
			/// The constructor creates this list empty, so Add and the queries work on a new
			/// collection.
			/// </summary>
			public List<ClientParameter> Clients { get; set; }

			public ClientCollection()
			{
				Clients = new List<ClientParameter>();
			}

			/// <summary>
			/// Validation and encryption happen in ClientParameter.Create, which throws
			/// ArgumentException before anything is added. There is no duplicate check, so adding
			/// the same server and client twice gives two entries with different Ids.
			/// </summary>
			public ClientParameter Add(ConnectServerKind kind, string url, string clientId, string clientName, DateTime lastAt)
			{
				var client = ClientParameter.Create(kind, url, clientId, clientName, lastAt);
				Clients.Add(client);

				return client;
			}

			/// <summary>
			/// LastConnectAtの値に対して並び替える
			/// 最新日付の値から降順に並び替える
			/// </summary>
			/// <returns></returns>
			public List<ClientParameter> GetsLatestOrder()
			{
				// Returns a new list with the newest LastConnectAt first; OrderByDescending is
				// stable, so entries with equal times keep their insertion order.
				return Clients.OrderByDescending(x => x.LastConnectAt).ToList();
			}

			/// <summary>
			/// 何かしら1件以上もっているかチェックします
			/// </summary>
			/// <returns></returns>
			public bool IsAny()
			{
				return Clients.Any();
			}

			/// <summary>
			/// LastConnectAtの値に対して並び替え
			/// 最新の値を返す
			/// </summary>
			/// <returns></returns>
			public ClientParameter GetLatest()
			{
				// Same ordering as GetsLatestOrder, but returns only the first entry, or null when
				// the collection is empty.
				return Clients.OrderByDescending(x => x.LastConnectAt).FirstOrDefault();
			}

			/// <summary>
			/// Remove and UpdateLatest both look entries up through here, so an unknown id leaves
			/// the collection unchanged.
			/// </summary>
			public ClientParameter GetOrNull(Guid id)
			{
				return Clients.FirstOrDefault(x => x.Id == id);
			}

			public void Remove(Guid id)
			{
				var client = GetOrNull(id);
				if (client == null)
				{
					return;
				}
				
				Clients.Remove(client);
			}

			public void UpdateLatest(Guid id, DateTime at)
			{
				var client = GetOrNull(id);
				if (client == null)
				{
					return;
				}
				// Changes the entry in place, so the next GetLatest or GetsLatestOrder call sees
				// the new time; this has the same effect as ClientParameter.UpdateLastConnectAt.
				client.LastConnectAt = at;
			}
		}

		/// <summary>
		/// One saved connection: server kind and URL as given, client code and name in the form
		/// returned by DpapiHelper.CryptLocalMachine, plus the time of the last connection.
		/// </summary>
		[Serializable]
		public class ClientParameter
		{
			/// <summary>
			/// 管理番号
			/// </summary>
			public Guid Id { get; set; }

			/// <summary>
			/// サーバ区分
			/// </summary>
			public ConnectServerKind Kind { get; set; }

			/// <summary>
			/// サーバURL
			/// http://0.0.0.0/
			/// https://0.0.0.0/
			/// <see cref="ConnectServerKind"/>
			/// </summary>
			public string BaseUrl { get; set; }

			/// <summary>
			/// クライアントコード
			/// </summary>
			public string ClientIdDp { get; set; }

			/// <summary>
			/// クライアント名
			/// </summary>
			public string ClientNameDp { get; set; }

			/// <summary>
			/// クライアントコードで接続した日時
			/// </summary>
			public DateTime LastConnectAt { get; set; }

			/// <summary>
			/// インスタンス作成
			/// </summary>
			/// <param name="kind">サーバ区分</param>
			/// <param name="baseUrl">サーバURL</param>
			/// <param name="rawClientId">クライアントコード</param>
			/// <param name="rawClientName">クライアント名</param>
			/// <param name="lastConnectAt">クライアントコードで接続した日時</param>
			/// <returns></returns>
			public static ClientParameter Create(ConnectServerKind kind, string baseUrl, string rawClientId,
				string rawClientName, DateTime lastConnectAt)
			{
				// Enum.IsDefined rejects any number that is not a declared member of the server
				// kind enum, such as a value cast from an arbitrary int.
				if (!Enum.IsDefined(typeof(ConnectServerKind), kind))
				{
					throw new ArgumentException("bad kind", nameof(kind));
				}

				// Only null and empty are rejected, so a string of spaces or a malformed URL
				// passes this check.
				if (string.IsNullOrEmpty(baseUrl))
				{
					throw new ArgumentException("bad url", nameof(baseUrl));
				}

				if (string.IsNullOrEmpty(rawClientId))
				{
					throw new ArgumentException("bad client Id", nameof(rawClientId));
				}

				if (string.IsNullOrEmpty(rawClientName))
				{
					throw new ArgumentException("bad client name", nameof(rawClientName));
				}

				// Each call gets a new Guid. The raw client code and name are kept only as
				// returned by DpapiHelper.CryptLocalMachine, and DecryptClientId and
				// DecryptClientName reverse them with DecryptLocalMachine.
				return new ClientParameter
				{
					Id = Guid.NewGuid(),
					Kind = kind,
					BaseUrl = baseUrl,
					ClientIdDp = DpapiHelper.CryptLocalMachine(rawClientId),
					ClientNameDp = DpapiHelper.CryptLocalMachine(rawClientName),
					LastConnectAt = lastConnectAt,
				};
			}

			/// <summary>
			/// クライアントコードで接続した日時を更新
			/// </summary>
			/// <param name="at"></param>
			public void UpdateLastConnectAt(DateTime at)
			{
				LastConnectAt = at;
			}
			
			/// <summary>
			/// クライアントコードを復号
			/// </summary>
			/// <returns></returns>
			public string DecryptClientId()
			{
				return DpapiHelper.DecryptLocalMachine(ClientIdDp);
			}

			/// <summary>
			/// クライアント名を複合
			/// </summary>
			/// <returns></returns>
			public string DecryptClientName()
			{
				return DpapiHelper.DecryptLocalMachine(ClientNameDp);
			}
		}

		[Serializable]
		public partial class Param
		{
			#region const

			/// <summary>
			/// The constants in this region only seed the initial values of the fields below;
			/// changing one changes what Load writes when no settings file exists yet.
			/// </summary>
			private const string LOG_DIR = @"C:\Velnelin\Log";

			private const int LOG_DELETE = 30;

			/// <summary>
			/// 急遽、開発現場で使うため変更しないで！
			/// </summary>
			private const int WEB_SERVICE_DEBUG = 777;

			private const string QR_COM_PORT = "COM3";

			private static readonly string FDS_COOP_URL = SecurityTool.Encrypt(string.Empty);

			#endregion

			#region Common

			/// <summary>
			/// ラベル印刷を使うか
			/// </summary>
			public bool useLabelPrinter;

			/// <summary>
			/// ログオンユーザー
			/// </summary>
			public string logonUser = string.Empty;

			/// <summary>
			/// ログ出力ディレクトリ
			/// </summary>
			public string logDir = LOG_DIR;

			/// <summary>
			/// ログ削除日数
			/// </summary>
			public int logSaveDay = LOG_DELETE;

			/// <summary>
			/// Webサービスデバッグ値
			/// </summary>
			public int webServiceDebug = WEB_SERVICE_DEBUG;

			public string qrComPort = QR_COM_PORT;

			/// <summary>
			/// 接続先施設ID
			/// </summary>
			public string clientID = string.Empty;

			/// <summary>
			/// Display name paired with clientID; ResetClientID clears both, and SetClientID copies
			/// both into the history lists.
			/// </summary>
			public string clientNM = string.Empty;

			public bool EnableLabelPrintCut = true;

			private const int DefaultBlockRegistMode = 1;

			public int blockRegistMode = DefaultBlockRegistMode;

			private const bool DefaultPlanWindowExistsPlanOnly = false;

			public bool planWindowExistsPlanOnly = DefaultPlanWindowExistsPlanOnly;

			private const bool DefaultBlockRegistPlanDialogMessage = false;

			public bool blockRegistPlanDialogMessage = DefaultBlockRegistPlanDialogMessage;

			private const bool DefaultPlanWindowPotionVisible = true;

			public bool planWindowPotionVisible = DefaultPlanWindowPotionVisible;

			/// <summary>
			/// PlanDayRange starts at 31 days; nothing in this class keeps it between
			/// PlanDayRangeMin (7) and PlanDayRangeMax (90).
			/// </summary>
			public const int PlanDayRangeDefault = 31;

			public const int PlanDayRangeMin = 7;

			public const int PlanDayRangeMax = 90;

			public int PlanDayRange = PlanDayRangeDefault;

			private const bool BlockPlanWindowSavePositionDefault = false;
			/// <summary>
			/// The saving flag starts false, and the top and left position properties below it
			/// start at 0.
			/// </summary>
			public bool BlockPlanWindowsSavePosition { get; set; } = BlockPlanWindowSavePositionDefault;
			public int BlockPlanWindowsPositionTop { get; set; }
			public int BlockPlanWindowsPositionLeft { get; set; }

			public const bool PlanViewHiddenSaveConfirmDefault = false;
			public bool PlanViewHiddenSaveConfirm { get; set; } = PlanViewHiddenSaveConfirmDefault;

			/// <summary>
			/// Parallel history lists: SetClientID appends an ID and its name together, so while
			/// only SetClientID changes them, an index in clientIdList names the same client in
			/// clientNmList.
			/// </summary>
			public List<string> clientIdList = new List<string>();

			public List<string> clientNmList = new List<string>();

			public bool SummaryDemo { get; set; }

			const long MESSAGE_ROW = 0;

			public long messageRow = MESSAGE_ROW;

			public string fdsCoopUrl = FDS_COOP_URL;

			public bool FdsReadXmlMode { get; set; }
			public bool IsFdsAutoSync = true;

			/// <summary>
			/// v2.0.0 基本情報印刷ラベルシート位置補正左余白(mm)
			/// </summary>
			public float MedicineQRLabelSheetAdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 基本情報印刷ラベルシート位置補正上余白(mm)
			/// </summary>
			public float MedicineQRLabelSheetAdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0印刷ラベルシート２位置補正左余白(mm)
			/// </summary>
			public float MedicineQRLabelSheetType2AdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 印刷ラベルシート２位置補正上余白(mm)
			/// </summary>
			public float MedicineQRLabelSheetType2AdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 スタッフ印刷ラベルシート位置補正左余白(mm)
			/// </summary>
			public float StaffQRLabelSheetAdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 スタッフ印刷ラベルシート位置補正上余白(mm)
			/// </summary>
			public float StaffQRLabelSheetAdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 スタッフ印刷ラベルシート２位置補正左余白(mm)
			/// </summary>
			public float StaffQRLabelSheetType2AdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 スタッフ印刷ラベルシート２位置補正上余白(mm)
			/// </summary>
			public float StaffQRLabelSheetType2AdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート位置補正左余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetAdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート位置補正上余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetAdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート２位置補正左余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType2AdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート２位置補正上余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType2AdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート３位置補正左余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType3AdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート３位置補正上余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType3AdjustTopMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート４位置補正左余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType4AdjustLeftMarginMM { get; set; }

			/// <summary>
			/// v2.0.0 利用者印刷ラベルシート４位置補正上余白(mm)
			/// </summary>
			public float ResidentQRLabelSheetType4AdjustTopMarginMM { get; set; }

			/// <summary>
			/// 医薬品印刷ラベルシート種類
			/// </summary>
			public int MedicationQRLabelSheetType { get; set; } = 1;

			/// <summary>
			/// スタッフ印刷ラベルシート種類
			/// </summary>
			public int StaffQRLabelSheetType { get; set; } = 1;

			/// <summary>
			/// 利用者印刷ラベルシート種類
			/// </summary>
			public int ResidentQRLabelSheetType { get; set; } = 1;

			/// <summary>
			/// 新しいラベル印刷シートを使用するかどうか
			/// ※QRラベルシート選択ダイアログで印刷向けと選択
			/// </summary>
			public bool UseNewPrintLabelSheet { get; set; } = true;

			#endregion


			#region DebugValue

			/// <summary>
			/// v2.0.0 V3.0以前用の機器ID
			/// 現在はv1.0 JAHIS受信時に設定に読み込まれると廃止
			/// </summary>
			public string DeviceIdV1 { get; set; }

			#endregion

			#region QrReaderConfigure

			private const bool QrReaderIsJahisModeDefault = true;
			public bool isQrReaderJahisMode = QrReaderIsJahisModeDefault;

			#endregion

			#region JahisLiteConfigure

			/// <summary>
			/// JAHIS Liteインポートの要求パラメータ
			/// ※初期値のみに使用するのでこのパラメータは参照渡し不使用
			/// </summary>
			public JahisLiteParameter JahisLiteParameterRev2 { get; set; } = new JahisLiteParameter();

			#endregion

			#region ResidentMasterEditDialog

			/// <summary>
			/// Each nested group is created by its initializer, so a newly constructed Param holds
			/// no null group.
			/// </summary>
			public ResidentMasterEditDialogParameter ResidentMasterEditParameter { get; set; } = new ResidentMasterEditDialogParameter();

			#endregion

			#region StaffMasterEditDialog

			public StaffMasterEditDialogParameter StaffMasterEditParameter { get; set; } = new StaffMasterEditDialogParameter();

			#endregion

			/// <summary>
			/// 実施一覧の表示カラムパラメータ
			/// </summary>
			public PrescriveResultListColumnVisibleParameter PrescriveResultListColumnVisible { get; set; } = new PrescriveResultListColumnVisibleParameter();

			public bool IsMigrationDosingResultPlanVisibleColumn { get; set; }

			/// <summary>
			/// Clears only the current client code and name; the history lists filled by
			/// SetClientID stay as they are.
			/// </summary>
			public void ResetClientID()
			{
				this.clientID = string.Empty;
				this.clientNM = string.Empty;
			}

			public const int SharedResidentListSortDefault = 0;
			public int SharedResidentListSort { get; set; } = SharedResidentListSortDefault;

			/// <summary>
			/// SummaryOutputCsvEncoding is a field separate from Summary.EncodingIndex; both start
			/// at 0.
			/// </summary>
			public int SummaryOutputCsvEncoding;

			/// <summary>
			/// まとめ印刷関連
			/// </summary>
			public SummaryParameter Summary { get; set; } = new SummaryParameter();

			public bool IsMigration20220517 { get; set; }

			/// <summary>
			/// 利用者一覧の表示カラムパラメータ
			/// </summary>
			public ResidentMasterColumnVisibleParameter ResidentMasterColumnVisible { get; set; } = new ResidentMasterColumnVisibleParameter();
			public StaffMasterColumnVisibleParameter StaffMasterColumnVisible { get; set; } = new StaffMasterColumnVisibleParameter();

			/// <summary>
			/// 検索結果での並び順
			/// </summary>
			public DosingResultListParameter DosingResultListSort { get; set; } = new DosingResultListParameter();
		}

		/// <summary>
		/// シングルトンパターン
		/// </summary>
		private static readonly Parameters _Instance = new Parameters();

		/// <summary>
		/// Load passes this field by reference to CommonLogic.XmlRead, which lets the reader assign
		/// a new Param to it. Read it through the instance each time rather than keeping an old
		/// reference.
		/// </summary>
		public Param param;

		/// <summary>
		/// A semaphore with one free slot and a maximum of one, so it acts as a lock around file
		/// reads and writes; unlike lock, it is not tied to the thread that entered it.
		/// </summary>
		private readonly System.Threading.Semaphore semParamIO;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private Parameters()
		{
			// The single instance is built by the static initializer above, so this runs once and
			// gives param its defaults before any Load.
			this.param = new Param();
			this.semParamIO = new System.Threading.Semaphore(1, 1);
		}

		/// <summary>
		/// webService defaults to -1, meaning no value. Any other value is put into webServiceDebug
		/// only when the file is missing, just before the defaults are written. For example,
		/// Load(path, 5) with no file writes webServiceDebug 5, while with an existing file the
		/// argument is ignored.
		/// </summary>
		public void Load(string path, int webService = -1)
		{
			// Every exit below, including an exception from XmlRead or XmlWrite, passes through
			// finally and releases the slot, so a failed load does not block later Load or Save
			// calls.
			semParamIO.WaitOne();

			try
			{
				if (System.IO.File.Exists(path))
				{
					CommonLogic.XmlRead(path, ref param);
				}
				else
				{
					if (webService != -1)
					{
						param.webServiceDebug = webService;
					}

					// Creating the file on the first run means the next Load takes the read
					// branch.
					CommonLogic.XmlWrite(path, param);
				}
			}
			finally
			{
				semParamIO.Release();
			}
		}

		public void Save(string path)
		{
			semParamIO.WaitOne();

			try
			{
				// Runs inside the semaphore, so the history lists are updated and written as one
				// step.
				SetClientID();
				CommonLogic.XmlWrite(path, param);
			}
			finally
			{
				semParamIO.Release();
			}
		}

		/// <summary>
		/// ClientIdの追加
		/// </summary>
		private void SetClientID()
		{
			// An ID is added only if it is not yet in clientIdList and is not the empty string. A
			// repeated ID keeps the name stored first, even if clientNM has since changed. For
			// example, saving twice with clientID A leaves one A in the list.
			if (!(param.clientIdList.Any(x => x == param.clientID)))
			{
				if (param.clientID != string.Empty)
				{
					param.clientIdList.Add(param.clientID);
					param.clientNmList.Add(param.clientNM);
				}
			}
		}

		/// <summary>
		/// indtance
		/// </summary>
		/// <returns></returns>
		public static Parameters GetInstance()
		{
			// Always the same object, created when the class is first used.
			return _Instance;
		}
	}
}
