using System;

namespace Common
{
	/// <summary>
	/// 2択など使い捨て使用するために使用する秘匿化クラス
	/// </summary>
	public class PassCodeConfirm
	{
		/// <summary>
		/// 生成済みのコード
		/// </summary>
		private string _generatePassCode;

		/// <summary>
		/// Four digits by default; the generated code is always exactly length characters,
		/// zero-padded.
		/// </summary>
		public const int DefaultLength = 4;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="length">生成するコードの長さ</param>
		public PassCodeConfirm(int length = DefaultLength)
		{
			Generate(length);
		}

		/// <summary>
		/// コードを生成します
		/// </summary>
		/// <param name="length">生成するコードの長さ</param>
		/// <returns></returns>
		public string Generate(int length = DefaultLength)
		{
			Random random = new Random();
			// Upper bound is exclusive, so for length 4 the range is 0000 to 9998; length 10 or
			// more overflows int.Parse and throws.
			_generatePassCode = random.Next(0, int.Parse("9".PadLeft(length, '9'))).ToString().PadLeft(length, '0');
			return _generatePassCode;
		}

		/// <summary>
		/// 生成済みのコードと一致するかどうか
		/// </summary>
		/// <param name="input">入力値</param>
		/// <returns></returns>
		public bool Validate(string input)
		{
			// Can only throw if Generate was never run, which the constructor prevents.
			if (string.IsNullOrEmpty(_generatePassCode))
			{
				throw new InvalidOperationException("Not generate.");
			}

			// Ordinal exact match; leading spaces or a missing zero pad fail.
			return string.Equals(input, _generatePassCode);
		}
	}
}
