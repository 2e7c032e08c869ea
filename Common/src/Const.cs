/*
 * Shared constants: enums for QR kind, connection target and block registration mode, a status
 * list for filters, application strings and endpoints, limits, and color tables for grids. Most
 * values are const or static readonly fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>共通定数管理</summary>
    public class Const
    {
        public Const() { }

        /// <summary>
        /// Explicit values start at 1, so default(QrKind), which is 0, is not a named member.
        /// </summary>
        public enum QrKind
        {
            Resident = 1,
            Staff = 2,
            Medicine = 3
        }

        /// <summary>
        /// Cinnamon is 0, so default(WebServerKind) and any unset numeric field read as Cinnamon;
        /// the other two members use 999 and 777.
        /// </summary>
        public enum WebServerKind
        {
            /// <summary>旧システム 通称：ブルーベリー</summary>
            Blueberry = 999,
            /// <summary>新システム 通称：シナモン</summary>
            Cinnamon = 0,
            /// <summary>設定なし（サービス一覧、サービス初期など）</summary>
            NotSetting = 777,
        }

        /// <summary>
        /// Pairs an Id with display text; ToString returns Kind, so a ComboBox bound to List shows
        /// the Japanese label.
        /// </summary>
        public class StatusKind
        {
            public int Id { get; }

            public string Kind { get; }

            public StatusKind(int id, string kind)
            {
                this.Id = id;
                this.Kind = kind;
            }

            public override string ToString() => this.Kind;

            /// <summary>
            /// The array order is the display order, with All first.
            /// </summary>
            public static readonly StatusKind[] List = {
                Type.All, Type.NonConfirm, Type.Confirm, Type.Approval
            };

            /// <summary>
            /// Each status is one shared instance held here. StatusKind does not override Equals,
            /// so equality is by reference unless callers compare Id.
            /// </summary>
            public struct Type
            {
                /// <summary>
                /// The Id -1 lies outside the 0 to 2 range used by the other three statuses.
                /// </summary>
                public static readonly StatusKind All = new StatusKind(-1, "全て");
                public static readonly StatusKind NonConfirm = new StatusKind(0, "未確認");
                public static readonly StatusKind Confirm = new StatusKind(1, "確認済");
                public static readonly StatusKind Approval = new StatusKind(2, "承認済");
            }
        }

        public const string ClientAppId = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// The {0} placeholder needs an argument from string.Format.
        /// </summary>
        public const string AppTitle = "服薬支援システム [{0}]";

        /// <summary>
        /// An absolute path, so the location of the parameter file does not depend on the current
        /// directory.
        /// </summary>
        public const string ParamPath = @"C:\Velnelin\ParamDosing.xml";

        /// <summary>旧システム ブルーベリー</summary>
        public const string BlueberryEndPoint = "https://service-b.example/";

        /// <summary>新システム シナモン</summary>
        public const string CinnamonEndPoint = "https://service-c.example/";

        /// <summary>配置予定記号</summary>
        public const string PlanAri = "○";

        /// <summary>QRコードの入居者であることを表すヘッダ</summary>
        public const string ResidentIdLocalHeader = "VELNELIN-QR";

        /// <summary>QRコードへローカルIdを埋め込む時の正規表現</summary>
        public const string PatientCodeRegex = @"^[0-9A-Za-z-@_\uFF66-\uFF9F]{1,30}$";

        /// <summary>入居者選択画面を維持するための定数</summary>
        /// <remarks> TC14 および ComChangeResident機能が稼働してれば不要のためfalse</remarks>
        public const bool SuppressContentMoveReFlesh = false;
        
        /// <summary>連続した配置予定の作成時の最大件数</summary>
        public const int BlockPlanCountMax = 180;

        /// <summary>原本種類</summary>
        public static readonly BlockRegistMode[] BlockRegisterModeList = {
            BlockRegistMode.Auto, // 処方にて行われる自動登録
            BlockRegistMode.QuantityInput, // 開始日/数量
            BlockRegistMode.Manual, // 一連日付手動入力
        };

        /// <summary>接続先種類</summary>
        public static readonly WebServerKind[] WebServerKindList = {
            WebServerKind.Blueberry,    // 旧システム
            WebServerKind.Cinnamon,     // 新システム
        };
        
        /// <summary>接続先種類から名称への変換テーブル</summary>
        public static readonly Dictionary<WebServerKind, string> WebServiceKindName = new Dictionary<WebServerKind, string>()
        {
            { WebServerKind.Blueberry,  "接続先-B" },
            { WebServerKind.Cinnamon,   "接続先-C" },
        };

        #region DosingRequestPlanTable.MedicineTypeId

        /// <summary>薬剤種類-処方(処方・調剤グリッド用)</summary>
        public static readonly Color Blue = Color.FromArgb(1, 112, 193);

        /// <summary>薬剤種類-一包化 検査値の異常 配置予定が無い</summary>
        public static readonly Color Yellow = Color.FromArgb(254, 255, 153);

        /// <summary>薬剤種類-単独</summary>
        public static readonly Color Red = Color.FromArgb(254, 0, 0);

        #endregion


        /// <summary>
        /// Holds only static colors for the prescription result grid. These RGB values differ from
        /// the Blue, Yellow and Red fields above, so the two sets cannot be swapped for each other.
        /// </summary>
        public struct PrescribeResultGrid
        {
            #region 薬剤区分セル背景色

            public static readonly Color BlueColor = Color.FromArgb(154, 219, 252);
            public static readonly Color YellowColor = Color.FromArgb(255, 255, 0);
            public static readonly Color RedColor = Color.FromArgb(255, 0, 0);

            #endregion

            #region 検体検査文字色

            public static readonly Color White = Color.FromArgb(255, 255, 255);
            public static readonly Color Gray = Color.FromArgb(80, 80, 80);
            public static readonly Color Black = Color.FromArgb(0, 0, 0);

            #endregion

            #region セル選択ボーダー色

            public static readonly Color SelectionBorder = Color.FromArgb(0, 0, 255);

            #endregion
        }
    }

    /// <summary>原本範囲入力区分-配置予定の生成画面の種類</summary>
    public enum BlockRegistMode
    {
        /// <summary>自動</summary>
        Auto = 1,
        /// <summary>枚数入力</summary>
        QuantityInput = 2,
        /// <summary>手動入力</summary>
        Manual = 3,
    }
}
