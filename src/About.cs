/*
 * Builds the About dialog in code: a two-line name and version label and an OK button on a fixed,
 * unresizable window centred on the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GH360
{
    /// <summary>
    /// Help > About: the program's name and version and an OK button.
    /// </summary>
    public class About : Form
    {
        private Label nameLabel;
        private Button okButton;

        public About()
        {
            nameLabel = new Label();
            nameLabel.Location = new Point(12, 12);
            nameLabel.Size = new Size(236, 40);
            nameLabel.Text = "GH360 v2.1" + Environment.NewLine + "Songlist and song file editor";

            okButton = new Button();
            okButton.Location = new Point(173, 58);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            // Clicking sets the form's DialogResult to OK, which ends a ShowDialog call, so no
            // Click handler is needed; as AcceptButton it also answers Enter.
            okButton.DialogResult = DialogResult.OK;

            ClientSize = new Size(260, 93);
            Controls.Add(nameLabel);
            Controls.Add(okButton);
            AcceptButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About GH360";
        }
    }
}
