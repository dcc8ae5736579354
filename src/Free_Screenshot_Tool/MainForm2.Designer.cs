namespace Free_Screenshot_Tool
{
	partial class MainForm2
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.w = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.h = new System.Windows.Forms.NumericUpDown();
			this.btnSnip = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.h)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.w);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.h);
			this.panel1.Controls.Add(this.btnSnip);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Size = new System.Drawing.Size(360, 40);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Size = new System.Drawing.Size(20, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "W";
			// 
			// w
			// 
			this.w.Location = new System.Drawing.Point(30, 9);
			this.w.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.w.Size = new System.Drawing.Size(70, 20);
			this.w.TabIndex = 1;
			this.w.Value = new decimal(new int[] { 800, 0, 0, 0 });
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(104, 12);
			this.label3.Size = new System.Drawing.Size(14, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "x";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(120, 12);
			this.label2.Size = new System.Drawing.Size(20, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "H";
			// 
			// h
			// 
			this.h.Location = new System.Drawing.Point(142, 9);
			this.h.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.h.Size = new System.Drawing.Size(70, 20);
			this.h.TabIndex = 4;
			this.h.Value = new decimal(new int[] { 600, 0, 0, 0 });
			// 
			// btnSnip
			// 
			this.btnSnip.Location = new System.Drawing.Point(230, 7);
			this.btnSnip.Size = new System.Drawing.Size(120, 25);
			this.btnSnip.TabIndex = 5;
			this.btnSnip.Text = "Resize and snip";
			this.btnSnip.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(0, 40);
			this.label4.Size = new System.Drawing.Size(360, 20);
			this.label4.TabIndex = 1;
			this.label4.Text = "Window to resize:";
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Location = new System.Drawing.Point(0, 60);
			this.listBox1.Size = new System.Drawing.Size(360, 200);
			this.listBox1.TabIndex = 2;
			// 
			// MainForm2
			// 
			this.ClientSize = new System.Drawing.Size(360, 260);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.panel1);
			this.Name = "MainForm2";
			this.Text = "Custom W x H";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.h)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
