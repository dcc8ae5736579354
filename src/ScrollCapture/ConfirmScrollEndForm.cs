/*
 * Modal yes/no prompt that answers Yes by itself: a countdown starting at the constructor's
 * seconds value is shown on the Yes button, each timer tick lowers it, and at zero the form closes
 * with DialogResult.Yes. The timer starts on Load, and either button ends the dialog at once
 * through YesSelected or NoSelected.
 */
using System;
using System.Windows.Forms;

namespace ScrollCapture
{
    public partial class ConfirmScrollEndForm : Form
    {
        #region Constructor

        /// <summary>
        /// Countdown shown as "Yes (n)"; starts above zero and reaches zero only on the closing
        /// tick.
        /// </summary>
        private int _secondsLeft;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button btnYes;
        private Button btnNo;
        private Timer timer;

        public ConfirmScrollEndForm(int autoCloseAfterSeconds = 5) {
            // Scaling is turned off and a 12-pixel bold font set before InitializeComponent, so
            // the designer layout is built with that font.
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);

            // A start of zero or below would decrement past the exact zero check in timer_Tick, so
            // it is refused.
            if(autoCloseAfterSeconds <= 0)
                throw new ArgumentOutOfRangeException("autoCloseAfterSeconds", "must be greater than 0");

            _secondsLeft = autoCloseAfterSeconds;

            InitializeComponent();
            UpdateYesButton();
        }

        #endregion

        #region Event Handlers

        private void timer_Tick(object sender, EventArgs e) {
            try {
                // With the default 5, the button reads 4, 3, 2, 1 and 0 on successive ticks, and
                // the fifth tick answers Yes.
                _secondsLeft--;

                UpdateYesButton();

                if(_secondsLeft == 0) {
                    // the timer elapsed, they are done

                    YesSelected();
                }
            }
            catch {
                throw;
            }
        }

        private void YesSelected() {
            try {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
            catch {
                throw;
            }
        }

        private void NoSelected() {
            try {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }
            catch {
                throw;
            }
        }

        private void UpdateYesButton() {
            try {
                btnYes.Enabled = true;
                btnYes.Text = string.Format("Yes ({0})", _secondsLeft);
            }
            catch {
                throw;
            }
        }

        private void btnYes_Click(object sender, EventArgs e) {
            try {
                YesSelected();
            }
            catch {
                throw;
            }
        }

        private void btnNo_Click(object sender, EventArgs e) {
            try {
                NoSelected();
            }
            catch {
                throw;
            }
        }

        private void ConfirmScrollEndForm_Load(object sender, EventArgs e) {
            try {
                timer.Enabled = true;
            }
            catch {
                throw;
            }
        }

        #endregion

        #region Dispose Override

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            try {
                if(disposing && (components != null)) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch {
                throw;
            }
        }

        #endregion
    }
}
