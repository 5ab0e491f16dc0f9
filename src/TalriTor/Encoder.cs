using System.Text;

namespace TalriTor
{
    public static class Encoder
    {
		public static string GetString(byte[] bytes, Encoding encoding)
		{
			return encoding.GetString(bytes);
		}
    }
}
