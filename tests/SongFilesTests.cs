/*
 * Drives the song slot workflow of the main window: choosing a .mid and an .ogg, Verify, the
 * channel and lock settings, injecting into a slot, and Suggest. Mid and Ogg write small files
 * into the game folder with just the header bytes the window inspects, padded with zeros to an
 * exact size so that the size checks against songInfo can be met exactly or missed by one byte.
 * Verify clicks the verify button and returns the three validity flags plus whether inject became
 * enabled; most tests assert on that four-value array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace GH360.Tests
{
    public class SongFilesTests
    {
        /// <summary>A .mid of size bytes that holds marker.</summary>
        static string Mid(GameFiles files, string marker, long size)
        {
            byte[] data = new byte[size];
            // Only the first four bytes and the marker at offset 30 are set; the rest stay zero,
            // so size must be at least 30 plus the marker's length.
            Encoding.ASCII.GetBytes("MThd").CopyTo(data, 0);
            Encoding.ASCII.GetBytes(marker).CopyTo(data, 30);
            // The name joins the marker and the size, so files that differ in either get their own
            // path.
            string path = Path.Combine(files.Dir, marker.Replace(' ', '_') + size + ".mid");
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>An .ogg of size bytes whose header carries the channels (byte 39) and, after SUBTITLE and ALBUMARTIST, the TITLE and ARTIST comments.</summary>
        static string Ogg(GameFiles files, int channels, long size)
        {
            List<byte> data = new List<byte>(Encoding.ASCII.GetBytes("OggS"));
            data.AddRange(new byte[24]);
            data.AddRange(Encoding.ASCII.GetBytes("\u0001vorbis"));
            data.AddRange(new byte[4]);
            data.Add((byte)channels);
            data.AddRange(new byte[20]);
            foreach (string comment in new[] { "SUBTITLE=Ogg Subtitle", "ALBUMARTIST=Ogg Album Band", "TITLE=Ogg Title", "ARTIST=Ogg Band" })
            {
                // Each comment is written as a 4-byte length and then its text, which puts TITLE
                // and ARTIST behind the longer SUBTITLE and ALBUMARTIST tags.
                data.AddRange(BitConverter.GetBytes(comment.Length));
                data.AddRange(Encoding.ASCII.GetBytes(comment));
            }
            // The header plus comments take 60 + 4 * 4 + 77 = 153 bytes, so size must be at least
            // 153 or the array size goes negative and throws.
            data.AddRange(new byte[size - data.Count]);
            string path = Path.Combine(files.Dir, channels + "-" + size + ".ogg");
            File.WriteAllBytes(path, data.ToArray());
            return path;
        }

        /// <summary>
        /// Sets the paths directly, skipping the file dialogs and the checks they run.
        /// </summary>
        static void Choose(Form1 form, string mid, string ogg)
        {
            Gui.Get<TextBox>(form, "midTextBox").Text = mid;
            Gui.Get<TextBox>(form, "moggTextBox").Text = ogg;
        }

        /// <summary>
        /// The first check box in Controls order is taken as custom channels and the second as lock
        /// songs; Close dismisses the dialog.
        /// </summary>
        static void Settings(Form1 form, bool customChannels, bool lockSongs)
        {
            Gui.Answering(() => Gui.Click(form, "settingsToolStripMenuItem_Click"), dialog =>
            {
                CheckBox[] boxes = dialog.Controls.OfType<CheckBox>().ToArray();
                boxes[0].Checked = customChannels;
                boxes[1].Checked = lockSongs;
                Gui.Press("Close")(dialog);
            });
        }

        static bool[] Verify(Form1 form)
        {
            Gui.Click(form, "startVerifyButton_Click");
            // The flags are read after Gui.Click has run the handler and its pending messages.
            return new[] { Gui.Get<bool>(form, "midfileIsValid"), Gui.Get<bool>(form, "moggfileIsValid"), Gui.Get<bool>(form, "moggChannelsIsValid"), Gui.Get<Button>(form, "injectFilesIntoSong").Enabled };
        }

        [Fact]
        public void SelectMidTakesAGH2MidAndRefusesGH1AndOtherFiles()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 0);
                    TextBox mid = Gui.Get<TextBox>(form, "midTextBox");
                    // A mid marked "T1 GEMS" is expected to be refused and logged as GH1, leaving
                    // the path box empty.
                    Gui.Answering(() => Gui.Click(form, "replaceMid_Click"), Gui.ChooseFile(Mid(files, "T1 GEMS", 500)));
                    Assert.Equal("", mid.Text);
                    Assert.Contains("is a GH1 mid", Session.Log(form));
                    // A mid with "PART DRUMS" but no "PART GUITAR" is expected to be refused too.
                    Gui.Answering(() => Gui.Click(form, "replaceMid_Click"), Gui.ChooseFile(Mid(files, "PART DRUMS", 500)));
                    Assert.Equal("", mid.Text);
                    Assert.Contains("is not a proper GH2 mid", Session.Log(form));
                    string good = Mid(files, "PART GUITAR", 500), ogg = Ogg(files, 2, 1000);
                    Gui.Answering(() => Gui.Click(form, "replaceMid_Click"), Gui.ChooseFile(good));
                    Assert.Equal(good, mid.Text);
                    Gui.Answering(() => Gui.Click(form, "replaceMogg_Click"), Gui.ChooseFile(ogg));
                    Assert.Equal(ogg, Gui.Get<TextBox>(form, "moggTextBox").Text);
                    // Verify turns on only once both a mid and an ogg are chosen.
                    Assert.True(Gui.Get<Button>(form, "startVerifyButton").Enabled);
                });
            }
        }

        [Fact]
        public void VerifyChecksTheSizesAgainstTheChosenSlotAnEqualSizePassing()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    // The normal row of coop song 0, so one row has both a normal and a coop ogg
                    // size; the test needs the coop slot to be the smaller.
                    int row = Array.IndexOf(songInfo.songName, songInfo.songName_Coop[0]);
                    long coop = songInfo.moggLength_Coop[0], normal = songInfo.moggLength[row];
                    Assert.True(coop < normal);
                    Session.Select(form, row);
                    int channels = songInfo.channels[row];
                    // Files exactly the slot's sizes pass all three checks and turn inject on.
                    Choose(form, Mid(files, "PART GUITAR", songInfo.midLength[row]), Ogg(files, channels, normal));
                    Assert.Equal(new[] { true, true, true, true }, Verify(form));
                    // The mid is one byte over its slot and fails; an ogg of coop + 1 still fits
                    // the larger normal slot while the normal radio is chosen.
                    Choose(form, Mid(files, "PART GUITAR", songInfo.midLength[row] + 1), Ogg(files, channels, coop + 1));
                    Assert.Equal(new[] { false, true, true, false }, Verify(form));
                    Gui.Get<RadioButton>(form, "CoopOggRadio").Checked = true;
                    // With the coop radio chosen, the same ogg is one byte over the coop slot and
                    // fails; the channel check still passes.
                    Assert.Equal(new[] { false, false, true, false }, Verify(form));
                });
            }
        }

        [Fact]
        public void MoreChannelsAreTakenOnlyWithTheSettingAndNeverFewer()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    // The first row whose slot has 3 channels.
                    int row = Array.IndexOf(songInfo.channels, 3);
                    Session.Select(form, row);
                    string mid = Mid(files, "PART GUITAR", 500);
                    // A 4-channel ogg for a 3-channel slot fails the channel check while custom
                    // channels is off.
                    Choose(form, mid, Ogg(files, 4, 1000));
                    Assert.Equal(new[] { true, true, false, false }, Verify(form));
                    Settings(form, true, false);
                    Assert.Equal(new[] { true, true, true, true }, Verify(form));
                    Gui.Click(form, "suggestSong_Click");
                    // With custom channels on, Suggest is expected to pick the row with the
                    // smallest normal ogg size among those with at most 4 channels.
                    Assert.Equal(Enumerable.Range(0, 74).Where(r => songInfo.channels[r] <= 4).OrderBy(r => songInfo.moggLength[r]).First(), Session.List(form).SelectedIndices[0]);
                    Session.Select(form, row);
                    // Fewer channels than the slot, 2 for 3, fail even with the setting on.
                    Choose(form, mid, Ogg(files, 2, 1000));
                    Assert.Equal(new[] { true, true, false, false }, Verify(form));
                });
            }
        }

        [Fact]
        public void InjectWritesTheFilesIntoTheSlotsAndTheOggTagsBecomeTheLockedSongsNames()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    // Custom channels off, lock songs on.
                    Settings(form, false, true);
                    int row = 9;
                    Session.Select(form, row);
                    string mid = Mid(files, "PART GUITAR", 700), ogg = Ogg(files, songInfo.channels[row], 5000);
                    Choose(form, mid, ogg);
                    // Run for its side effect of turning the inject button on; the flags are not
                    // checked here.
                    Verify(form);
                    Gui.Click(form, "injectFilesIntoSong_Click");
                    // Each ark slot is compared over exactly the file's length.
                    Assert.Equal(File.ReadAllBytes(mid), files.ReadArk(songInfo.midStart[row], 700));
                    Assert.Equal(File.ReadAllBytes(ogg), files.ReadArk(songInfo.moggStart[row], 5000));
                    // The ogg's TITLE and ARTIST values are expected in the name boxes, not the
                    // SUBTITLE and ALBUMARTIST values written before them.
                    Assert.Equal("Ogg Band", Gui.Get<TextBox>(form, "Artist").Text);
                    Assert.Equal("Ogg Title", Gui.Get<TextBox>(form, "Songname").Text);
                    Gui.Click(form, "UpdateDTB_Click");
                    Assert.Equal("Ogg Band - Ogg Title", Session.List(form).Items[row].Text);
                    // ImageIndex 0 is the locked icon, as the lock test shows; lock songs made the
                    // injected row locked.
                    Assert.Equal(0, Session.List(form).Items[row].ImageIndex);
                });
            }
        }

        [Fact]
        public void InjectWritesACoopOggIntoTheCoopSlot()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    // The normal row of coop song 1.
                    int row = Array.IndexOf(songInfo.songName, songInfo.songName_Coop[1]);
                    Session.Select(form, row);
                    string mid = Mid(files, "PART GUITAR", 600), ogg = Ogg(files, songInfo.channels[row], 4000);
                    Choose(form, mid, ogg);
                    Gui.Get<RadioButton>(form, "CoopOggRadio").Checked = true;
                    Verify(form);
                    Gui.Click(form, "injectFilesIntoSong_Click");
                    Assert.Equal(File.ReadAllBytes(ogg), files.ReadArk(songInfo.moggStart_Coop[1], 4000));
                    // The normal slot of that row must still read as zeros over the ogg's length,
                    // so the ogg went only to the coop slot.
                    Assert.Equal(new byte[4000], files.ReadArk(songInfo.moggStart[row], 4000));
                    // Lock songs was not turned on here, and the artist box keeps the row's
                    // original artist.
                    Assert.Equal(GameFiles.Artist(row), Gui.Get<TextBox>(form, "Artist").Text);
                });
            }
        }

        [Fact]
        public void SuggestOffersTheSmallestFittingUnlockedSlotsThenStartsOver()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    ListView list = Session.List(form);
                    // Rows with 5-channel slots, smallest normal ogg first.
                    int[] fitting = Enumerable.Range(0, 74).Where(r => songInfo.channels[r] == 5).OrderBy(r => songInfo.moggLength[r]).ToArray();
                    Session.Select(form, fitting[0]);
                    // Locking the smallest slot makes Suggest skip it, so the first suggestion is
                    // fitting[1].
                    Gui.Click(form, "lockSongButton_Click");
                    Choose(form, Mid(files, "PART GUITAR", 500), Ogg(files, 5, 1000));
                    Gui.Click(form, "suggestSong_Click");
                    Assert.Equal(fitting[1], list.SelectedIndices[0]);
                    Gui.Click(form, "suggestSong_Click");
                    // A second click moves on to the next fitting slot.
                    Assert.Equal(fitting[2], list.SelectedIndices[0]);

                    // An ogg as large as the largest ogg slot, with a new mid, before the search
                    // is started over.
                    Choose(form, Mid(files, "PART GUITAR", 500), Ogg(files, 5, songInfo.moggLength.Max()));
                    // The MouseLeave handler is invoked like a click handler, with a null sender
                    // and EventArgs.Empty.
                    Gui.Click(form, "suggestSong_MouseLeave");
                    Gui.Click(form, "suggestSong_Click");
                    Assert.Contains("All songs has been searched", Session.Log(form));
                    // The button text, with its leading spaces and the & before "t", is expected
                    // back at its starting value once all songs have been searched.
                    Assert.Equal("    Sugges&t song to replace", Gui.Get<Button>(form, "suggestSong").Text);
                });
            }
        }

        [Fact]
        public void ALockedSongsControlsAreOffAndTheLockSurvivesUpdateSonglist()
        {
            using (GameFiles files = new GameFiles())
            {
                Gui.Run(() =>
                {
                    Form1 form = Session.Prepared(files);
                    Session.Select(form, 3);
                    Gui.Click(form, "lockSongButton_Click");
                    // ImageIndex 0 shows the lock icon; unlocking sets it back to -1.
                    Assert.Equal(0, Session.List(form).Items[3].ImageIndex);
                    Assert.False(Gui.Get<TextBox>(form, "Artist").Enabled);
                    Assert.False(Gui.Get<Button>(form, "replaceMid").Enabled);
                    // Editing and updating another row must not clear row 3's lock.
                    Session.Select(form, 4);
                    Session.Type(form, "Artist", "Someone Else");
                    Gui.Click(form, "UpdateDTB_Click");
                    Assert.Equal(0, Session.List(form).Items[3].ImageIndex);
                    Session.Select(form, 3);
                    // Update stays off while a locked row is selected.
                    Assert.False(Gui.Get<Button>(form, "UpdateDTB").Enabled);
                    Gui.Click(form, "lockSongButton_Click");
                    Assert.Equal(-1, Session.List(form).Items[3].ImageIndex);
                    Assert.True(Gui.Get<TextBox>(form, "Artist").Enabled);
                });
            }
        }
    }
}
