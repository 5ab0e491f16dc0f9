/*
 * A control that, in check mode, fills its whole surface green when Checked and red when not;
 * setting Checked repaints it at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalriTor
{
    public class ColorUI : Control
    {
		private bool _Checked;

		public bool UseCheckMode { get; set; }

		public bool Checked
		{
			get { return _Checked; }
			set
			{
				_Checked = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (UseCheckMode)
			{
				e.Graphics.Clear(Checked ? Color.Green : Color.Red);
			}
		}
    }
}
