using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TalriTor
{
    public static class Global
    {
		public static string Username;
		public static readonly string HWID = ComputeHWID();

		// 3 to 16 letters, digits or '_'; the prompt's own "Your Username?" fails it.
		public static bool IsValidUsername(string name)
		{
			return name != null && Regex.IsMatch(name, @"^[A-Za-z0-9_]{3,16}\z");
		}

		// A hash of the machine name and the network adapters' addresses, in a fixed order.
		private static string ComputeHWID()
		{
			string id = Environment.MachineName + string.Concat(NetworkInterface.GetAllNetworkInterfaces()
				.Select(nic => nic.GetPhysicalAddress().ToString()).OrderBy(mac => mac));
			using (SHA256 sha = SHA256.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(id))).Replace("-", "").Substring(0, 32);
			}
		}
    }
}
