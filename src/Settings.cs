/*
 * Builds the Settings dialog in code: two check boxes and a Close button. The choices are kept
 * only in the check boxes' Checked state, which the two getters return; nothing is saved to disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GH360
{
    /// <summary>
    /// Tools > Settings. Form1 keeps one instance, so the choices last while the program runs.
    /// </summary>
    public class Settings : Form
    {
        private CheckBox customChannelCheckBox;
        private CheckBox lockSongCheckBox;
        private Button closeButton;

        public Settings()
        {
            customChannelCheckBox = new CheckBox();
            customChannelCheckBox.Location = new Point(12, 12);
            customChannelCheckBox.Size = new Size(360, 20);
            customChannelCheckBox.Text = "Accept an .ogg with more channels than the original song";

            lockSongCheckBox = new CheckBox();
            lockSongCheckBox.Location = new Point(12, 38);
            lockSongCheckBox.Size = new Size(360, 20);
            lockSongCheckBox.Text = "Lock a song when its injected files are saved to the songlist";

            closeButton = new Button();
            closeButton.Location = new Point(297, 68);
            closeButton.Size = new Size(75, 23);
            closeButton.Text = "&Close";
            closeButton.Image = Properties.Resources.accept;
            closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            // The handler only closes the form; there is no OK or Cancel, so a tick takes effect
            // at once and is not undone by closing.
            closeButton.Click += new EventHandler(closeButton_Click);

            ClientSize = new Size(384, 103);
            Controls.Add(customChannelCheckBox);
            Controls.Add(lockSongCheckBox);
            Controls.Add(closeButton);
            // Enter presses Close as well.
            AcceptButton = closeButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
        }

        /// <summary>
        /// Reads the box live on each call rather than a stored copy, so it returns whatever state
        /// the box has at that moment, unticked (false) by default.
        /// </summary>
        public bool getCustomChannelState()
        {
            return customChannelCheckBox.Checked;
        }

        public bool getLockSongState()
        {
            return lockSongCheckBox.Checked;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
