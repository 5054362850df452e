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
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Form1 Prepared(GameFiles files)
        {
            Form1 form = Start();
            Gui.Get<TextBox>(form, "arkPath").Text = files.Ark;
            Gui.Get<TextBox>(form, "hdrPath").Text = files.Hdr;
            Gui.Click(form, "PrepareFiles_Click");
            return form;
        }

        public static ListView List(Form1 form) { return Gui.Get<ListView>(form, "songListView"); }

        public static void Select(Form1 form, int row)
        {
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
                    Assert.False(Gui.Get<Button>(form, "PrepareFiles").Enabled);
                    Gui.Answering(() => Gui.Click(form, "button1_Click"), Gui.ChooseFile(files.Hdr));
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
                    Form1 form = Session.Prepared(files);
                    ListView list = Session.List(form);
                    Assert.Equal(74, list.Items.Count);
                    Assert.Equal(GameFiles.Artist(0) + " - " + GameFiles.Title(0), list.Items[0].Text);
                    Assert.Equal(GameFiles.Artist(73) + " - " + GameFiles.Title(73), list.Items[73].Text);
                    Assert.Equal(new[] { 6, 6, 6, 6, 6, 6, 6, 6, 26 }, list.Groups.Cast<ListViewGroup>().Select(g => g.Items.Count));
                    Assert.Equal((1882 - 74 * 17).ToString(), Gui.Get<Label>(form, "CharactersLeft").Text);
                    Assert.True(list.Enabled);
                    Assert.True(Gui.Get<ToolStripMenuItem>(form, "editLocaledtbToolStripMenuItem").Enabled);
                    Assert.Equal(files.Songs, File.ReadAllBytes(Session.Working("songs.dtb")));
                    Assert.Equal(files.Locale, File.ReadAllBytes(Session.Working("locale.dtb")));
                });
            }
        }
    }
}
