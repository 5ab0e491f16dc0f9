/*
 * Asks for a username in a borderless form. NameIsValid mirrors Global.IsValidUsername on every
 * text edit, and Submit stores the name in Global.Username and closes only when that check passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalriTor
{
    public class NameUI : Form
    {
		private TextBox NameText;
		private Button SubmitBnt;
		private ColorUI NameIsValid;
		private System.ComponentModel.IContainer components = null;

        public NameUI()
        {
            InitializeComponent();
		}

		private void SubmitBnt_Click(object sender, EventArgs e)
		{
			if(!Global.IsValidUsername(NameText.Text))
			{
				RUI.Notify("Invalid Name", 3000);	
			}
			else
			{
				Global.Username = NameText.Text;
				this.Close();
			}
		}

		private void NameText_TextChanged(object sender, EventArgs e)
		{
			// The placeholder text is assigned before this handler is attached, so the indicator
			// starts unchecked until the first edit.
			NameIsValid.Checked = Global.IsValidUsername(NameText.Text);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameUI));
			this.NameText = new TextBox();
			this.SubmitBnt = new Button();
			this.NameIsValid = new ColorUI();
			this.SuspendLayout();
			// 
			// NameText
			// 
			this.NameText.BorderStyle = BorderStyle.FixedSingle;
			this.NameText.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.NameText.Location = new Point(7, 7);
			this.NameText.Name = "NameText";
			this.NameText.Size = new Size(172, 23);
			this.NameText.TabIndex = 7;
			this.NameText.Text = "Your Username?";
			this.NameText.TextAlign = HorizontalAlignment.Center;
			this.NameText.TextChanged += new EventHandler(this.NameText_TextChanged);
			// 
			// SubmitBnt
			// 
			this.SubmitBnt.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.SubmitBnt.Location = new Point(7, 33);
			this.SubmitBnt.Name = "SubmitBnt";
			this.SubmitBnt.Size = new Size(172, 23);
			this.SubmitBnt.TabIndex = 6;
			this.SubmitBnt.Text = "Submit";
			this.SubmitBnt.UseVisualStyleBackColor = true;
			this.SubmitBnt.Click += new EventHandler(this.SubmitBnt_Click);
			// 
			// NameIsValid
			// 
			this.NameIsValid.Checked = false;
			this.NameIsValid.Location = new Point(5, 6);
			this.NameIsValid.Name = "NameIsValid";
			this.NameIsValid.Size = new Size(3, 23);
			this.NameIsValid.TabIndex = 8;
			this.NameIsValid.Text = "colorUI1";
			this.NameIsValid.UseCheckMode = true;
			// 
			// NameUI
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(187, 64);
			this.Controls.Add(this.NameIsValid);
			this.Controls.Add(this.NameText);
			this.Controls.Add(this.SubmitBnt);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NameUI";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "NameUI";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
