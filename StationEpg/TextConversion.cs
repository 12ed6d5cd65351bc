/*
 * Turns a string whose characters each carry raw bytes back into text decoded as Shift-JIS, and
 * returns an empty string for null input.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal static class TextConversion
{
	// Rebuilds a string whose characters carry raw Shift-JIS bytes.
	internal static string DecodeShiftJis(string text)
	{
		if (text == null)
		{
			return string.Empty;
		}
		List<byte> bytes = new List<byte>();
		for (int i = 0; i <= checked(text.Length - 1); i = checked(i + 1))
		{
			byte[] charBytes = BitConverter.GetBytes(text[i]);
			if (charBytes != null)
			{
				for (int j = 0; j <= checked(charBytes.Length - 1); j = checked(j + 1))
				{
					byte item = charBytes[j];
					if (item != 0)
					{
						bytes.Add(item);
					}
				}
			}
		}
		Encoding encoding = Encoding.GetEncoding("shift_jis");
		if (encoding == null)
		{
			return string.Empty;
		}
		return encoding.GetString(bytes.ToArray());
	}
}
