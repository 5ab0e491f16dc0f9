/*
 * Runs the name prompt, then the feedback window once the prompt closes, each in its own message
 * loop.
 */
using System;
using System.Windows.Forms;

namespace TalriTor
{
    static class Program
    {
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new NameUI());
			Application.Run(new FeedbackUI());
		}
    }
}
