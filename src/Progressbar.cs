using System;
using System.Drawing;
using System.Windows.Forms;

namespace GH360
{
    /// <summary>
    /// A small window with a progress bar, shown while a long step runs.
    /// </summary>
    public class Progressbar : Form
    {
        private ProgressBar progressBar;

        public Progressbar()
        {
            progressBar = new ProgressBar();
            progressBar.Location = new Point(12, 12);
            progressBar.Size = new Size(260, 23);
            progressBar.Minimum = 0;

            ClientSize = new Size(284, 47);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Please wait ...";
        }

        public void SetMaxValue(int maxValue)
        {
            progressBar.Maximum = maxValue;
        }

        public void SetCurrentValue(int currentValue)
        {
            progressBar.Value = currentValue;
            // The callers keep the UI thread busy, so the step is drawn at once.
            Refresh();
        }
    }
}
