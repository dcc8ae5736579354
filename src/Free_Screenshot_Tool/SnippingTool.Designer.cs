namespace Free_Screenshot_Tool
{
    partial class SnippingTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolbar = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnLine = new System.Windows.Forms.Button();
            this.btnCircle = new System.Windows.Forms.Button();
            this.btnArrow = new System.Windows.Forms.Button();
            this.btnSquare = new System.Windows.Forms.Button();
            this.btnBlur = new System.Windows.Forms.Button();
            this.btnPen = new System.Windows.Forms.Button();
            this.btnHighlight = new System.Windows.Forms.Button();
            this.btnText = new System.Windows.Forms.Button();
            this.btnClipart = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel28 = new System.Windows.Forms.Panel();
            this.txtText = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = true;
            this.toolbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.toolbar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolbar.Cursor = System.Windows.Forms.Cursors.Default;
            this.toolbar.Controls.Add(this.btnSelect);
            this.toolbar.Controls.Add(this.btnLine);
            this.toolbar.Controls.Add(this.btnCircle);
            this.toolbar.Controls.Add(this.btnArrow);
            this.toolbar.Controls.Add(this.btnSquare);
            this.toolbar.Controls.Add(this.btnBlur);
            this.toolbar.Controls.Add(this.btnPen);
            this.toolbar.Controls.Add(this.btnHighlight);
            this.toolbar.Controls.Add(this.btnText);
            this.toolbar.Controls.Add(this.btnClipart);
            this.toolbar.Controls.Add(this.btnCopy);
            this.toolbar.Controls.Add(this.btnSave);
            this.toolbar.Controls.Add(this.btnClose);
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(2);
            this.toolbar.Size = new System.Drawing.Size(914, 35);
            this.toolbar.TabIndex = 0;
            this.toolbar.Visible = false;
            this.toolbar.WrapContents = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(64, 25);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Tag = "Select";
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnLine
            // 
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(64, 25);
            this.btnLine.TabIndex = 1;
            this.btnLine.Tag = "Line";
            this.btnLine.Text = "Line";
            this.btnLine.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnCircle
            // 
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.Size = new System.Drawing.Size(64, 25);
            this.btnCircle.TabIndex = 2;
            this.btnCircle.Tag = "Circle";
            this.btnCircle.Text = "Circle";
            this.btnCircle.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnArrow
            // 
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(64, 25);
            this.btnArrow.TabIndex = 3;
            this.btnArrow.Tag = "Arrow";
            this.btnArrow.Text = "Arrow";
            this.btnArrow.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnSquare
            // 
            this.btnSquare.Name = "btnSquare";
            this.btnSquare.Size = new System.Drawing.Size(64, 25);
            this.btnSquare.TabIndex = 4;
            this.btnSquare.Tag = "Square";
            this.btnSquare.Text = "Square";
            this.btnSquare.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnBlur
            // 
            this.btnBlur.Name = "btnBlur";
            this.btnBlur.Size = new System.Drawing.Size(64, 25);
            this.btnBlur.TabIndex = 5;
            this.btnBlur.Tag = "Blur";
            this.btnBlur.Text = "Blur";
            this.btnBlur.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnPen
            // 
            this.btnPen.Name = "btnPen";
            this.btnPen.Size = new System.Drawing.Size(64, 25);
            this.btnPen.TabIndex = 6;
            this.btnPen.Tag = "Pen";
            this.btnPen.Text = "Pen";
            this.btnPen.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnHighlight
            // 
            this.btnHighlight.Name = "btnHighlight";
            this.btnHighlight.Size = new System.Drawing.Size(64, 25);
            this.btnHighlight.TabIndex = 7;
            this.btnHighlight.Tag = "Highlight";
            this.btnHighlight.Text = "Highlight";
            this.btnHighlight.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnText
            // 
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(64, 25);
            this.btnText.TabIndex = 8;
            this.btnText.Tag = "Text";
            this.btnText.Text = "Text";
            this.btnText.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnClipart
            // 
            this.btnClipart.Name = "btnClipart";
            this.btnClipart.Size = new System.Drawing.Size(64, 25);
            this.btnClipart.TabIndex = 9;
            this.btnClipart.Tag = "Clipart";
            this.btnClipart.Text = "Clipart";
            this.btnClipart.Click += new System.EventHandler(this.btnClipart_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(64, 25);
            this.btnCopy.TabIndex = 10;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel28
            // 
            this.panel28.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel28.Location = new System.Drawing.Point(0, 40);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(360, 252);
            this.panel28.TabIndex = 1;
            this.panel28.Visible = false;
            // 
            // txtText
            // 
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtText.ForeColor = System.Drawing.Color.Red;
            this.txtText.Location = new System.Drawing.Point(0, 0);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(240, 20);
            this.txtText.TabIndex = 2;
            this.txtText.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "png";
            this.saveFileDialog1.FileName = "snip.png";
            this.saveFileDialog1.Filter = "PNG image (*.png)|*.png";
            this.saveFileDialog1.Title = "Save snip";
            // 
            // SnippingTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.panel28);
            this.Controls.Add(this.toolbar);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SnippingTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SnippingTool";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SnippingTool_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnippingTool_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SnippingTool_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SnippingTool_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SnippingTool_MouseUp);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel toolbar;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnLine;
        private System.Windows.Forms.Button btnCircle;
        private System.Windows.Forms.Button btnArrow;
        private System.Windows.Forms.Button btnSquare;
        private System.Windows.Forms.Button btnBlur;
        private System.Windows.Forms.Button btnPen;
        private System.Windows.Forms.Button btnHighlight;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.Button btnClipart;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
