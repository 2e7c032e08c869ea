/*
 * Sorts RegisterType values into a standard edition (Jahis, Manual) and a Lite edition
 * (LiteQrRead, LiteManual) using equality predicates. Validate accepts any of those four values,
 * and ToAlias gives each value a Japanese label.
 */
namespace PrescribeCommon.Jahis
{
    public static class RegisterTypeExtensions
    {
        /// <summary>
        /// QR登録かどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsJahis(this RegisterType registerType)
        {
            return (registerType == RegisterType.Jahis);
        }

        /// <summary>
        /// 手入力登録かどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsJManual(this RegisterType registerType)
        {
            return (registerType == RegisterType.Manual);
        }

        /// <summary>
        /// スタンダード版の何れかかどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsStandardVersion(this RegisterType registerType)
        {
            // True only for Jahis and Manual; the Lite values, Invalid and unnamed values give
            // false.
            return (IsJahis(registerType) || IsJManual(registerType));
        }

        /// <summary>
        /// Lite版のQR登録かどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsLite(this RegisterType registerType)
        {
            return (registerType == RegisterType.LiteQrRead);
        }

        /// <summary>
        /// Lite版の手入力登録かどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsLiteManual(this RegisterType registerType)
        {
            return (registerType == RegisterType.LiteManual);
        }

        /// <summary>
        /// Lite版の何れかかどうかを判定します
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool IsLiteVersion(this RegisterType registerType)
        {
            // True only for LiteQrRead and LiteManual.
            return (IsLite(registerType) || IsLiteManual(registerType));
        }

        /// <summary>
        /// 判定を行う
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static bool Validate(this RegisterType registerType)
        {
            // Invalid and any value outside the four registration kinds fail, because neither
            // edition check accepts them.
            return (IsStandardVersion(registerType) || IsLiteVersion(registerType));
        }

        /// <summary>
        /// 説明名に変換
        /// </summary>
        /// <param name="registerType"></param>
        /// <returns></returns>
        public static string ToAlias(this RegisterType registerType)
        {
            // Labels describe how the data was entered, not the edition: Jahis and LiteQrRead both
            // read QR登録, and Manual and LiteManual both read 入力登録, so the alias alone cannot tell
            // the editions apart.
            switch (registerType)
            {
                case RegisterType.Invalid: return "無効";
                case RegisterType.Jahis: return "QR登録";
                case RegisterType.Manual: return "入力登録";
                case RegisterType.LiteQrRead: return "QR登録";
                case RegisterType.LiteManual: return "入力登録";
                // A value outside the five named cases, such as an integer cast, reads 不明 instead
                // of throwing.
                default: return "不明";
            }
        }
    }
}
