using System;


/// <summary>
/// ReSharperのファイル
/// </summary>
namespace DosingChecker.Annotations
{
    /// <summary>
    /// 条件の種類
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// true であること
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        /// false であること
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        /// null であること
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        /// null でないこと
        /// </summary>
        IS_NOT_NULL = 3,
    }


    /// <summary>
    /// コレクションへのアクセスの種類
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// アクセスなし
        /// </summary>
        None = 0,

        /// <summary>
        /// 読み取り
        /// </summary>
        Read = 1,

        /// <summary>
        /// 既存の内容の変更
        /// </summary>
        ModifyExistingContent = 2,

        /// <summary>
        /// 内容の更新
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }


    /// <summary>
    /// クラスやメソッドの対象を示す
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default
        /// </summary>
        Default = Itself,
        /// <summary>
        /// クラス自体
        /// </summary>
        Itself = 1,
        /// <summary>
        /// メンバー
        /// </summary>
        Members = 2,

        /// <summary>
        /// クラス自体、メンバーの両方
        /// </summary>
        WithMembers = Itself | Members
    }


    /// <summary>
    /// 特性を示す
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// 既定値
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// 使用先がコードからアクセスされる
        /// </summary>
        Access = 1,

        /// <summary>
        /// 使用先が暗黙的に代入される
        /// </summary>
        Assign = 2,

        /// <summary>
        /// 使用先がインスタンス化されるとき、コンストラクターは固定
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// 使用先がインスタンス化されるとき、コンストラクターの除外
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
