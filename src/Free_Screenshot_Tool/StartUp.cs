/*
 * Defines a form with a picture box and a label; its constructor fixes scaling and font before
 * building the controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Free_Screenshot_Tool
{
	public partial class StartUp : Form
	{
		private System.ComponentModel.IContainer components;
		private PictureBox pictureBox1;
		private Label label1;

		public StartUp()
		{
			this.AutoScaleMode = AutoScaleMode.None;
			// Set before InitializeComponent, so controls that keep the ambient font get this
			// 12-pixel bold face.
			base.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.InitializeComponent();
		}
	}
}
