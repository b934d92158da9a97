using System;
using System.Text;

namespace DallaNex
{
	static class HM_Utilitys
	{
		// CR, LF and tab become a space, each run of spaces becomes one, and the ends are trimmed.
		public static string StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(string sourceString)
		{
			string resultString = sourceString.Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
			while (resultString.Contains("  "))
			{
				resultString = resultString.Replace("  ", " ");
			}
			return resultString.Trim();
		}
		
		// Hex byte tokens separated by spaces, such as "4D 59 50 ", become their bytes.
		public static byte[] HexStringToByteArray(string hexString)
		{
			string[] hexStringArray = hexString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			byte[] resultArray = new byte[hexStringArray.Length];
			for (int i = 0; i < hexStringArray.Length; i++)
			{
				resultArray[i] = Convert.ToByte(hexStringArray[i], 16);
			}
			return resultArray;
		}
		
		// The bytes are decoded with the encoding the program reads its files with.
		public static string ByteArrayToString(byte[] byteArray)
		{
			return Encoding.Default.GetString(byteArray);
		}
	}
}
