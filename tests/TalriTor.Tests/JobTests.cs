/*
 * These xUnit tests drive the name prompt and feedback window as a user would, filling private
 * text boxes through reflection and clicking buttons. Results are read from Global.Username, the
 * form's state and any open window showing the notice text. The report test listens locally at the
 * configured server's host to capture the posted body.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalriTor.Tests
{
    // One class, so that the windows are made one test at a time.
    public class JobTests
    {
		static T Get<T>(Form form, string field)
		{
			// A field name that doesn't match makes GetField return null, so GetValue throws and
			// the test fails.
			return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static bool Noticed(string text)
		{
			// Only direct child controls are searched, which matches the Label that RUI.Notify
			// adds straight to its form.
			return Application.OpenForms.Cast<Form>().Any(f => f.Controls.Cast<Control>().Any(c => c.Text == text));
		}

		static NameUI Submit(string name)
		{
			NameUI prompt = new NameUI();
			prompt.Show();
			Get<TextBox>(prompt, "NameText").Text = name;
			// The indicator must already match the validity rule for the typed text before the
			// click.
			Assert.Equal(Global.IsValidUsername(name), Get<ColorUI>(prompt, "NameIsValid").Checked);
			Get<Button>(prompt, "SubmitBnt").PerformClick();
			return prompt;
		}

		static FeedbackUI Send(string subject, string message)
		{
			FeedbackUI window = new FeedbackUI();
			window.Show();
			Get<TextBox>(window, "FeedbackSUBText").Text = subject;
			Get<TextBox>(window, "FeedbackMSGText").Text = message;
			Get<Button>(window, "SendBtn").PerformClick();
			return window;
		}

		[Fact]
		public void NameUI_ValidName_IsStoredAndClosesPrompt()
		{
			NameUI prompt = Submit("Alice_1");
			Assert.Equal("Alice_1", Global.Username);
			Assert.True(prompt.IsDisposed);
		}

		[Fact]
		public void NameUI_InvalidName_NotifiesAndStaysOpen()
		{
			Global.Username = null;
			NameUI prompt = Submit("no name");
			Assert.Null(Global.Username);
			Assert.True(prompt.Visible);
			Assert.True(Noticed("Invalid Name"));
			prompt.Dispose();
		}

		[Fact]
		public void IsValidUsername_Rule()
		{
			Assert.True(Global.IsValidUsername("abc"));
			Assert.True(Global.IsValidUsername("A_b9012345678901"));
			Assert.False(Global.IsValidUsername(null));
			Assert.False(Global.IsValidUsername(""));
			Assert.False(Global.IsValidUsername("ab"));
			// Sixteen characters pass and seventeen fail.
			Assert.False(Global.IsValidUsername("A_b90123456789012"));
			Assert.False(Global.IsValidUsername("Your Username?"));
			// The \z anchor rejects a trailing newline that $ would accept.
			Assert.False(Global.IsValidUsername("abc\n"));
		}

		[Fact]
		public async Task FeedbackUI_SendsEncodedReport()
		{
			Global.Username = "Alice_1";
			using (HttpListener server = new HttpListener())
			{
				// Listening on the URL's scheme, host and port captures a post to any path under
				// it.
				server.Prefixes.Add(new Uri(ConfigurationManager.AppSettings["ReportServer"]).GetLeftPart(UriPartial.Authority) + "/");
				server.Start();
				Task<string> received = Task.Run(() =>
				{
					HttpListenerContext context = server.GetContext();
					string body = new StreamReader(context.Request.InputStream).ReadToEnd();
					context.Response.Close();
					// The body is URL-encoded form data, so it is decoded before the substring
					// checks.
					return WebUtility.UrlDecode(body);
				});
				FeedbackUI window = Send("Hello there", "<b>one</b>\ntwo");
				Assert.True(window.IsSent);
				string report = await received;
				Assert.Contains("subject=[Feedback] Hello there", report);
				Assert.Contains("&lt;b&gt;one&lt;/b&gt;</br>two", report);
				Assert.Contains("Alice_1", report);
				Assert.Contains(Global.HWID, report);
			}
		}

		[Fact]
		public void FeedbackUI_ShortField_NotifiesAndSendsNothing()
		{
			// Only the subject has trailing spaces, yet the window is expected to refuse it.
			FeedbackUI window = Send("bug  ", "long enough message");
			Assert.False(window.IsSent);
			Assert.True(Noticed("Please fill the empty boxes"));
			window.Dispose();
		}

		[Fact]
		public void FeedbackUI_NoServer_NotifiesAndStaysOpen()
		{
			// No listener is started here, so the post is expected to fail.
			FeedbackUI window = Send("Hello there", "message body");
			Assert.False(window.IsSent);
			Assert.True(window.Visible);
			Assert.True(Noticed("No internet connection"));
			window.Dispose();
		}
    }
}
