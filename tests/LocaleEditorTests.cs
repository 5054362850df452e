/*
 * Checks the three locale editors on the Tools menu. Each test loads a game folder into the main
 * window, opens an editor dialog through its menu handler, edits the text boxes it shows and
 * presses a button. It then compares the locale region read back from the ark with the original
 * locale.dtb patched by Replaced. Edit drives the whole dialog exchange inside one Gui.Run, and
 * nests a second Gui.Answering so that a message box raised by the button is answered with OK and
 * its text is added to the returned strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace GH360.Tests
{
    public class LocaleEditorTests
    {
        /// <summary>locale with the string oldText, and its length field, replaced by newText.</summary>
        static byte[] Replaced(byte[] locale, string oldText, string newText)
        {
            byte[] old = Encoding.ASCII.GetBytes(oldText);
            // A match only counts when the 4 bytes before it hold a length equal to the old text's
            // length, so the old text sitting inside a longer string is passed over; First throws,
            // failing the test, when no such occurrence exists.
            int at = Enumerable.Range(0, locale.Length - old.Length).First(i => locale.Skip(i).Take(old.Length).SequenceEqual(old) && BitConverter.ToInt32(locale, i - 4) == old.Length);
            // Keeps everything before the length field, writes the new length and text, then
            // everything after the old text; "Expert" (6) replaced by "Pro" (3) makes the result 3
            // bytes shorter, which is why callers compare only expected.Length bytes of the ark.
            return locale.Take(at - 4).Concat(BitConverter.GetBytes(newText.Length)).Concat(Encoding.ASCII.GetBytes(newText)).Concat(locale.Skip(at + old.Length)).ToArray();
        }

        /// <summary>
        /// Opens an editor through its Tools menu item, shows the strings it offers, sets the
        /// changed ones and presses the button. Returns the strings shown and the message, if any.
        /// </summary>
        static string[] Edit(GameFiles files, string menuHandler, string button, params string[][] changes)
        {
            // Filled inside the dialog's answer on the STA thread and read after Gui.Run returns;
            // it stays null if no editor window opened.
            string[] shown = null;
            Gui.Run(() =>
            {
                Form1 form = Session.Prepared(files);
                Gui.Answering(() => Gui.Click(form, menuHandler), dialog =>
                {
                    // The boxes are taken in Controls order, which is the order the tests compare
                    // against GameFiles.Tiers and GameFiles.DifficultyNames.
                    TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                    shown = boxes.Select(b => b.Text).ToArray();
                    // Each change is a pair of current text and new text; the box is found by its
                    // current text, so First throws if the editor did not offer that string.
                    foreach (string[] change in changes) boxes.First(b => b.Text == change[0]).Text = change[1];
                    // The inner Answering answers any message box raised by the button with OK;
                    // without it, that box would be a second window for the outer Answering and
                    // fail the test.
                    string message = Gui.Answering(() => Gui.Press(button)(dialog), Gui.Press("OK"));
                    // Appended last, so callers read it with shown.Last().
                    if (message != null) shown = shown.Concat(new[] { message }).ToArray();
                });
            });
            return shown;
        }

        static byte[] ArkLocale(GameFiles files, int length)
        {
            // Keeps only the first length bytes of the ark's locale region, so the comparison
            // covers exactly the patched locale.
            return files.ArkFile(GameFiles.LocaleStart, GameFiles.LocaleSizeAdress).Take(length).ToArray();
        }

        [Fact]
        public void EditTiernamesSavesTheChangedNameIntoTheArk()
        {
            using (GameFiles files = new GameFiles())
            {
                Assert.Equal(GameFiles.Tiers, Edit(files, "editLocaledtbToolStripMenuItem_Click", "Save", new[] { "Tier Name 3", "Openers" }));
                byte[] expected = Replaced(files.Locale, "Tier Name 3", "Openers");
                Assert.Equal(expected, ArkLocale(files, expected.Length));
            }
        }

        [Fact]
        public void EditDifficultiesSavesTheChangedNameIntoTheArk()
        {
            using (GameFiles files = new GameFiles())
            {
                Assert.Equal(GameFiles.DifficultyNames, Edit(files, "editDifficultiesToolStripMenuItem_Click", "Save", new[] { "Expert", "Pro" }));
                byte[] expected = Replaced(files.Locale, "Expert", "Pro");
                Assert.Equal(expected, ArkLocale(files, expected.Length));
            }
        }

        [Fact]
        public void EditMiscellaneousSavesBothMessagesIntoTheArk()
        {
            using (GameFiles files = new GameFiles())
            {
                // Both changes go through one editor; the expected locale applies the second
                // Replaced to the already shortened bytes, matching the order the strings sit in.
                Assert.Equal(new[] { "Star Power Ready", "Song Failed" }, Edit(files, "editMiscellaneousToolStripMenuItem_Click", "Save", new[] { "Star Power Ready", "SP Ready!" }, new[] { "Song Failed", "Failed" }));
                byte[] expected = Replaced(Replaced(files.Locale, "Star Power Ready", "SP Ready!"), "Song Failed", "Failed");
                Assert.Equal(expected, ArkLocale(files, expected.Length));
            }
        }

        [Fact]
        public void ALocaleDtbLargerThanItsRoomIsRefusedAndClosingWithoutSavingChangesNothing()
        {
            using (GameFiles files = new GameFiles())
            {
                // Snapshot that reaches 100 bytes past the locale, so a write that spilled beyond
                // it would also show.
                byte[] ark = files.ReadArk(GameFiles.LocaleStart, files.Locale.Length + 100);
                // "Easy Does It" is longer than "Easy"; the test expects Save to refuse with a
                // message containing "too big".
                string[] shown = Edit(files, "editDifficultiesToolStripMenuItem_Click", "Save", new[] { "Easy", "Easy Does It" });
                Assert.Contains("too big", shown.Last());
                // Changes a box and then presses Cancel; no message is expected and nothing should
                // reach the ark.
                Edit(files, "editLocaledtbToolStripMenuItem_Click", "Cancel", new[] { "Tier Name 1", "T1" });
                Assert.Equal(ark, files.ReadArk(GameFiles.LocaleStart, files.Locale.Length + 100));
            }
        }
    }
}
