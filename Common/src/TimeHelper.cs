/*
 * Normalizes typed time input and checks it as an hour and minute within one day. InputTryParse
 * strips spaces, turns ';' into ':', appends ':00' to one or two digits and parses with
 * TimeSpan.TryParse. It then returns hh:mm or an error message.
 */
using System;
using System.Text.RegularExpressions;

namespace Common
{
	public static class TimeHelper
	{
		/// <summary>
		/// 時間としてフォーマットする
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static string ToHHmm(TimeSpan t)
		{
			return t.ToString(@"hh\:mm");
		}
		
		/// <summary>
		/// 入力値を不要な文字がないようにフォーマットする
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string Formatting(string s)
		{
			return (s ?? string.Empty).Replace(" ", string.Empty).Replace(';', ':');
		}

		/// <summary>
		/// 数値のみの場合は時刻を付与し、そうでない場合は入力値を返す
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string NumericToHourOrRaw(string s)
		{
			var d = Formatting(s);

			// Only bare hours get ':00'; for example "9" becomes "9:00", and InputTryParse then
			// returns "09:00".
			if (Regex.IsMatch(d, @"^[0-9]{1,2}$"))
			{
				return $"{d}:00";
			}
			return d;
		}
		
		/// <summary>
		/// 00:00 ～ 23:59 の範囲内であるかチェック
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static bool Validate(TimeSpan t)
		{
			int h = t.Hours;
			int m = t.Minutes;

			// A negative span has negative components, so it fails here.
			return h >= 0 && h <= 23 && m >= 0 && m <= 59;
		}

		public static bool InputTryParse(string s, out string hhMm, out string error)
		{
			hhMm = string.Empty;
			error = string.Empty;
			
			if (TimeSpan.TryParse(NumericToHourOrRaw(s), out var d))
			{
				if (Validate(d))
				{
					hhMm = ToHHmm(d);
					return true;
				}
					
				error = "時間は00:00～23:59の範囲で入力してください。";
				return false;
			}
				
			error = "不正な値が入力されました。\r\n\r\n・時間は00:00～23:59の範囲で入力してください。";
			return false;
		}
	}
}
