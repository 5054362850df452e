/*
 * Session gives every test class the same entry to the main window: Start shows a fresh Form1, and
 * Prepared types the ark and header paths of a GameFiles folder and runs Prepare files, after
 * which tests reach controls by their field names. SongListTests checks the window's start state,
 * choosing the ark and header, Prepare files and the header tool, updating and injecting songs.dtb
 * with its size cap, printing, exit and the help windows. Working files such as songs.dtb are read
 * from the program's startup folder through Session.Working.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GH360.Tests
{
    /// <summary>Form1 as the program starts it, with a game folder loaded by Prepare files.</summary>
    static class Session
    {
        public static Form1 Start()
        {
            Form1 form = new Form1();
            // Show followed by DoEvents lets the form load and handle its first messages before a
            // test touches its controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Form1 Prepared(GameFiles files)
        {
            Form1 form = Start();
            // The paths are typed into the boxes directly, skipping the file dialogs.
            Gui.Get<TextBox>(form, "arkPath").Text = files.Ark;
            Gui.Get<TextBox>(form, "hdrPath").Text = files.Hdr;
            Gui.Click(form, "PrepareFiles_Click");
            return form;
        }

        public static ListView List(Form1 form) { return Gui.Get<ListView>(form, "songListView"); }

        public static void Select(Form1 form, int row)
        {
            // DoEvents runs pending messages so the form has followed the new selection before the
            // next step.
            List(form).Items[row].Selected = true;
            Application.DoEvents();
        }

        /// <summary>Types into a name box as a user does: focus first, then the text.</summary>
        public static void Type(Form1 form, string box, string text)
        {
            TextBox textBox = Gui.Get<TextBox>(form, box);
            textBox.Focus();
            Application.DoEvents();
            textBox.Text = text;
        }

        public static string Log(Form1 form) { return Gui.Get<TextBox>(form, "LoggBox").Text; }

        /// <summary>
        /// The program writes its working copies beside itself, in the startup folder.
        /// </summary>
        public static string Working(string name) { return Path.Combine(Application.StartupPath, name); }
    }

    public class SongListTests
    {
        [Fact]
        public void MainWindowOpensWithIconsAndMenusAndTheSongControlsOff()
        {
            Gui.Run(() =>
            {
                Form1 form = Session.Start();
                Assert.NotNull(form.Icon);
                Assert.NotNull(Gui.Get<Button>(form, "PrepareFiles").Image);
                Assert.Equal(new[] { "File", "Tools", "Help" }, Gui.Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                // Before Prepare files, the song list, both group boxes, settings and the Prepare
                // button itself are expected off.
                Assert.False(Session.List(form).Enabled);
                Assert.False(Gui.Get<GroupBox>(form, "groupBox1").Enabled);
                Assert.False(Gui.Get<GroupBox>(form, "groupBox2").Enabled);
                Assert.False(Gui.Get<ToolStripMenuItem>(form, "settingsToolStripMenuItem").Enabled);
                Assert.False(Gui.Get<Button>(form, "PrepareFiles").Enabled);
            });
        }

        [Fact]
        public void SelectingTheArkAndTheHeaderInTheirDialogsTurnsOnPrepareFiles()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Start();
                    Gui.Answering(() => Gui.Click(form, "SelectArk_Click"), Gui.ChooseFile(files.Ark));
                    Assert.Equal(files.Ark, Gui.Get<TextBox>(form, "arkPath").Text);
                    // The ark alone leaves Prepare files off; it turns on once the header is
                    // chosen as well.
                    Assert.False(Gui.Get<Button>(form, "PrepareFiles").Enabled);
                    Gui.Answering(() => Gui.Click(form, "SelectHDR_Click"), Gui.ChooseFile(files.Hdr));
                    Assert.Equal(files.Hdr, Gui.Get<TextBox>(form, "hdrPath").Text);
                    Assert.True(Gui.Get<Button>(form, "PrepareFiles").Enabled);
                });
            }
        }

        [Fact]
        public void PrepareFilesListsTheSongsInTheirTiersAndTurnsTheControlsOn()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    // The header tool has finished when the decrypt and encrypt calls return.
                    GH2 gh2 = new GH2();
                    gh2.RemoveTempGH2Files();
                    gh2.DecryptMainHDRFile(files.Hdr);
                    // The songs.dtb size read from the decrypted header must equal the 4-byte
                    // value at SongsSizeAdress in the plain header.
                    int songsSize = gh2.GetSongsDTBSize();
                    Assert.Equal(BitConverter.ToInt32(files.Header(), GameFiles.SongsSizeAdress), songsSize);
                    // Deleting the old output first ensures the file read next is the one this
                    // encrypt wrote.
                    File.Delete(Session.Working("main_encrypted.hdr"));
                    gh2.EncryptMainHDRFile();
                    byte[] encrypted = File.ReadAllBytes(Session.Working("main_encrypted.hdr"));
                    // Running the encrypted output back through GameFiles.Crypt with these
                    // arguments must give the plain header byte for byte.
                    Assert.Equal(files.Header(), GameFiles.Crypt("GH2Crypt.exe", "-n -d", encrypted));

                    Form1 form = Session.Prepared(files);
                    ListView list = Session.List(form);
                    Assert.Equal(74, list.Items.Count);
                    Assert.Equal(GameFiles.Artist(0) + " - " + GameFiles.Title(0), list.Items[0].Text);
                    Assert.Equal(GameFiles.Artist(73) + " - " + GameFiles.Title(73), list.Items[73].Text);
                    // 74 songs in nine groups: eight of 6 and one of 26, 8 * 6 + 26 = 74.
                    Assert.Equal(new[] { 6, 6, 6, 6, 6, 6, 6, 6, 26 }, list.Groups.Cast<ListViewGroup>().Select(g => g.Items.Count));
                    // The meter starts at 1882 - 74 * 17 = 624, 17 per song in this data.
                    Assert.Equal((1882 - 74 * 17).ToString(), Gui.Get<Label>(form, "CharactersLeft").Text);
                    Assert.True(list.Enabled);
                    Assert.True(Gui.Get<ToolStripMenuItem>(form, "editLocaledtbToolStripMenuItem").Enabled);
                    // The working copies must match the game folder's songs.dtb and locale.dtb
                    // exactly.
                    Assert.Equal(files.Songs, File.ReadAllBytes(Session.Working("songs.dtb")));
                    Assert.Equal(files.Locale, File.ReadAllBytes(Session.Working("locale.dtb")));
                });
            }
        }

        [Fact]
        public void UpdateSonglistWritesTheNewNamesAndTheMeterFollowsTheEdit()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 1);
                    Session.Type(form, "Artist", "The Nèw Band");
                    Session.Type(form, "Songname", "Hit");
                    // "The Nèw Band" and "Hit" are 12 + 3 = 15 characters against row 1's 17, so
                    // the meter rises from 624 to 626.
                    Assert.Equal((1882 - 74 * 17 + 17 - 15).ToString(), Gui.Get<Label>(form, "CharactersLeft").Text);
                    Gui.Click(form, "UpdateDTB_Click");
                    string[] rows = Session.List(form).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Assert.Equal("The Nèw Band - Hit", rows[1]);
                    // Every row but row 1 keeps its original text.
                    Assert.Equal(Enumerable.Range(0, 74).Where(i => i != 1).Select(i => GameFiles.Artist(i) + " - " + GameFiles.Title(i)), rows.Where((r, i) => i != 1));

                    // With no row selected there is nothing to save to: the list and songs.dtb stay.
                    byte[] saved = File.ReadAllBytes(Session.Working("songs.dtb"));
                    Session.List(form).SelectedItems.Clear();
                    Session.Type(form, "Artist", "Lost Band");
                    Gui.Click(form, "UpdateDTB_Click");
                    Assert.Equal(rows, Session.List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(saved, File.ReadAllBytes(Session.Working("songs.dtb")));
                    Assert.DoesNotContain("Lost Band", Session.Log(form));
                    // Typing with no row selected leaves the meter at 626 as well.
                    Assert.Equal((1882 - 74 * 17 + 17 - 15).ToString(), Gui.Get<Label>(form, "CharactersLeft").Text);
                });
            }
        }

        [Fact]
        public void InjectSonglistWritesSongsDtbIntoTheArkAndItsSizeIntoTheHeader()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 5);
                    Session.Type(form, "Songname", "A Much Longer Title");
                    Gui.Click(form, "UpdateDTB_Click");
                    Gui.Click(form, "InjectSongsDTB_Click");
                    byte[] songs = File.ReadAllBytes(Session.Working("songs.dtb"));
                    // The header's size field is expected to be songs.dtb's length plus 4.
                    Assert.Equal(songs.Length + 4, BitConverter.ToInt32(files.Header(), GameFiles.SongsSizeAdress));
                    // The ark region starting at SongsStart, read with the size from the header,
                    // must equal the working songs.dtb.
                    Assert.Equal(songs, files.ArkFile(GameFiles.SongsStart, GameFiles.SongsSizeAdress));
                    Assert.Equal("A Much Longer Title", new SongName().GetSongName(songs, 5));
                    // The flag is set after a successful inject; the exit test's warning depends
                    // on whether a list has been injected.
                    Assert.True(Gui.Get<bool>(form, "injectedIntoArk"));
                });
            }
        }

        [Fact]
        public void InjectSonglistRefusesASongsDtbOverItsCapAndWritesNothing()
        {
            using (GameFiles files = new GameFiles(175596))
            {
                // Snapshots of the songs region and the whole header, taken before the window
                // runs, to prove a refused inject writes neither.
                byte[] ark = files.ReadArk(GameFiles.SongsStart, 175604), hdr = File.ReadAllBytes(files.Hdr);
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 0);
                    // The test expects these five extra characters to put songs.dtb over its cap.
                    Session.Type(form, "Artist", GameFiles.Artist(0) + "12345");
                    Gui.Click(form, "UpdateDTB_Click");
                    // The refusal message box is answered with OK and its text returned.
                    string message = Gui.Answering(() => Gui.Click(form, "InjectSongsDTB_Click"), Gui.Press("OK"));
                    Assert.Contains("too big", message);
                    Assert.False(Gui.Get<bool>(form, "injectedIntoArk"));
                });
                // Compared after Gui.Run returns, when all forms have been disposed.
                Assert.Equal(ark, files.ReadArk(GameFiles.SongsStart, 175604));
                Assert.Equal(hdr, File.ReadAllBytes(files.Hdr));
            }
        }

        [Fact]
        public void PrintDrawsTheListOnTwoPagesAndStartsOverAfterTheLast()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    int pages = 0;
                    PrintPageEventArgs page;
                    do
                    {
                        Bitmap paper = new Bitmap(850, 1100);
                        using (Graphics graphics = Graphics.FromImage(paper))
                        {
                            graphics.Clear(Color.White);
                            // An 850 × 1100 page with 100-pixel margins, a 650 × 900 printable
                            // area and no page settings.
                            page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                            // The print handler is called directly with a null sender, one page
                            // per call.
                            Gui.Call(form, "pd_PrintPage", null, page);
                        }
                        // Samples every second pixel in both directions, 425 × 550 points over 850
                        // × 1100, and needs one that is not white, so every page must draw
                        // something.
                        Assert.Contains(Enumerable.Range(0, 425 * 550), p => paper.GetPixel(p % 425 * 2, p / 425 * 2).ToArgb() != Color.White.ToArgb());
                        pages++;
                    } while (page.HasMorePages && pages < 5);
                    Assert.Equal(2, pages);
                    // The row counter is back at 0, so a later print starts from the first row.
                    Assert.Equal(0, Gui.Get<int>(form, "currentRowToPrint"));
                });
            }
        }

        [Fact]
        public void ExitWarnsAboutAnUninjectedListAndRemovesTheWorkingFiles()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 0);
                    Session.Type(form, "Songname", "Changed");
                    Gui.Click(form, "UpdateDTB_Click");
                    // Answering No must keep the form open and its working files in place.
                    string warning = Gui.Answering(() => Gui.Click(form, "exitToolStripMenuItem_Click"), Gui.Press("No"));
                    Assert.Contains("haven't injected", warning);
                    Assert.False(form.IsDisposed);
                    Assert.True(File.Exists(Session.Working("songs.dtb")));
                    // Closing the form runs the same prompt; answering Yes lets it close, and a
                    // non-null result shows the prompt did open.
                    Assert.NotNull(Gui.Answering(() => form.Close(), Gui.Press("Yes")));
                    Assert.True(form.IsDisposed);
                    // Closing must remove all three working files.
                    Assert.Empty(new[] { "songs.dtb", "locale.dtb", "main_decrypted.hdr" }.Where(f => File.Exists(Session.Working(f))));
                });
            }
        }

        [Fact]
        public void HelpAndAboutOpen()
        {
            Gui.Run(() =>
            {
                Form1 form = Session.Start();
                Gui.Click(form, "instructionsToolStripMenuItem_Click");
                // Help is opened without Answering, so it must appear without blocking; it is
                // found among the open forms.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Help && f.Visible && f.Controls[0].Text.Contains("Prepare files"));
                string about = null;
                // The about box is modal, so its first control's text is read inside the answer
                // before OK closes it.
                Gui.Answering(() => Gui.Click(form, "aboutToolStripMenuItem_Click"), f => { about = f.Controls[0].Text; Gui.Press("OK")(f); });
                Assert.StartsWith("GH360 v2.1", about);
            });
        }
    }
}
