using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TalriTor
{
    public static class RUI
    {
		// A small notice window that closes itself after the given time; the caller goes on.
		public static void Notify(string text, int milliseconds)
		{
			Form notice = new Form();
			notice.Text = "TalriTor";
			notice.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			notice.StartPosition = FormStartPosition.CenterScreen;
			notice.ClientSize = new Size(220, 40);
			notice.ShowInTaskbar = false;
			notice.TopMost = true;
			notice.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			Timer timer = new Timer { Interval = milliseconds };
			timer.Tick += (sender, e) => { timer.Dispose(); notice.Close(); };
			timer.Start();
			notice.Show();
		}

		// An embedded resource of this program, its name taken relative to the TalriTor namespace.
		public static byte[] ExtractBytes(string name)
		{
			using (Stream stream = typeof(RUI).Assembly.GetManifestResourceStream("TalriTor." + name))
			using (MemoryStream bytes = new MemoryStream())
			{
				stream.CopyTo(bytes);
				return bytes.ToArray();
			}
		}

		// Posts the report to the server set in App.config; throws WebException when it can't.
		public static void SendReport(string subject, string html)
		{
			using (WebClient client = new WebClient())
			{
				client.UploadValues(ConfigurationManager.AppSettings["ReportServer"],
					new NameValueCollection { { "subject", subject }, { "html", html } });
			}
		}
    }
}
