/*
 * Collects a feedback subject and message, then turns them into an HTML report and hands it to
 * RUI.SendReport. On a valid send it sets IsSent and closes the form. Any WebException during the
 * send only shows a notification, and the form stays open.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TalriTor
{
    public class FeedbackUI : Form
    {
		/// <summary>
		/// Becomes true only after SendReport returns, just before Close, so it distinguishes a
		/// sent report from a plain close.
		/// </summary>
		public bool IsSent;
		private TextBox FeedbackSUBText;
		private Label FeedbackSubLabel;
		private Label ExplainLabel;
		private Button SendBtn;
		private TextBox FeedbackMSGText;
		private Label FeedbackMsgLabel;
		private System.ComponentModel.IContainer components = null;

        public FeedbackUI()
        {
            InitializeComponent();
		}

		private void SendBtn_Click(object sender, EventArgs e)
		{
			try
			{
				string Title = FeedbackSUBText.Text.Trim();
				string Report = FeedbackMSGText.Text.Trim();

				// The length check alone already rejects empty text; for example, "  hi " trims to
				// "hi" (2 chars) and fails.
				if (Title == "" || Report == "" || Title.Length < 5 || Report.Length < 5)
				{
					RUI.Notify("Please fill the empty boxes", 3000);
				}
				else
				{
					// Encoding happens before "\n" becomes </br>, so the inserted tags survive
					// while any markup the user typed is escaped.
					string Html = Encoding.UTF8.GetString(RUI.ExtractBytes("HTML.FeedbackReport.html"))
						.Replace("%FB_SUBJECT%", WebUtility.HtmlEncode(Title).Replace("\n", @"</br>"))
						.Replace("%FB_MESSAGE%", WebUtility.HtmlEncode(Report).Replace("\n", @"</br>"))
						.Replace("%CLIENT_NAME%", WebUtility.HtmlEncode(Global.Username))
						.Replace("%CLIENT_HWID%", WebUtility.HtmlEncode(Global.HWID));

					RUI.SendReport("[Feedback] " + Title, Html);
					IsSent = true;
					this.Close();
				}
			}
			catch (WebException)
			{
				RUI.Notify("No internet connection", 3000);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedbackUI));
			this.FeedbackSUBText = new TextBox();
			this.FeedbackSubLabel = new Label();
			this.ExplainLabel = new Label();
			this.SendBtn = new Button();
			this.FeedbackMSGText = new TextBox();
			this.FeedbackMsgLabel = new Label();
			this.SuspendLayout();
			// 
			// FeedbackSUBText
			// 
			this.FeedbackSUBText.BorderStyle = BorderStyle.FixedSingle;
			this.FeedbackSUBText.Font = new Font("Segoe UI", 9F);
			this.FeedbackSUBText.Location = new Point(15, 27);
			this.FeedbackSUBText.MaxLength = 64;
			this.FeedbackSUBText.Name = "FeedbackSUBText";
			this.FeedbackSUBText.Size = new Size(381, 23);
			this.FeedbackSUBText.TabIndex = 19;
			// 
			// FeedbackSubLabel
			// 
			this.FeedbackSubLabel.AutoSize = true;
			this.FeedbackSubLabel.Font = new Font("Segoe UI", 9F);
			this.FeedbackSubLabel.Location = new Point(12, 9);
			this.FeedbackSubLabel.Name = "FeedbackSubLabel";
			this.FeedbackSubLabel.Size = new Size(49, 15);
			this.FeedbackSubLabel.TabIndex = 22;
			this.FeedbackSubLabel.Text = "Subject:";
			// 
			// ExplainLabel
			// 
			this.ExplainLabel.AutoSize = true;
			this.ExplainLabel.Font = new Font("Segoe UI", 9F);
			this.ExplainLabel.Location = new Point(12, 249);
			this.ExplainLabel.Name = "ExplainLabel";
			this.ExplainLabel.Size = new Size(214, 15);
			this.ExplainLabel.TabIndex = 21;
			this.ExplainLabel.Text = "The feedback will be sent to the creator";
			// 
			// SendBtn
			// 
			this.SendBtn.Font = new Font("Segoe UI", 9F);
			this.SendBtn.Location = new Point(290, 245);
			this.SendBtn.Name = "SendBtn";
			this.SendBtn.Size = new Size(106, 23);
			this.SendBtn.TabIndex = 20;
			this.SendBtn.Text = "Send Feedback";
			this.SendBtn.UseVisualStyleBackColor = true;
			this.SendBtn.Click += new EventHandler(this.SendBtn_Click);
			// 
			// FeedbackMSGText
			// 
			this.FeedbackMSGText.BorderStyle = BorderStyle.FixedSingle;
			this.FeedbackMSGText.Font = new Font("Segoe UI", 9F);
			this.FeedbackMSGText.Location = new Point(15, 71);
			this.FeedbackMSGText.MaxLength = 2000;
			this.FeedbackMSGText.Multiline = true;
			this.FeedbackMSGText.Name = "FeedbackMSGText";
			this.FeedbackMSGText.Size = new Size(381, 168);
			this.FeedbackMSGText.TabIndex = 23;
			// 
			// FeedbackMsgLabel
			// 
			this.FeedbackMsgLabel.AutoSize = true;
			this.FeedbackMsgLabel.Font = new Font("Segoe UI", 9F);
			this.FeedbackMsgLabel.Location = new Point(12, 53);
			this.FeedbackMsgLabel.Name = "FeedbackMsgLabel";
			this.FeedbackMsgLabel.Size = new Size(56, 15);
			this.FeedbackMsgLabel.TabIndex = 18;
			this.FeedbackMsgLabel.Text = "Message:";
			// 
			// FeedbackUI
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(405, 280);
			this.Controls.Add(this.FeedbackSUBText);
			this.Controls.Add(this.FeedbackSubLabel);
			this.Controls.Add(this.ExplainLabel);
			this.Controls.Add(this.SendBtn);
			this.Controls.Add(this.FeedbackMSGText);
			this.Controls.Add(this.FeedbackMsgLabel);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Location = new Point(421, 319);
			this.MaximizeBox = false;
			this.MaximumSize = new Size(421, 319);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(421, 319);
			this.Name = "FeedbackUI";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Freedback";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
