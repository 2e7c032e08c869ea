namespace Velnelin.Common.Tools
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 認証文字列（ID・パスワード）等をチェックするクラス
    /// </summary>
    public sealed class AuthStringValidator
    {

        /// <summary>認証文字列のチェックルール</summary>
        public class AuthStringValidateRule
        {
            /// <summary>
            /// 大文字必須
            /// </summary>
            public bool IsRequiredUpperString { get; }

            /// <summary>
            /// 小文字必須
            /// </summary>
            public bool IsRequiredLowerString { get; }

            /// <summary>
            /// 数字必須
            /// </summary>
            public bool IsRequiredNumber { get; }

            /// <summary>
            /// 記号必須
            /// </summary>
            public bool IsRequiredSymbol { get; }

            /// <summary>
            /// 文字数 最小値
            /// </summary>
            public int MinLength { get; }

            /// <summary>
            /// 文字数 最大値
            /// </summary>
            public int MaxLength { get; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="requiredUpperString">大文字必須 true=ユーザーパスワードに大文字を含める必要がある</param>
            /// <param name="requiredLowerString">小文字必須 true=ユーザーパスワードに小文字を含める必要がある</param>
            /// <param name="requiredNumber">数字必須 true=ユーザーパスワードに数字を含める必要がある</param>
            /// <param name="requiredSymbol">記号必須 true=ユーザーパスワードに記号を含める必要がある</param>
            /// <param name="minLength">認証文字Length 最小値</param>
            /// <param name="maxLength">認証文字Length 最大値</param>
            /// <exception cref="ArgumentOutOfRangeException">
            /// minLength reverse maxLength
            /// </exception>
            /// <exception cref="ArgumentOutOfRangeException">
            /// required minLength >= 0
            /// </exception>
            public
            AuthStringValidateRule(
                bool requiredUpperString
                , bool requiredLowerString
                , bool requiredNumber
                , bool requiredSymbol
                , int minLength
                , int maxLength
            )
            {
                // The range is checked before any property is set, so a bad pair throws and no
                // rule object is produced. A rule of 0 and 0 accepts only the empty string.
                LengthRulesCheck(minLength, maxLength);

                IsRequiredUpperString = requiredUpperString;
                IsRequiredLowerString = requiredLowerString;
                IsRequiredNumber = requiredNumber;
                IsRequiredSymbol = requiredSymbol;
                MinLength = minLength;
                MaxLength = maxLength;
            }

            /// <summary>
            ///テスト文字数のチェック
            /// </summary>
            /// <param name="minLength"></param>
            /// <param name="maxLength"></param>
            private void LengthRulesCheck(int minLength, int maxLength)
            {
                // The reversed range is tested first. With minLength -1 and maxLength -5, the
                // maxLength error is the one thrown, not the negative-minimum one.
                if (minLength > maxLength)
                {
                    throw new ArgumentOutOfRangeException(nameof(maxLength), "minLenght reverse maxLength");
                }
                
                if (minLength < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(minLength), "required minLength >= 0");
                }
            }
        }


        /// <summary>
        /// 認証文字列のチェックルール
        /// </summary>
        public AuthStringValidateRule Rules { get; }

        /// <summary>
        /// 認証文字列チェッククラス
        /// </summary>
        /// <param name="requiredUpperString">大文字必須 true=ユーザーパスワードに大文字を含める必要がある</param>
        /// <param name="requiredLowerString">小文字必須 true=ユーザーパスワードに小文字を含める必要がある</param>
        /// <param name="requiredNumber">数字必須 true=ユーザーパスワードに数字を含める必要がある</param>
        /// <param name="requiredSymbol">記号必須 true=ユーザーパスワードに記号を含める必要がある</param>
        /// <param name="minLength">認証文字Length 最小値</param>
        /// <param name="maxLength">認証文字Length 最大値</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// minLength reverse maxLength
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// required minLength >= 0
        /// </exception>
        public
        AuthStringValidator(
            bool requiredUpperString
            , bool requiredLowerString
            , bool requiredNumber
            , bool requiredSymbol
            , int minLength
            , int maxLength
        )
        : this(
                new AuthStringValidateRule(
                    requiredUpperString
                    , requiredLowerString
                    , requiredNumber
                    , requiredSymbol
                    , minLength
                    , maxLength
                )
        )
        {
        }

        /// <summary>
        /// 認証文字列チェッククラス
        /// </summary>
        /// <param name="rules">チェックルール</param>
        /// <exception cref="ArgumentNullException">
        /// rules is null
        /// </exception>
        public AuthStringValidator(AuthStringValidateRule rules)
        {
            // A null rule is rejected here, so the instance Validate overload always has a rule to
            // use.
            this.Rules = rules ?? throw new ArgumentNullException(nameof(rules) + " is null");
        }

        /// <summary>
        /// チェックする文字列
        /// </summary>
        /// <param name="input"></param>
        /// <returns>true=OK false=NG</returns>
        public bool Validate(string input)
        {
            // This uses the rule fixed at construction. The static overloads let the same checks
            // run with another rule.
            return Validate(input, Rules);
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="input">チェックする文字列</param>
        /// <param name="rules">チェックルール</param>
        /// <returns>true=OK false=NG</returns>
        public static bool Validate(string input, AuthStringValidateRule rules)
        {
            // Null throws instead of returning false. An empty string is ordinary input: it passes
            // only when MinLength is 0 and no character class is required.
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input) + " is null");
            }

            // 最小・最大文字数チェック
            if (input.Length < rules.MinLength
                || input.Length > rules.MaxLength)
            {
                // Both bounds are inclusive. With MinLength 8 and MaxLength 16, lengths 8 through
                // 16 pass and 7 or 17 fail.
                return false;
            }

            // 入力文字列に使用できない文字が使われている
            if (!Regex.IsMatch(input, "^[A-Za-z0-9_.\\-@]*$"))
            {
                // Only ASCII letters, digits, underscore, period, hyphen and at sign are allowed.
                // Spaces, full-width characters and any other symbol fail here. The * lets an
                // empty string through this step.
                return false;
            }

            // Each required class needs only one occurrence anywhere in the string. The checks run
            // in a fixed order, and the first failure returns false.
            if (rules.IsRequiredUpperString && !Regex.IsMatch(input, "[A-Z]+"))
            {
                return false;
            }

            if (rules.IsRequiredLowerString && !Regex.IsMatch(input, "[a-z]+"))
            {
                return false;
            }

            if (rules.IsRequiredNumber && !Regex.IsMatch(input, "[0-9]+"))
            {
                return false;
            }

            // The allowed-character test has already run, so "symbol" can only mean underscore,
            // period, hyphen or at sign.
            if (rules.IsRequiredSymbol && !Regex.IsMatch(input, "[_.\\-@]+"))
            {
                return false;
            }

            // Example: "Abc_123x" passes with all four classes required and lengths 8 to 16.
            // "Abc1234x" fails only the symbol rule.
            return true;
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="input">チェックする文字列</param>
        /// <param name="requiredUpperString">大文字必須 true=ユーザーパスワードに大文字を含める必要がある</param>
        /// <param name="requiredLowerString">小文字必須 true=ユーザーパスワードに小文字を含める必要がある</param>
        /// <param name="requiredNumber">数字必須 true=ユーザーパスワードに数字を含める必要がある</param>
        /// <param name="requiredSymbol">記号必須 true=ユーザーパスワードに記号を含める必要がある</param>
        /// <param name="minLength">認証文字Length 最小値</param>
        /// <param name="maxLength">認証文字Length 最大値</param>
        /// <returns>true=OK false=NG</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// minLength reverse maxLength
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// required minLength >= 0
        /// </exception>
        public static bool Validate(
            string input
            , bool requiredUpperString
            , bool requiredLowerString
            , bool requiredNumber
            , bool requiredSymbol
            , int minLength
            , int maxLength
        )
        {
            // A new rule is built on every call, so a reversed or negative length range throws
            // ArgumentOutOfRangeException instead of returning false.
            var rules = new AuthStringValidateRule(
                requiredUpperString
                , requiredLowerString
                , requiredNumber
                , requiredSymbol
                , minLength
                , maxLength);

            return Validate(input, rules);
        }
    }
}
