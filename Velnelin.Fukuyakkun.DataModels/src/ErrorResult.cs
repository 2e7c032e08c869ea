using System;

namespace Velnelin.Fukuyakkun.DataModels
{
    /// <summary>
    /// 定期服用エラー種別
    /// </summary>
    [Flags]
    public enum DosingResultErrorKind
    {
        /// <summary>
        /// エラーなし
        /// </summary>
        Success = 0x00,
        /// <summary>
        /// ユーザ未登録
        /// </summary>
        UserNotRegist = 0x01,
        /// <summary>
        /// 入居者未登録
        /// </summary>
        ResidentNotRegist = 0x02,
        /// <summary>
        /// 服用時間指定不正
        /// </summary>
        InvalidTimeKind = 0x04,
        /// <summary>
        /// 時間範囲外
        /// </summary>
        TimeOutOfRange = 0x08,
        /// <summary>
        /// 期限外服薬
        /// </summary>
        UnexpiredDosingTime = 0x10,
        /// <summary>
        /// 二重服薬
        /// </summary>
        DoubleDosing = 0x20,
        /// <summary>
        /// 取り違い
        /// </summary>
        MistakenIdentity = 0x40,
        /// <summary>
        /// 服用日付
        /// </summary>
        DosingDate = 0x80,
        /// <summary>
        /// 服用対象の薬無し
        /// </summary>
        NothingPlan = 0x100,
        /// <summary>
        /// 薬局未登録
        /// </summary>
        PharmacyNotResist = 0x200,
        /// <summary>
        /// 取り違い時にお薬BAGの入居者未登録
        /// </summary>
        BagResidentNotResist = 0x400,
        /// <summary>
        /// 処方薬全て中止
        /// </summary>
        MedicineStatusAllStopped = 0x800,
        /// <summary>
        /// 緊急
        /// </summary>
        Emergency = 0x2000,
        /// <summary>
        /// SQLエラー
        /// </summary>
        SQL_Error = 0x4000,
        /// <summary>
        /// 現在使用されていないwebmの返却値。検索時に使う
        /// </summary>
        EtcError = 0x8000,
        /// <summary>
        /// 取り違い設定をしている入居者を服用チェック対象にした場合
        /// </summary>
        CanNotMistakenIdentityCheck = 0x10000,
        /// <summary>
        /// 存在しないデバイスのFmidでという操作
        /// </summary>
        MachineIdNotRegist = 0x20000,
        /// <summary>
        /// ペイロードの内容が不適切
        /// </summary>
        BadRequestParameter = 0x40000,
        /// <summary>
        /// 緊急を除いた全エラーコード (SQL_Error | EtcError を含む)
        /// </summary>
        All = (UserNotRegist | ResidentNotRegist | InvalidTimeKind | TimeOutOfRange | UnexpiredDosingTime | DoubleDosing | MistakenIdentity | DosingDate | NothingPlan | PharmacyNotResist | BagResidentNotResist | MedicineStatusAllStopped | SQL_Error | EtcError | CanNotMistakenIdentityCheck | MachineIdNotRegist | BadRequestParameter),
    }
}
namespace Velnelin.Fukuyakkun.DataModels.WebMethodDto
{
    using System;

    /// <summary>
    /// 登録種別
    /// </summary>
    [Serializable]
    public enum SaveKind
    {
        /// <summary> 生成 </summary>
        Create = 1,

        /// <summary> 更新 </summary>
        Update = 2,

        /// <summary> 削除 </summary>
        Remove = 3,
    }
}
