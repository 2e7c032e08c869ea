/*
 * Checks an ID or secret against a length range and an allowed set of ASCII letters, digits and @
 * _ -, plus optional requirements for a lowercase letter, an uppercase letter, a digit and a
 * symbol. The constructor fixes the policy. IsValid runs the checks in a fixed order, stops at the
 * first failure and leaves its reason in Message. Description renders the same policy as up to two
 * lines of display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// ID（メールアドレス等）とパスワード（シークレット）のバリデーションチェック
    /// </summary>
    public class IdSecretCharacterRuleValidator
    {
        /// <summary>
        /// 使用可能な文字
        /// </summary>
        private const string CharacterRegex = @"^[a-zA-Z0-9@_-]+$";

        /// <summary>
        /// 小文字が含まれる文字
        /// </summary>
        private const string LowerRegex = "[a-z]";

        /// <summary>
        /// 大文字が含まれる文字
        /// </summary>
        private const string UpperRegex = "[A-Z]";

        /// <summary>
        /// 数字が含まれる文字
        /// </summary>
        private const string NumberRegex = "[0-9]";

        /// <summary>
        /// 特殊文字
        /// </summary>
        public static readonly char[] SpecialCharacters =
            new char[] {
                '@', '_', '-'
            };

        /// <summary>
        /// 記号が含まれる文字
        /// </summary>
        private const string SpecialCharacterRegex = @"[@_-]";

        /// <summary>
        /// Inclusive bounds on value.Length; the constructor guarantees 1 &lt;= min &lt;= max.
        /// </summary>
        private readonly int _lengthMinPolicy;
        private readonly int _lengthMaxPolicy;
        private readonly bool _containsLowerPolicy;
        private readonly bool _containsUpperPolicy;
        private readonly bool _containsNumberPolicy;
        private readonly bool _containsSpecialCharacterPolicy;

        /// <summary>
        /// Reset at the start of each IsValid call, it holds the reason for the latest failure and
        /// stays empty after a success.
        /// </summary>
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// ID（メールアドレス等）とパスワード（シークレット）のバリデーションチェック
        /// </summary>
        /// <param name="lengthMinPolicy">最小文字数</param>
        /// <param name="lengthMaxPolicy">最大文字数</param>
        /// <param name="containsLowerPolicy">小文字必須</param>
        /// <param name="containsUpperPolicy">大文字必須</param>
        /// <param name="containsNumberPolicy">数字必須</param>
        /// <param name="containsSpecialCharacterPolicy">記号必須</param>
        public IdSecretCharacterRuleValidator(int lengthMinPolicy, int lengthMaxPolicy, bool containsLowerPolicy, bool containsUpperPolicy, bool containsNumberPolicy, bool containsSpecialCharacterPolicy)
        {
            // Rejects a zero or negative minimum and a minimum above the maximum: (8, 6) throws,
            // while (6, 6) is accepted and permits exactly six characters.
            if (lengthMinPolicy <= 0
                || lengthMinPolicy > lengthMaxPolicy)
            {
                throw new ArgumentOutOfRangeException(nameof(lengthMinPolicy));
            }
            _lengthMinPolicy = lengthMinPolicy;
            _lengthMaxPolicy = lengthMaxPolicy;

            _containsLowerPolicy = containsLowerPolicy;
            _containsUpperPolicy = containsUpperPolicy;
            _containsNumberPolicy = containsNumberPolicy;
            _containsSpecialCharacterPolicy = containsSpecialCharacterPolicy;
        }

        /// <summary>
        /// バリデーションチェックの結果を返します
        /// </summary>
        /// <param name="value">チェック対象文字列</param>
        public bool IsValid(string value)
        {
            Message = string.Empty;

            // Null and empty values fail with their own message, before the length check runs.
            if (string.IsNullOrEmpty(value))
            {
                Message = "文字列が指定されていません";
                return false;
            }

            //文字数チェック
            if (value.Length < _lengthMinPolicy || _lengthMaxPolicy < value.Length)
            {
                Message = $"文字数は{this._lengthMinPolicy}～{this._lengthMaxPolicy}文字の範囲で指定してください。";
                return false;
            }

            //使用可能な文字列のみかどうか
            if (!Regex.IsMatch(value, CharacterRegex))
            {
                Message = "使用できない文字が含まれています。";
                return false;
            }

            //小文字が含まれているかどうか
            if (_containsLowerPolicy && !Regex.IsMatch(value, LowerRegex))
            {
                Message = "半角小文字を含む必要があります。";
                return false;
            }

            //大文字が含まれているかどうか
            if (_containsUpperPolicy && !Regex.IsMatch(value, UpperRegex))
            {
                Message = "半角大文字を含む必要があります。";
                return false;
            }

            //数字が含まれているかどうか
            if (_containsNumberPolicy && !Regex.IsMatch(value, NumberRegex))
            {
                Message = "数字を含む必要があります。";
                return false;
            }

            //記号が含まれているかどうか
            if (_containsSpecialCharacterPolicy && !Regex.IsMatch(value, SpecialCharacterRegex))
            {
                Message = "記号を含む必要があります。";
                return false;
            }

            return true;
        }

        /// <summary>
        /// ルールの説明文字列作成
        /// </summary>
        public string Description()
        {
            var sb = new StringBuilder();

            // The first line is always the length range, for example 8～32文字 for bounds of 8 and
            // 32.
            sb.AppendLine($"{this._lengthMinPolicy}～{this._lengthMaxPolicy}文字");

            var requirement = new List<string>();

            if (_containsLowerPolicy)
            {
                requirement.Add("半角小文字必須");
            }

            if (_containsUpperPolicy)
            {
                requirement.Add("半角大文字必須");
            }

            if (_containsNumberPolicy)
            {
                requirement.Add("数字必須");
            }

            if (_containsSpecialCharacterPolicy)
            {
                requirement.Add($"記号必須[{new string(IdSecretCharacterRuleValidator.SpecialCharacters)}]");
            }

            // The second line is added only when at least one requirement is on, so with none set
            // the text is just the length line.
            if (requirement.Count > 0)
            {
                sb.AppendLine(string.Join("、", requirement));
            }

            return sb.ToString();
        }
    }
}
