/*
 * Shows the program's instructions in a read-only, scrolling text box that fills a resizable
 * window; all text is set once in the constructor and nothing is read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GH360
{
    /// <summary>
    /// Help > Help (F1): the instructions of the program.
    /// </summary>
    public class Help : Form
    {
        private TextBox instructionsBox;

        public Help()
        {
            instructionsBox = new TextBox();
            // Fill docks the box to the whole client area, so it grows and shrinks with the
            // window, and the ClientSize below only sets the starting size.
            instructionsBox.Dock = DockStyle.Fill;
            instructionsBox.Multiline = true;
            // Read-only still lets the reader select and copy the text.
            instructionsBox.ReadOnly = true;
            instructionsBox.ScrollBars = ScrollBars.Vertical;
            // The lines are joined with Environment.NewLine, the CR LF pair a Windows multiline
            // TextBox needs to break a line; the empty entry gives one blank line between the
            // numbered steps and the notes.
            instructionsBox.Text = String.Join(Environment.NewLine, new string[] {
                "1. Press 'Select .ark file' and choose the game's .ark archive.",
                "2. Press 'Select .hdr file' and choose its .hdr header.",
                "3. Press 'Prepare files'. The songlist is read from songs.dtb and the song controls turn on.",
                "4. Select a song in the list. Change its artist and songname and press 'Update songlist'. The meter shows how many characters are left; it must not go below 0.",
                "5. To replace a song's files, press 'Select .mid' and 'Select .ogg'. 'Suggest song to replace' selects a song whose slots both files fit.",
                "6. Press 'Verify .mid + .ogg files'. When the size and channel checks pass, press 'Inject .mid + .ogg', then 'Update songlist' to save the names from the .ogg.",
                "7. 'Lock song' keeps a song from being changed or suggested.",
                "8. Press 'Inject songlist into .ark' to write the songlist into the .ark and update the .hdr. Do this before you exit, or your changes are lost.",
                "",
                "Tools > Settings: accept an .ogg with more channels than the original, and lock songs once their injected files are saved.",
                "Tools > Edit Tiernames, Edit Difficulties and Edit Miscellaneous change those texts and save them into the .ark.",
                "File > Print prints the songlist on the default printer."
            });

            ClientSize = new Size(480, 320);
            Controls.Add(instructionsBox);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Help";
        }
    }
}
