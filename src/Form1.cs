using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace GH360
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// This is the in-memory decrypted list that name edits splice from. It is reloaded from
        /// disk on every fill and again between the artist and song name rewrites.
        /// </summary>
        private byte[] songsDTBDecrypted;
        private SongName songNameObj;
        private SongArtist songArtistObj;
        private ByteOperations byteOperationsObj;
        private Settings settingsForm;
        private GH2 gh2Obj;
        private oggUtils oggUtilsObj;
        private TierNames tierNamesObj;
        private string songs;
        private string songsTmp;
        private string locale;
        private string localeTmp;
        private int nrOfCharactersLeft;
        private int nrOfCharactersSongname;
        private int nrOfCharactersArtist;
        /// <summary>
        /// This starts true because nothing can be unsaved before a list is loaded.
        /// </summary>
        private bool injectedIntoArk = true;
        private bool midfileIsValid;
        private bool moggfileIsValid;
        private bool moggChannelsIsValid;
        private bool lockSong;
        private bool exitProgram = false;
        /// <summary>
        /// This is a position in the sorted tmp arrays, not a list row. tmpIndexData converts it
        /// back to a row.
        /// </summary>
        private int startingIndexForSongSearch;
        private long[] tmpMoggData;
        private long[] tmpMidData;
        private int[] tmpIndexData;
        private ImageList songImageListSmall;
        private Font printFont;
        /// <summary>
        /// Kept as a field because pd_PrintPage runs once per page and has to continue from the row
        /// the previous page stopped at.
        /// </summary>
        private int currentRowToPrint = 0;
        int fixedLength = 36;

        public Form1()
        {
            // register the event that is fired when the user changes desktop theme (XP or standard Windows).
            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            InitializeComponent();

            songNameObj = new SongName();
            songArtistObj = new SongArtist();
            byteOperationsObj = new ByteOperations();
            settingsForm = new Settings();
            gh2Obj = new GH2();
            oggUtilsObj = new oggUtils();
            tierNamesObj = new TierNames();
            songs = "songs.dtb";
            songsTmp = "songs_tmp.dtb";
            locale = "locale.dtb";
            localeTmp = "locale_tmp.dtb";
            nrOfCharactersLeft = 0;
            nrOfCharactersSongname = 0;
            nrOfCharactersArtist = 0;
            //disabla kontroller här
            DisableControls();
            // The search tables depend only on songInfo, so they are built once, before any ark is
            // loaded.
            initSongSearch();
            // Leftover working files from an earlier run are removed at startup. This needs the
            // file name fields and gh2Obj set above.
            RemoveTempWorkingFiles();
            //create the image list
            songImageListSmall = new System.Windows.Forms.ImageList();

            // Load the images into memory from the resource file. 
            songImageListSmall.Images.Add(Properties.Resources.lock_closed);
            
            // Assign the ImageList to the ListView.
            songListView.SmallImageList = songImageListSmall;
        }

        /// <summary>
        /// Disables controls that shouldn't be functional at program start before ark file is loaded.
        /// </summary>
        private void DisableControls()
        {
            songListView.Enabled = false;
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            songDetailsGroupBox.Enabled = false;
            settingsToolStripMenuItem.Enabled = false;
            editLocaledtbToolStripMenuItem.Enabled = false;
            editDifficultiesToolStripMenuItem.Enabled = false;
            editMiscellaneousToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Enables certain controls after a .hdr/.ark has been succesfully loaded.
        /// </summary>
        private void EnableControls()
        {
            songListView.Enabled = true;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            songDetailsGroupBox.Enabled = true;
            settingsToolStripMenuItem.Enabled = true;
            editLocaledtbToolStripMenuItem.Enabled = true;
            editDifficultiesToolStripMenuItem.Enabled = true;
            editMiscellaneousToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Fired when the system standard desktop theme is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                // bug workaround: icon title font is not updated when a visual theme is changed.
                // this apparently solves the problem.
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Fills the listview with data from the songs.dtb file.
        /// </summary>
        private void FillListViewWithData()
        {
            //read the entire songsDTB file
            songsDTBDecrypted = File.ReadAllBytes(Application.StartupPath + "\\" + songs);

            string songName = "";
            string songArtist = "";
            int group = 0;
            // The list always gets exactly 74 rows, whatever the file holds. RepopulateListView,
            // the print code and the search all index rows by this fixed position.
            for (int index = 0; index < 74; index++)
            {
                // group counts the boundaries already passed. Rows 0–5 go to group 0 (Tier 1),
                // 6–11 to group 1, and so on; every row from 48 to 73, 26 in all, goes to group 8
                // (Bonus Songs). The designer defines exactly nine groups, so group must stay
                // within 0–8.
                if (index == 6)
                {
                    group++;
                }
                if (index == 12)
                {
                    group++;
                }
                if (index == 18)
                {
                    group++;
                }
                if (index == 24)
                {
                    group++;
                }
                if (index == 30)
                {
                    group++;
                }
                if (index == 36)
                {
                    group++;
                }
                if (index == 42)
                {
                    group++;
                }
                if (index == 48)
                {
                    group++;
                }

                //get songname of the song
                songName = songNameObj.GetSongName(songsDTBDecrypted, index);

                //get artistname of the song
                songArtist = songArtistObj.GetSongArtist(songsDTBDecrypted, index);

                //add song and artist to the listview
                AddRowToSongList(songArtist + " - " + songName, group);
            }
        }

        /// <summary>
        /// Clears the listview, then updates the decrypted songs.dtb file to filesystem with any changes and then repopulates the listview.
        /// </summary>
        private void RepopulateListView()
        {
            // save current state of locked song
            bool[] lockedSong = new bool[songListView.Items.Count];
            // The lock state exists only as ImageIndex 0 on the list items. It is copied out by
            // position here because clearing the list would otherwise lose it.
            for (int i = 0; i < songListView.Items.Count; i++)
            {
                if (songListView.Items[i].ImageIndex == 0)
                {
                    lockedSong[i] = true;
                }
                else
                {
                    lockedSong[i] = false;
                }
            }

            // clear the listview
            songListView.Items.Clear();

            //delete the old songs.dtb and replace it with the updated according to above method
            File.Delete(Application.StartupPath + "\\" + songs);
            // songsTmp holds the list rewritten by InsertDataInDTBFile. Moving it over songs.dtb
            // is what makes FillListViewWithData read the edited names.
            File.Move(Application.StartupPath + "\\" + songsTmp, Application.StartupPath + "\\" + songs);
            
            //repopulate the listview
            FillListViewWithData();

            // restore state of locked status on song
            for (int i = 0; i < songListView.Items.Count; i++)
            {
                // Both the old and the new count are 74, since FillListViewWithData always adds 74
                // rows. So the saved flags line up with the rows by index.
                if (lockedSong[i] == true)
                {
                    songListView.Items[i].ImageIndex = 0;
                }
                else
                {
                    songListView.Items[i].ImageIndex = -1;
                }
            }
        }

        /// <summary>
        /// Add a row to the songlist. You must create the listview before using this.
        /// </summary>
        /// <param name="s">The string to add to the row.</param>
        private void AddRowToSongList(string songName, int group)
        {
            ListViewItem item1 = new ListViewItem(songName);
            // Groups is indexed by position, so group must be 0–8 to match the nine groups created
            // in InitializeComponent.
            item1.Group = songListView.Groups[group];
            songListView.Items.Add(item1);

        }

        /// <summary>
        /// Initializes the helper lists used in Guided Songsearch.
        /// </summary>
        private void initSongSearch()
        {
            // sort the songInfo values in ascendant order for mogg sizes
            // First copy the four arrays in tmp arrays.
            tmpMoggData = new long[songInfo.moggLength.Length];
            songInfo.moggLength.CopyTo(tmpMoggData, 0);

            tmpMidData = new long[songInfo.moggLength.Length];
            // midLength must have no more entries than moggLength, or CopyTo throws because the
            // target array is sized from moggLength.
            songInfo.midLength.CopyTo(tmpMidData, 0);

            tmpIndexData = new int[songInfo.moggLength.Length];

            for (int i = 0; i < songInfo.moggLength.Length; i++)
            {
                // This starts as the identity map. After sorting, tmpIndexData[i] gives the list
                // row of the i-th smallest mogg slot.
                tmpIndexData[i] = i;
            }

            //then sort the values in the tmp arrays to ascendant order for mogs sizes
            long tmpB;
            long tmpM;
            int tmpC;
            // This is a bubble sort, ascending by mogg length: n passes of n-1 neighbour
            // comparisons. The mid length and the original row index are swapped together with the
            // mogg length, so position i in all three arrays still describes the same song. The
            // comparison is strict, so songs with equal lengths keep their order. Example: mogg
            // [5, 2, 9] becomes [2, 5, 9] and the index array [0, 1, 2] becomes [1, 0, 2].
            for (long i = 0; i < songInfo.moggLength.Length; i++)
            {
                for (long j = 0; j < songInfo.moggLength.Length-1; j++)
                {
                    if (tmpMoggData[j] > tmpMoggData[j + 1])
                    {
                        tmpB = tmpMoggData[j + 1];
                        tmpMoggData[j + 1] = tmpMoggData[j];
                        tmpMoggData[j] = tmpB;

                        tmpM = tmpMidData[j + 1];
                        tmpMidData[j + 1] = tmpMidData[j];
                        tmpMidData[j] = tmpM;

                        tmpC = tmpIndexData[j + 1];
                        tmpIndexData[j + 1] = tmpIndexData[j];
                        tmpIndexData[j] = tmpC;
                    }
                }
            }
        }

        /// <summary>
        /// An item has been selected in the song list view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void songListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;
            
            if (indexes.Count > 0)
            {
                // The row text is split at the first " - ". Example: "A - B" gives split 1, artist
                // "A" and song name "B", taken from index 4 with length 1.
                int split = songListView.Items[indexes[0]].Text.IndexOf(" - ");

                Artist.Text = songListView.Items[indexes[0]].Text.Substring(0, split);
                // Text set here while the list has focus does not move the meter, because the
                // TextChanged handlers only count edits made while their box is focused. The
                // stored lengths become the baseline for the next edit.
                nrOfCharactersArtist = Artist.Text.Length;
                Songname.Text = songListView.Items[indexes[0]].Text.Substring(split + 3, songListView.Items[indexes[0]].Text.Length - (split + 3));
                nrOfCharactersSongname = Songname.Text.Length;
            }

            // Injecting the list is offered only while the meter is not negative, that is, while
            // the names still fit.
            if (nrOfCharactersLeft >= 0)
            {
                InjectSongsDTB.Enabled = true;
            }
            UpdateDTB.Enabled = false;
            injectFilesIntoSong.Enabled = false;
            this.midBox.Visible = false;
            this.moggBox.Visible = false;
            this.channelBox.Visible = false;
            // The details are refreshed before the lock status, because updateLockStatus may turn
            // off buttons that the earlier steps left on.
            updateSongDetailsOfSelectedItem();
            updateLockStatus();
        }

        /// <summary>
        /// Updates the convenient lock status box to indicate current status.
        /// </summary>
        private void updateLockStatus()
        {
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;

            if (indexes.Count > 0)
            {
                // is song locked ?
                if (songListView.Items[indexes[0]].ImageIndex == 0)
                {
                    lockSongButton.Text = "Unloc&k! song";
                    lockSongButton.Image = Properties.Resources.lock_open;

                    startVerifyButton.Enabled = false;
                    replaceMid.Enabled = false;
                    replaceMogg.Enabled = false;
                    UpdateDTB.Enabled = false;
                    InjectSongsDTB.Enabled = false;
                    Artist.Enabled = false;
                    Songname.Enabled = false;
                }
                else
                {
                    lockSongButton.Text = "Loc&k song!";
                    lockSongButton.Image = Properties.Resources.lock_closed;

                    startVerifyButton.Enabled = true;
                    replaceMid.Enabled = true;
                    replaceMogg.Enabled = true;
                    UpdateDTB.Enabled = true;
                    InjectSongsDTB.Enabled = true;
                    Artist.Enabled = true;
                    Songname.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Updates the details box with values from the selected song.
        /// </summary>
        private void updateSongDetailsOfSelectedItem()
        {
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;

            if (indexes.Count > 0)
            {
                channelLabel2.Text = Convert.ToString(songInfo.channels[indexes[0]]);
                midSizelabel2.Text = makeSizeString(songInfo.midLength[indexes[0]]);
                moggSizeLabel2.Text = makeSizeString(songInfo.moggLength[indexes[0]]);
                // The co-op choice is enabled only for songs in the co-op table. Normal is reset
                // to checked on every selection.
                if (songHasTwoOggFiles(songInfo.songName[indexes[0]]))
                {
                    NormalOggRadio.Enabled = true;
                    NormalOggRadio.Checked = true;
                    CoopOggRadio.Enabled = true;
                }
                else
                {
                    NormalOggRadio.Enabled = true;
                    NormalOggRadio.Checked = true;
                    CoopOggRadio.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Creates a string of the numeric parameter with spaces between every 3 digits.
        /// </summary>
        /// <param name="size">Numeric object to get string representation from.</param>
        /// <returns></returns>
        private string makeSizeString(long size)
        {
            string s = Convert.ToString(size);

            // Spaces are inserted from the right end leftwards, so each insert leaves the
            // positions still to be visited unchanged. Example: 1234567 gives "1 234 567". For
            // three digits or fewer, i starts at 0 or below and no space is added, so there is
            // never a leading space.
            for (int i = s.Length - 3; i > 0; i-=3)
            {
                s = s.Insert(i, " ");
            }
                      
            return s;
        }

        /// <summary>
        /// Checks if the provided song is one of the songs that has two .ogg files
        /// </summary>
        /// <param name="songName">The songname to check</param>
        /// <returns>True if the song has two .ogg files otherwise false.</returns>
        private bool songHasTwoOggFiles(string songName)
        {
            for (int i = 0; i < songInfo.songName_Coop.Length; i++)
            {
                if (songName == songInfo.songName_Coop[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts the data from the txtBoxes (artist, songname) into the decrypted songs.dtb file.
        /// This doesn't make changes the songs.dtb in the ark, just updates the decrypted version.
        /// </summary>
        private void InsertDataInDTBFile()
        {
            // Get selected songs index in ListView.
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;

            if (indexes.Count == 0)
            {
                // No item selected, abort
                return;
            }
            
            // The artist is rewritten before the song name, and each rewrite reads the whole
            // buffer and writes a complete new file to songsTmp.
            UpdateArtist(indexes[0]);
            // The buffer is reloaded from the file UpdateArtist just wrote, so the song name
            // offsets are worked out on data that already has the new artist length. If this order
            // were swapped, the name would be spliced in at stale offsets.
            songsDTBDecrypted = File.ReadAllBytes(Application.StartupPath + "\\" + songsTmp);
            // FileMode.OpenOrCreate in UpdateSongname does not truncate. Deleting the file first
            // makes sure no bytes remain past the new end when the rewritten list is shorter.
            File.Delete(Application.StartupPath + "\\" + songsTmp);
            UpdateSongname(indexes[0]);
        }

        /// <summary>
        /// Updates the selected songs songname and saves the temporary songs.dtb.
        /// </summary>
        /// <param name="index">The index of the song to update.</param>
        private void UpdateSongname(int index)
        {
            //start writing out the new songs.dtb file
            //open target file
            BinaryWriter binWriter = new BinaryWriter(File.Open(Application.StartupPath + "\\" + songsTmp, FileMode.OpenOrCreate, FileAccess.Write));
            // The file is expected to be freshly created at this point (InsertDataInDTBFile
            // deletes it just before), so writing from offset 0 produces exactly the new list and
            // nothing else.
            binWriter.Seek(0, 0);

            //setup variables needed for writing
            songNameObj.PrepareSongVariables(songsDTBDecrypted, index);
            int startAdress_W = 0;
            int endAdress_W = 0;

            //Write data from start adress (dec. 0, hex 00) to the songArtistByteSequenceAdress+4 adress. Since we already have read this chunk into the byte array we don't need to reread it from the orginal filestream
            startAdress_W = 0;
            endAdress_W = songNameObj.GetSongNameLengthAdress();
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //We need this later to know where to start the rest of the original file
            int originalNameLength = songNameObj.GetSongNameLength();

            //write new songname length
            binWriter.Write((byte)Encoding.Default.GetByteCount(Songname.Text));

            //write data from adress songArtistByteSequenceAdress + 5 bytes to the adress of the artistname
            // 4 bytes of song data lenght + 1 for length of the name of the song 
            startAdress_W = songNameObj.GetSongNameLengthAdress() + 1;
            // The length byte written above is a single byte cast from the name's byte count,
            // the count of the bytes written below; the 250-character MaxLength on the text box
            // keeps it below 256 for one-byte characters. The three bytes after
            // the length byte are copied unchanged, so in the output the new name starts four
            // bytes after its length byte.
            endAdress_W = startAdress_W + 3;
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //write song name
            WriteByteArrayToFile(binWriter, Encoding.Default.GetBytes(Songname.Text));

            //write rest of file
            startAdress_W = songNameObj.GetSongNameStartAdress() + originalNameLength;
            // Copying resumes at the end of the old name, which skips it. The output grows or
            // shrinks by the difference in length: an 8-byte old name replaced by an 11-byte one
            // makes the file 3 bytes longer.
            endAdress_W = songsDTBDecrypted.Length;
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //close the file
            binWriter.Flush();
            binWriter.Close();
        }

        /// <summary>
        /// Updates the selected songs artist name and saves a temporary songs.dtb.
        /// </summary>
        /// <param name="index">Index of the song to update.</param>
        private void UpdateArtist(int index)
        {
            //start writing out the new songs.dtb file
            //open target file
            BinaryWriter binWriter = new BinaryWriter(File.Open(Application.StartupPath + "\\" + songsTmp, FileMode.OpenOrCreate, FileAccess.Write));
            binWriter.Seek(0, 0);

            //setup variables needed for writing
            songArtistObj.PrepareSongVariables(songsDTBDecrypted, index);
            int startAdress_W = 0;
            int endAdress_W = 0;

            //Write data from start adress (dec. 0, hex 00) to the songArtistByteSequenceAdress+4 adress. Since we already have read this chunk into the byte array we don't need to reread it from the orginal filestream
            startAdress_W = 0;
            endAdress_W = songArtistObj.GetSongArtistLengthAdress();
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //We need this later to know where to start the rest of the original file
            int originalArtistNameLenght = songArtistObj.GetSongArtistNameLength();

            //write new artist length
            binWriter.Write((byte)Encoding.Default.GetByteCount(Artist.Text));

            //write data from adress songArtistByteSequenceAdress + 5 bytes to the adress of the artistname
            // 4 bytes of song data lenght + 1 for length of the name of the artist 
            startAdress_W = songArtistObj.GetSongArtistLengthAdress() + 1;
            // This is the same splice as in UpdateSongname: copy up to the length byte, write the
            // new length, copy three bytes, write the name, then copy everything after the old
            // name.
            endAdress_W = startAdress_W + 3;
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //write artist name
            WriteByteArrayToFile(binWriter, Encoding.Default.GetBytes(Artist.Text));

            //write rest of file
            startAdress_W = songArtistObj.GetSongArtistStartAdress() + originalArtistNameLenght;
            // The rest of the buffer resumes after the old artist name, so every later offset
            // shifts by the change in the artist's length.
            endAdress_W = songsDTBDecrypted.Length;
            WriteByteChunkToFile(songsDTBDecrypted, binWriter, startAdress_W, endAdress_W);

            //close the file
            binWriter.Flush();
            binWriter.Close();
        }

        /// <summary>
        /// Writes data provided by a byte array to a BinaryWriter stream (file).
        /// </summary>
        /// <param name="binWriter">BinaryWriter stream (file) to write to.</param>
        /// <param name="data">Byte array that is source for the writing.</param>
        private void WriteByteArrayToFile(BinaryWriter binWriter, byte[] data)
        {
            binWriter.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Writes a chunk of bytes from a byte array to a BinaryWriter stream (file).
        /// </summary>
        /// <param name="songsDTBDecrypted">Byte array as source for the writing.</param>
        /// <param name="binWriter">BinaryWriter stream (file) to write to.</param>
        /// <param name="startAdress">Start adress in source byte array to write from.</param>
        /// <param name="endAdress">End address in the source byte array to write to.</param>
        private void WriteByteChunkToFile(byte[] songsDTBDecrypted, BinaryWriter binWriter, int startAdress, int endAdress)
        {
            // endAdress is exclusive. Equal addresses write nothing, and an end before the start
            // gives a negative count, which BinaryWriter.Write rejects with an exception.
            int range = endAdress - startAdress;
            binWriter.Write(songsDTBDecrypted, startAdress, range); 
        }

        /// <summary>
        /// Invoked when UpdateDTB button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDTB_Click(object sender, EventArgs e)
        {
            // Get indexes of selected items.
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;
            // The row is captured before RepopulateListView clears the list and its selection. If
            // nothing is selected, the first row is used; there is nothing to save then, so the
            // list stays as it is and the meter goes back to it.
            int selectedIndex = 0;
            if (indexes.Count > 0)
            {
                selectedIndex = indexes[0];
                InsertDataInDTBFile();
                this.ShowTextInLoggBox("Properties for '" + Artist.Text + " - " + Songname.Text + "' saved into the DTB file.", true);           
                RepopulateListView();
            }
            else
            {
                nrOfCharactersLeft = CalculateUsedCharacters();
                CharactersLeft.Text = nrOfCharactersLeft.ToString();
                UpdateTextboxColor();
            }
            UpdateDTB.Enabled = false;
            songListView.Enabled = true;
            groupBox2.Enabled = true;

            if (nrOfCharactersLeft >= 0)
            {
                InjectSongsDTB.Enabled = true;
            }
            // This marks the list as saved on disk but not in the ark, which arms the warning on
            // exit and close.
            injectedIntoArk = false;
            this.songListView.Items[selectedIndex].Selected = true;
            this.songListView.Focus();
            songListView.Items[selectedIndex].EnsureVisible();

            if (lockSong == true)
            {
                // restore empty listview ImageList, removing the need of the invisible image.
                songListView.SmallImageList = this.songImageListSmall;
                // indexes is a live view of the selection, so after the reselect above indexes[0]
                // is the same row as selectedIndex.
                songListView.Items[indexes[0]].ImageIndex = 0;
                lockSongButton.Text = "Unloc&k song!";
                lockSongButton.Image = Properties.Resources.lock_open;
                replaceMid.Enabled = false;
                replaceMogg.Enabled = false;
                startVerifyButton.Enabled = false;
                UpdateDTB.Enabled = false;
                InjectSongsDTB.Enabled = false;
                Artist.Enabled = false;
                Songname.Enabled = false;
                lockSongButton.Enabled = true;
                songListView.Refresh();

                // The request is consumed so that the next update does not lock the song again.
                lockSong = false;             
            }
        }

        /// <summary>
        /// Updates the color of the markers on the form to indicate available amount of character left to use in song titles.
        /// </summary>
        private void UpdateTextboxColor()
        {
            // Calculate available of chars left
            if (Convert.ToInt32(CharactersLeft.Text) < 0)
            {
                // Warn user
                CharactersLeft.ForeColor = Color.Red;
            }
            else
            {
                CharactersLeft.ForeColor = Color.Black;              
            }
        }

        /// <summary>
        /// Invoked when value in artist textfield is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Artist_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the box has focus are counted, so the meter follows the change
            // in length: shortening a 10-character name to 8 adds 2 to the characters left.
            if (Artist.Focused)
            {
                // How many characters are we actually changing?
                nrOfCharactersLeft += (nrOfCharactersArtist - Artist.Text.Length);
                nrOfCharactersArtist = Artist.Text.Length;

                // Update the characters left meter.
                CharactersLeft.Text = nrOfCharactersLeft.ToString();
                UpdateTextboxColor();
                // The list stays disabled until UpdateDTB_Click enables it again, so the selection
                // cannot change while an edit is unsaved.
                songListView.Enabled = false;
            }
            // Update is offered only when both names are non-empty. This runs even for unfocused
            // changes, so selecting a song also refreshes it.
            if (Artist.Text != "" && Songname.Text != "")
            {
                UpdateDTB.Enabled = true;
            }
            else
            {
                UpdateDTB.Enabled = false;
            }
        }

        /// <summary>
        /// Invoked when value in song textfield is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Songname_TextChanged(object sender, EventArgs e)
        {
            // The counting works as in Artist_TextChanged: only focused edits move the meter, by
            // the change in length.
            if (Songname.Focused)
            {
                // How many characters are we actually changing?
                nrOfCharactersLeft += (nrOfCharactersSongname - Songname.Text.Length);
                nrOfCharactersSongname = Songname.Text.Length;

                // Update the characters left meter.
                CharactersLeft.Text = nrOfCharactersLeft.ToString();
                UpdateTextboxColor();
                songListView.Enabled = false;
            }
            
            if (Artist.Text != "" && Songname.Text != "")
            {
                UpdateDTB.Enabled = true;
            }
            else
            {
                UpdateDTB.Enabled = false;
            }
        }

        /// <summary>
        /// Invoked when the artist box is entered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Artist_Enter(object sender, EventArgs e)
        {
            // Injection is blocked once editing starts. UpdateDTB_Click offers it again after the
            // edit is saved, and only if the meter is not negative, so the ark only ever receives
            // saved states of the list.
            InjectSongsDTB.Enabled = false;
        }

        /// <summary>
        /// Invoked when song box ble is entered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Songname_Enter(object sender, EventArgs e)
        {
            InjectSongsDTB.Enabled = false;
        }

        /// <summary>
        /// Invoked when the Instructions item is clicked in the menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void instructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help helpwindow = new Help();
            helpwindow.Show(this);
        }
        
        /// <summary>
        /// Displays about dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// Invoked when the exit item in the menu is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (injectedIntoArk == false)
            {
                DialogResult result = MessageBox.Show("You haven't injected the 'songs.dtb' into the ark and the main.hdr is not updated. You do this by pressing the button 'Inject songlist into .ark'. If you exit without saving then you will loose all your changes. Do you really want to exit?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            // stop listening to the desktop theme event. If we wouldn't do this it will cause crash without stacktrace when desktop theme is changed after exit!
            exitProgram = true;
            // exitProgram is set before the close below, so Form1_FormClosing skips its own prompt
            // and cleanup instead of repeating them.
            RemoveTempWorkingFiles();
            // A new delegate instance removes the one added in the constructor, because delegates
            // compare equal by target and method.
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            // read: http://msdn2.microsoft.com/en-us/library/microsoft.win32.systemevents.userpreferencechanged.aspx            
            Close();
        }

        /// <summary>
        /// Invoked when select .ark btn is pressed. Prompts for a file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectArk_Click(object sender, EventArgs e)
        {
            DialogResult result = openArkFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (openArkFile.FileName != "")
                {
                    arkPath.Text = openArkFile.FileName;
                }
            }
        }

        /// <summary>
        /// Invoked when select .hdr btn is pressed. Prompts for a file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectHDR_Click(object sender, EventArgs e)
        {
            DialogResult result = openHdrFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (openHdrFile.FileName != "")
                {
                    hdrPath.Text = openHdrFile.FileName;
                }
            }
        }

        /// <summary>
        /// Invoked when the prepare files button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrepareFiles_Click(object sender, EventArgs e)
        {
            // Create a progressbar as this normally takes a few seconds to perform.
            Progressbar myProgressbar = new Progressbar();
            myProgressbar.SetMaxValue(8);
            myProgressbar.Left = Left + (Width - myProgressbar.Width) / 2;
            myProgressbar.Top = Top + (Height - myProgressbar.Height) / 2;
            myProgressbar.Show();
            myProgressbar.SetCurrentValue(1);
            myProgressbar.Show();
                        
            // Early disable buttons   
            SelectArk.Enabled = false;
            // Together with SelectArk above, these stay off for the rest of the session, because
            // nothing in this form turns them on again. So each run loads one ark/hdr pair.
            SelectHDR.Enabled = false;
            PrepareFiles.Enabled = false;

            // Decrypt main.hdr and fetch the file length and adress for songs.dtb.
            ShowTextInLoggBox("Decrypting and reading header file...", false);
            gh2Obj.DecryptMainHDRFile(hdrPath.Text);
            // DecryptMainHDRFile has waited for the tool; the pause stays.
            System.Threading.Thread.Sleep(400);
            this.ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(2);

            // Copy the songs.dtb to specified path.
            ShowTextInLoggBox("Extracting songs.dtb ...", false);
            // The size and start address are read from the header decrypted in the previous step,
            // so this extraction cannot move ahead of it.
            byteOperationsObj.ReadFileFromArk(arkPath.Text, Application.StartupPath + "\\" + songsTmp, gh2Obj.GetSongsDTBSize(), gh2Obj.GetSongsDTBStartAdressInARK());
            ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(3);

            // Decrypt songs.dtb.
            ShowTextInLoggBox("Decrypting songs.dtb ...", false);
            byteOperationsObj.DecryptDTBFile("\"" + Application.StartupPath + "\\" + songsTmp + "\"", "\"" + Application.StartupPath + "\\" + songs + "\"");
            System.Threading.Thread.Sleep(400);
            // Only the decrypted copy is kept. Removing songsTmp here leaves it free to serve as
            // the scratch file for the name edits.
            File.Delete(Application.StartupPath + "\\" + songsTmp);
            this.ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(4);

            // Fill songlist with data from songs.dtb
            ShowTextInLoggBox("Parsing songs.dtb ...", false);
            FillListViewWithData();
            this.ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(5);

            // Calculates available number of characters left
            nrOfCharactersLeft = CalculateUsedCharacters();
            // The value above has to be computed after FillListViewWithData, because it is summed
            // from the list rows.
            CharactersLeft.Text = nrOfCharactersLeft.ToString();
            myProgressbar.SetCurrentValue(6);

            // Copy the locale.dtb to specified path.
            ShowTextInLoggBox("Extracting locale.dtb ...", false);
            byteOperationsObj.ReadFileFromArk(arkPath.Text, Application.StartupPath + "\\" + localeTmp, gh2Obj.GetLocaleDTBSize(), gh2Obj.GetLocaleDTBStartAdressInARK());
            ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(7);

            // Decrypt virtual locale.dtb.
            ShowTextInLoggBox("Decrypting locale.dtb ...", false);
            byteOperationsObj.DecryptDTBFile("\"" + Application.StartupPath + "\\" + localeTmp + "\"", "\"" + Application.StartupPath + "\\" + locale + "\"");
            System.Threading.Thread.Sleep(400);
            File.Delete(Application.StartupPath + "\\" + localeTmp);
            this.ShowTextInLoggBox(" done", true);
            myProgressbar.SetCurrentValue(8);

            // Enable controls that should be after loading is complete.
            EnableControls();
            
            myProgressbar.Close();
        }

        /// <summary>
        /// Calculate number of characters left of the total count of 1882.
        /// This is used by GH2 for song titles and artist names.
        /// </summary>
        /// <returns></returns>
        private int CalculateUsedCharacters()
        {
            int songNamesLength = 0;
            int nrOfCharacters = 1882; // GH2 has space for 1882 characters for song/artist
            for (int i = 0; i < this.songListView.Items.Count; i++)
            {
                // The 3 subtracted is the " - " separator that AddRowToSongList puts between
                // artist and song. Example: "Ab - Cd" has length 7, of which 4 characters count.
                songNamesLength += this.songListView.Items[i].Text.Length - 3;
            }           
            return nrOfCharacters - songNamesLength;
        }
        
        /// <summary>
        /// Adds text to the running log box at specified place.
        /// </summary>
        /// <param name="message">The text to warning or information text to add to the log.</param>
        /// <param name="newline">Add a newline (Enter) after the message.</param>
        private void ShowTextInLoggBox(string message, bool newline)
        {
            LoggBox.Text += message;
            if (newline == true)
            {
                LoggBox.Text += Environment.NewLine;
            }

           
            // Make the textbox scroll down to the last line.
            LoggBox.Select(LoggBox.Text.Length - 1, 0);
            LoggBox.ScrollToCaret();
        }

        /// <summary>
        /// Enable/disable button based on path data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void arkPath_TextChanged(object sender, EventArgs e)
        {
            // Preparing needs both paths. The hdrPath handler applies the same rule, so the order
            // the files are picked in does not matter.
            if (hdrPath.Text != "" && arkPath.Text != "")
            {
                PrepareFiles.Enabled = true;
            }
            else
            {
                PrepareFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Enable/disable button based on path data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hdrPath_TextChanged(object sender, EventArgs e)
        {
            if (hdrPath.Text != "" && arkPath.Text != "")
            {
                PrepareFiles.Enabled = true;
            }
            else
            {
                PrepareFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Invoked when the user closes this form. Dispose of any threads or open files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Menu exit has already prompted and cleaned up, so this only runs for other close
            // paths such as the title bar.
            if (exitProgram == false)
            {
                if (injectedIntoArk == false)
                {
                    DialogResult result = MessageBox.Show("You haven't injected the 'songs.dtb' into the ark and the main.hdr is not updated. You do this by pressing the button 'Inject songlist into .ark'. If you exit without saving then you will loose all your changes. Do you really want to exit?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }

                RemoveTempWorkingFiles();
                SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            }
        }

        /// <summary>
        /// Deletes all temporary files and the files copied into the working directory.
        /// </summary>
        public void RemoveTempWorkingFiles()
        {
            if (File.Exists(Application.StartupPath + "\\" + songs))
            {
                File.Delete(Application.StartupPath + "\\" + songs);
            }
            if (File.Exists(Application.StartupPath + "\\" + songsTmp))
            {
                File.Delete(Application.StartupPath + "\\" + songsTmp);
            }
            if (File.Exists(Application.StartupPath + "\\" + locale))
            {
                File.Delete(Application.StartupPath + "\\" + locale);
            }
            if (File.Exists(Application.StartupPath + "\\" + localeTmp))
            {
                File.Delete(Application.StartupPath + "\\" + localeTmp);
            }
            // gh2Obj's own temporary header files are removed along with the list files.
            gh2Obj.RemoveTempGH2Files();
        }

        /// <summary>
        /// Injects a new songs.dtb into the ark and updates the mains.hdr file accordingly. The ark file and the main.hdr file related to GH2 must be opened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InjectSongsDTB_Click(object sender, EventArgs e)
        {
            Progressbar myProgressbar = new Progressbar();
            try
            {
                // Create and display a progress bar.
                myProgressbar.SetMaxValue(9);
                myProgressbar.SetCurrentValue(1);
                myProgressbar.Left = Left + (Width - myProgressbar.Width) / 2;
                myProgressbar.Top = Top + (Height - myProgressbar.Height) / 2;                
                myProgressbar.Show();
                             
                //delete the songsTmp DTB if it exists
                File.Delete(Application.StartupPath + "\\" + songsTmp);
                myProgressbar.SetCurrentValue(2);

                // Encrypt the songs.dtb file from file system.
                byteOperationsObj.EncryptDTBFile("\"" + Application.StartupPath + "\\" + songs + "\"", "\"" + Application.StartupPath + "\\" + songsTmp + "\"");
                myProgressbar.SetCurrentValue(3);
                // Wait until crypting is finished. 
                System.Threading.Thread.Sleep(500);
                myProgressbar.SetCurrentValue(4);

                // Fetch the length of the new file
                myProgressbar.SetCurrentValue(5);
                // The encrypted file's length is checked against the 175604-byte cap before
                // anything is written, so an oversize list leaves both the ark and the header
                // untouched.
                FileInfo theFile = new FileInfo(Application.StartupPath + "\\" + songsTmp);

                // Check that the file isn't too big so that it will fit in the ark
                if (theFile.Length > 175604L)
                {
                    MessageBox.Show("Songs.dtb is too big and won't fit in the ark, aborting injection.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    myProgressbar.Close();
                    File.Delete(Application.StartupPath + "\\" + songsTmp);
                    this.ShowTextInLoggBox("Songs.dtb injection aborted, filesize is too big!", true);
                    return;
                }

                // Write the songs.dtb into the ark at its start adress.
                byteOperationsObj.WriteDataToArk(arkPath.Text, Application.StartupPath + "\\" + songsTmp, gh2Obj.GetSongsDTBStartAdressInARK());
                // The list is always written at its fixed ark offset, and only after the size
                // check has passed.
                myProgressbar.SetCurrentValue(6);

                
                // Write the new songs.dtb size
                gh2Obj.WriteSongsDTBSize(Convert.ToInt32(theFile.Length));
                myProgressbar.SetCurrentValue(7);
                // The header is re-encrypted only after the new songs.dtb size has been written
                // into it. Convert.ToInt32 on the length cannot overflow because the cap above
                // keeps it at most 175604.
                gh2Obj.EncryptMainHDRFile();
                // EncryptMainHDRFile has waited for the tool; the pause stays.
                System.Threading.Thread.Sleep(1500);
                myProgressbar.SetCurrentValue(8);
                // Between this delete and the move below, the only copy of the header is
                // main_encrypted.hdr in the startup folder.
                File.Delete(hdrPath.Text);
                File.Move(Application.StartupPath + "\\main_encrypted.hdr", hdrPath.Text);
                myProgressbar.SetCurrentValue(9);

                // Finish
                myProgressbar.Close();

                // delete temporary songs.dtb
                File.Delete(Application.StartupPath + "\\" + songsTmp);

                this.ShowTextInLoggBox("Songs.dtb injected into the ark and main.hdr was updated.", true);
                // This is set only on the success path. The catch leaves it false, so both exit
                // paths still warn about unsaved changes.
                injectedIntoArk = true;
            }
            catch (Exception)
            {
                // close progressbar
                myProgressbar.Close();
                this.ShowTextInLoggBox("An error occured while finalizing the .ark/.hdr file. You might be able to burn the ark and play it without problems, but the best option is to start anew on 'clean' ark/hdr files.", true);
            }
        }


        /// <summary>
        /// Invoked when replace midi button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void replaceMid_Click(object sender, EventArgs e)
        {
            // Show the OpenFileDialog.
            DialogResult result = openMidFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Display text in the textbox.
                if (openMidFile.FileName != "")
                {
                    midTextBox.Text = openMidFile.FileName;
                    suggestSong.Text = "    Sugges&t song to replace";

                    // Check if it is a valid GH2 midi mogg combo
                    int midiStatus = getMidFormat(openMidFile.FileName);
                    // 0 = GH2
                    // 1 = GH1
                    // 2 = NOT MIDI
                    if (midiStatus == 1)
                    {
                        // GH1, invalid
                        this.ShowTextInLoggBox("Error: the file " + removePathFromFilename(openMidFile.FileName) + " is a GH1 mid. Only GH2 compatible mid's can be used!", true);
                        midTextBox.Text = "";
                        midBox.Visible = false;
                        injectFilesIntoSong.Enabled = false;
                        return;
                    }
                    else if (midiStatus == 2)
                    {
                        // Garbage, invalid
                        this.ShowTextInLoggBox("Error: the file " + removePathFromFilename(openMidFile.FileName) + " is not a proper GH2 mid file! Only GH2 compatible mid's can be used!", true);
                        midTextBox.Text = "";
                        midBox.Visible = false;
                        injectFilesIntoSong.Enabled = false;
                        return;
                    }
                    
                    // Guide user to the right folder
                    openMoggFile.InitialDirectory = this.getPathOnly(openMidFile.FileName);
                    openMoggFile.FileName = "";

                    // Enable verification button now if a mogg too has been selected
                    if (moggTextBox.Text != "" && this.NormalOggRadio.Checked == true)
                    {
                        this.startVerifyButton.Enabled = true;
                        this.suggestSong.Enabled = true;
                    }
                    else
                    {
                        this.startVerifyButton.Enabled = false;
                        this.suggestSong.Enabled = false;
                    }
                    injectFilesIntoSong.Enabled = false;
                    midBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Checks the midi format of a midi file. Either it's GH1, GH2 or garbage.
        /// </summary>
        /// <param name="fileName">Midi file to check.</param>
        /// <returns>Format of file.</returns>
        private int getMidFormat(string fileName)
        {
            // open midi file
            BinaryReader binReader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read));
            byte[] fileBytes = new byte[binReader.BaseStream.Length];
            binReader.BaseStream.Read(fileBytes, 0, fileBytes.Length);
            // Both scans stop at Length - 10, so the widest probe, i + 10, stays in range. Files
            // shorter than 11 bytes skip both scans and return 2. The GH1 scan runs first, so a
            // file containing both markers is rejected as GH1.
            binReader.Close();
            // is it GH1?
            for (int i = 0; i < fileBytes.Length - 10; i++)
            {
                //is it GH1? look for keyword "T1 GEMS" to determine
                if (fileBytes[i] == 0x54 && fileBytes[i + 1] == 0x31 && fileBytes[i + 2] == 0x20 && fileBytes[i + 3] == 0x47 &&
                    fileBytes[i + 4] == 0x45 && fileBytes[i + 5] == 0x4D && fileBytes[i + 6] == 0x53)
                {
                    return 1;
                }
            }
            
            // is it GH2?
            // look for keyword "PART GUITAR" to determine
            for (int i = 0; i < fileBytes.Length - 10; i++)
            {                
                if (fileBytes[i] == 0x50 && fileBytes[i + 1] == 0x41 && fileBytes[i + 2] == 0x52 && fileBytes[i + 3] == 0x54 &&
                     fileBytes[i + 4] == 0x20 && fileBytes[i + 5] == 0x47 && fileBytes[i + 6] == 0x55 && fileBytes[i + 7] == 0x49 &&
                    fileBytes[i + 8] == 0x54 && fileBytes[i + 9] == 0x41 && fileBytes[i + 10] == 0x52)
                {
                    return 0;
                }
            }
            
            // is it garbage?
            return 2;
        }
        
        /// <summary>
        /// Removes the complete path and leave only the file name.
        /// </summary>
        /// <param name="fileName">The string to remove the path from.</param>
        /// <returns>The string with only the filename and the extension.</returns>
        private string removePathFromFilename(string fileName)
        {
            // When the name has no backslash, LastIndexOf returns -1 and Substring(0) keeps the
            // whole name.
            int lastIndexOf = fileName.LastIndexOf("\\");
            return "'" + fileName.Substring(lastIndexOf+1) + "'";
        }

        /// <summary>
        /// Removes the complete path from a string. Used to extract the file name only (with extension) from a full filepath string.
        /// </summary>
        /// <param name="fileName">String to extract filename from.</param>
        /// <returns></returns>
        private string removePathFromFilename_Clean(string fileName)
        {
            int lastIndexOf = fileName.LastIndexOf("\\");
            return fileName.Substring(lastIndexOf + 1);
        }

        /// <summary>
        /// Removes the file and extension part of a full file path.
        /// </summary>
        /// <param name="filePathAndName">The full filepath string.</param>
        /// <returns>The path to the file.</returns>
        private string getPathOnly(string filePathAndName)
        {
            // The trailing backslash is kept, for example "C:\a\b.mid" gives "C:\a\". With no
            // backslash the result is "".
            int lastIndexOf = filePathAndName.LastIndexOf("\\");
            return filePathAndName.Substring(0, lastIndexOf+1);
        }

        /// <summary>
        /// Performs a search among songs to find a song with appropriate lenghts of both .mogg and .mid file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void suggestSong_Click(object sender, EventArgs e)
        {
            long midLength = 0;
            long moggLength = 0;
            // get the length for both selected mid and mogg files
            openMidFile.FileName = midTextBox.Text;
            openMoggFile.FileName = moggTextBox.Text;

            if (openMidFile.FileName == "" || openMoggFile.FileName == "")
            {
                this.ShowTextInLoggBox("Warning: you must select both a .mid and .mogg file to inject before searching!", true);
                return;
            }

            // get length for selected mid file
            BinaryReader binReaderMid = new BinaryReader(File.Open(openMidFile.FileName, FileMode.Open, FileAccess.Read));
            midLength = binReaderMid.BaseStream.Length;
            binReaderMid.Close();

            // get length for selected mogg file
            BinaryReader binReaderMogg = new BinaryReader(File.Open(openMoggFile.FileName, FileMode.Open, FileAccess.Read));
            moggLength = binReaderMogg.BaseStream.Length;
            binReaderMogg.Close();

            // determine starting index for song search            
            if (suggestSong.Text == "    Sugges&t song to replace")
            {
                // if it's first time : start from 0                
                startingIndexForSongSearch = 0;
            }
            else
            {
                // The button caption doubles as the search state. The first-search caption
                // restarts at the smallest slot; any other caption resumes one past the last hit.
                // Picking a new mid or ogg, or moving the mouse off the button, puts the
                // first-search caption back.
                startingIndexForSongSearch++;
            }

            // search            
            for (int i = startingIndexForSongSearch; i < this.songListView.Items.Count; i++)
            {
                // Both files must be strictly smaller than the slot, whereas verifyBeforeInjection
                // also accepts an equal size. Locked rows (ImageIndex 0) are skipped. The loop
                // runs over the list count, so the tmp arrays need at least as many entries as
                // there are rows.
                if (moggLength < tmpMoggData[i] && midLength < tmpMidData[i] && songListView.Items[tmpIndexData[i]].ImageIndex != 0)
                {
                    // The sizes fit, now check the number of channels carefully to ensure stability
                    int nrOfChannels = getNrOfChannelsInOggfile(openMoggFile.FileName);
                    int nrOfChannelsInSelectedSong = Convert.ToInt32(songInfo.channels[tmpIndexData[i]]);

                    // The channel count must match exactly. With the custom-channel setting on,
                    // more channels than the original are also accepted, but never fewer.
                    if (nrOfChannels == nrOfChannelsInSelectedSong ||
                        settingsForm.getCustomChannelState() == true && nrOfChannels > nrOfChannelsInSelectedSong)
                    {
                        // The number of channels fit, success!
                        startingIndexForSongSearch = i;
                        // The next press continues from i + 1, so each hit is offered once per
                        // pass.
                        suggestSong.Text = "    Next sugges&tion";
                        // Update selected item and make it visible by scrollbar.
                        this.songListView.Items[tmpIndexData[i]].Selected = true;
                        // Selecting the row above runs songListView_SelectedIndexChanged. That
                        // refreshes the song details, resets the ogg radio buttons and hides the
                        // previous verify icons.
                        this.songListView.Items[tmpIndexData[i]].EnsureVisible();
                        this.songListView.Focus();
                        if(this.songListView.Items[tmpIndexData[i]].ImageIndex == 0)
                        {
                            lockSongButton.Text = "Unloc&k song!";
                            lockSongButton.Image = Properties.Resources.lock_open;
                            this.replaceMid.Enabled = false;
                            this.replaceMogg.Enabled = false;
                            this.startVerifyButton.Enabled = false;
                        }
                        else if(this.songListView.Items[tmpIndexData[i]].ImageIndex != 0)
                        {
                            lockSongButton.Text = "Loc&k song!";
                            lockSongButton.Image = Properties.Resources.lock_closed;
                            this.replaceMid.Enabled = true;
                            this.replaceMogg.Enabled = true;
                            this.startVerifyButton.Enabled = true;
                        }
                                                                        
                        return;
                    }
                }
            }

            // Once the end is reached the caption is reset, so the next press starts the search
            // again from the smallest slot.
            suggestSong.Text = "    Sugges&t song to replace";
            ShowTextInLoggBox("All songs has been searched, no more songs match for replacement. Press this button again to restart the search.", true);
        }

        /// <summary>
        /// Invoked when replace mogg button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void replaceMogg_Click(object sender, EventArgs e)
        {
            // Show the OpenFileDialog.
            DialogResult result = openMoggFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Display text in the textbox.
                if (openMoggFile.FileName != "")
                {
                    moggTextBox.Text = openMoggFile.FileName;
                    suggestSong.Text = "    Sugges&t song to replace";

                    // Guide user to the right folder
                    openMidFile.InitialDirectory = this.getPathOnly(openMoggFile.FileName);
                    openMidFile.FileName = "";

                    // Enable verification button now if a mid too has been selected
                    if (midTextBox.Text != "" && this.NormalOggRadio.Checked == true)
                    {
                        this.startVerifyButton.Enabled = true;
                        this.suggestSong.Enabled = true;
                    }
                    else
                    {
                        this.startVerifyButton.Enabled = false;
                        this.suggestSong.Enabled = false;
                    }
                    injectFilesIntoSong.Enabled = false;
                    moggBox.Visible = false;
                    channelBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Change selected item in mod
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NormalOggRadio_CheckedChanged(object sender, EventArgs e)
        {
            injectFilesIntoSong.Enabled = false;
            // Allow suggest song when the normal ogg radio is choosen
            // I.e to be able to replace a .mogg which is not 2p/coop.
            if (NormalOggRadio.Checked == true && midTextBox.Text != "" && moggTextBox.Text != "")
            {
                this.suggestSong.Enabled = true;
            }
        }

        /// <summary>
        /// Change selected item in mod
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CoopOggRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Disable song search (replace with coop mogg)
            if (CoopOggRadio.Checked == true)
            {
                this.suggestSong.Enabled = false;
            }
        }

        /// <summary>
        /// Invoked when verification button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startVerifyButton_Click(object sender, EventArgs e)
        {
            // Add a progressbar as this is very time consuming
            Progressbar myProgressbar = new Progressbar();
            try
            {
                // Get selected songs index in ListView.
                ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;
                if (indexes.Count == 0)
                {
                    // No item selected, abort
                    this.ShowTextInLoggBox("You must select a song to replace before you can verify the mid and ogg file!", true);
                    return;
                }

                myProgressbar.SetMaxValue(7);
                myProgressbar.Left = Left + (Width - myProgressbar.Width) / 2;
                myProgressbar.Top = Top + (Height - myProgressbar.Height) / 2;
                myProgressbar.Show();
                myProgressbar.SetCurrentValue(1);
                myProgressbar.Show();

                ShowTextInLoggBox("--- Verifying files before injection into " + songInfo.songName[indexes[0]] + " ---", true);

                long fileLength = 0;
                openMidFile.FileName = midTextBox.Text;
                openMoggFile.FileName = moggTextBox.Text;

                // get length for the selected file to inject
                BinaryReader binReader = new BinaryReader(File.Open(openMidFile.FileName, FileMode.Open, FileAccess.Read));
                fileLength = binReader.BaseStream.Length;
                binReader.Close();
                myProgressbar.SetCurrentValue(2);

                if (!verifyBeforeInjection(1, fileLength)) // Failed mid check
                {
                    ShowTextInLoggBox("Warning: " + removePathFromFilename(openMidFile.FileName) + " > '" + songInfo.songName[indexes[0]] + ".mid', sizecheck failed!", true);
                    midfileIsValid = false;
                    injectFilesIntoSong.Enabled = false;
                    midBox.Image = Properties.Resources.cancel;
                    midBox.Visible = true;
                }
                else // passed mid check
                {
                    ShowTextInLoggBox(removePathFromFilename(openMidFile.FileName) + " < '" + songInfo.songName[indexes[0]] + ".mid', sizecheck passed.", true);
                    midfileIsValid = true;
                    midBox.Image = Properties.Resources.accept;
                    midBox.Visible = true;
                }
                myProgressbar.SetCurrentValue(3);

                // get length for the selected file to inject
                binReader = new BinaryReader(File.Open(openMoggFile.FileName, FileMode.Open, FileAccess.Read));
                fileLength = binReader.BaseStream.Length;
                binReader.Close();
                myProgressbar.SetCurrentValue(4);
                
                if (this.NormalOggRadio.Checked)
                {
                    // User wants to replace a normal .ogg
                    if (!verifyBeforeInjection(2, fileLength)) // 2 = mogg                    
                    {
                        ShowTextInLoggBox("Warning: " + removePathFromFilename(openMoggFile.FileName) + " > '" + songInfo.songName[indexes[0]] + ".mogg',  sizecheck failed!", true);
                        moggfileIsValid = false;
                        injectFilesIntoSong.Enabled = false;
                        moggBox.Image = Properties.Resources.cancel;
                        moggBox.Visible = true;
                    }
                    else // passed mogg check
                    {
                        ShowTextInLoggBox(removePathFromFilename(openMoggFile.FileName) + " < '" + songInfo.songName[indexes[0]] + ".mogg', sizecheck passed.", true);
                        moggfileIsValid = true;
                        moggBox.Image = Properties.Resources.accept;
                        moggBox.Visible = true;
                    }
                }
                else
                {
                    // User wants to replace an extra .ogg, i.e co-op/solo or rythm/lead
                    if (!this.verifySpecialOggBeforeInjection(fileLength))
                    {
                        ShowTextInLoggBox("Warning: " + removePathFromFilename(openMoggFile.FileName) + " > '" + songInfo.songName[indexes[0]] + ".mogg' (lead/rhythm version),  sizecheck failed!", true);
                        // Both mogg checks set moggfileIsValid in every branch. The three flags
                        // therefore describe only this run, never an earlier file pair.
                        moggfileIsValid = false;
                        injectFilesIntoSong.Enabled = false;
                        moggBox.Image = Properties.Resources.cancel;
                        moggBox.Visible = true;
                    }
                    else // passed mogg check
                    {
                        ShowTextInLoggBox(removePathFromFilename(openMoggFile.FileName) + " < '" + songInfo.songName[indexes[0]] + ".mogg' (lead/rhythm version), sizecheck passed.", true);
                        moggfileIsValid = true;
                        moggBox.Image = Properties.Resources.accept;
                        moggBox.Visible = true;
                    }
                }
                myProgressbar.SetCurrentValue(5);

                // check nr of channels
                int nrOfChannels = getNrOfChannelsInOggfile(openMoggFile.FileName);
                int nrOfChannelsInSelectedSong = Convert.ToInt32(songInfo.channels[indexes[0]]);
                // If the counts differ, the override accepts more channels only when the
                // custom-channel setting is on. Fewer channels always fail.
                if (nrOfChannels != nrOfChannelsInSelectedSong)
                {
                    // The number of channels do not match, see if user wants to overrise this
                    if (settingsForm.getCustomChannelState() == true && nrOfChannels >= nrOfChannelsInSelectedSong)
                    {
                        // User accepted number of channels to be larger or equal to original song!
                        ShowTextInLoggBox("Warning: " + removePathFromFilename(openMoggFile.FileName) + " has " + nrOfChannels + " channels, original has " + songInfo.channels[indexes[0]] + ",  channelcheck failed but the user has chosen to override nr of channels!", true);
                        moggChannelsIsValid = true;
                        channelBox.Image = Properties.Resources.accept;
                        channelBox.Visible = true;
                    }
                    else
                    {
                        // The number of channels just don't match!
                        ShowTextInLoggBox("Warning: " + removePathFromFilename(openMoggFile.FileName) + " has " + nrOfChannels + " channels, original has " + songInfo.channels[indexes[0]] + ",  channelcheck failed!", true);
                        moggChannelsIsValid = false;
                        injectFilesIntoSong.Enabled = false;
                        channelBox.Image = Properties.Resources.cancel;
                        channelBox.Visible = true;
                    }
                }
                else
                {
                    // The number of channels are the same, this is great!                                                                           
                    ShowTextInLoggBox(removePathFromFilename(openMoggFile.FileName) + " has the same number of channels as " + songInfo.songName[indexes[0]] + ",  channelcheck passed!", true);
                    moggChannelsIsValid = true;
                    channelBox.Image = Properties.Resources.accept;
                    channelBox.Visible = true;
                }
                // Injection is enabled only when all three checks of this run passed. Any failing
                // step has already turned the button off.
                myProgressbar.SetCurrentValue(6);

                // process finished
                // See if the injection button should be enabled based on filelength validity
                if (midfileIsValid && moggfileIsValid && moggChannelsIsValid)
                {
                    injectFilesIntoSong.Enabled = true;
                }
                else
                {
                    injectFilesIntoSong.Enabled = false;
                }

                myProgressbar.SetCurrentValue(7);
                // Close the progress bar
                myProgressbar.Close();
            }
            catch (Exception)
            {
                myProgressbar.Close();
                injectFilesIntoSong.Enabled = false;
                this.ShowTextInLoggBox("Error: the selected .mid or .ogg file could not be read, verification aborted!", true);
            }
        }

        /// <summary>
        /// Determines whether a filesize is less than or equal to the available space in the .ark file for the specified file
        /// </summary>
        /// <param name="fileType">1 = mid, 2 = mogg</param>
        /// <param name="fileSize">The file size (in bytes) of the midi or mogg file found on the filesystem that is about to be injected.</param>
        /// <returns>If the file size is less than or equal to then true else false.</returns>
        private bool verifyBeforeInjection(int fileType, long fileSize)
        {           
            // type 1 = mid, type 2 = mogg
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;

            // A file exactly as large as the slot passes. Types other than 1 and 2 fall through to
            // false. A row must be selected, which startVerifyButton_Click checks before calling
            // this.
            if (fileType == 1)
            {
                // mid
                if (fileSize > songInfo.midLength[indexes[0]])
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (fileType == 2)
            {
                // normal mogg
                if (fileSize > songInfo.moggLength[indexes[0]])
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the specified filesize is small enough to fit in the ark file. Used for songs that have multiple oggs files and some song is removed before performing verification.
        /// </summary>
        /// <param name="fileSize">The file size (in bytes) of the special mogg file.</param>
        /// <returns>True if the file is small enough for the song to be injected into the .ark file else false.</returns>
        private bool verifySpecialOggBeforeInjection(long fileSize)
        {
            // A song without an entry in the co-op table gets -1 and always fails, so the co-op
            // size check can only pass for songs listed there.
            int index = getIndexOfCoopSong();
            if (index != -1)
            {
                if (fileSize > songInfo.moggLength_Coop[index])
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens an ogg file and reads the number of channels information.
        /// </summary>
        /// <param name="fileName">The filepath of the ogg file to check.</param>
        /// <returns>The number of channels in the ogg.</returns>
        private int getNrOfChannelsInOggfile(string fileName)
        {
            // Open the ogg file
            BinaryReader binReader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read));

            // Read byte at a hard coded location in the file                        
            byte[] data = new byte[1];
            // The channel count is taken from the single byte at offset 39. If the file is shorter
            // than 40 bytes, Read returns 0 bytes, data[0] stays 0 and the method returns 0.
            binReader.BaseStream.Seek(39, SeekOrigin.Begin);
            binReader.BaseStream.Read(data, 0, 1);

            binReader.Close();

            // The data we need is actually in text byte so here we convert it into a string and parse it into an int so we can work with it later.
            // get nr of channels           
            String strNrOfChannels = data[0].ToString();

            // Converting the byte to a string and back gives the byte's own numeric value, so the
            // result is always between 0 and 255.
            return Convert.ToInt32(strNrOfChannels);
        }

        /// <summary>
        /// Gets the index of the selected item in the coop/co-op array.
        /// </summary>
        /// <returns>The array index or -1 if the selected song has no co-op file.</returns>
        private int getIndexOfCoopSong()
        {
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;
            // The selected row's song name is matched against the co-op table. The first match
            // wins, and -1 means the song has no co-op ogg.
            string songName = songInfo.songName[indexes[0]];
            for (int i = 0; i < songInfo.songName_Coop.Length; i++)
            {
                if (songName == songInfo.songName_Coop[i])
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Performs an injection of the selected songs overwriting the mid and ogg file in the .ark file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void injectFilesIntoSong_Click(object sender, EventArgs e)
        {
            Progressbar myProgressbar = new Progressbar();
            myProgressbar.SetMaxValue(4);
            myProgressbar.Left = Left + (Width - myProgressbar.Width) / 2;
            myProgressbar.Top = Top + (Height - myProgressbar.Height) / 2;
            myProgressbar.Show();
            myProgressbar.SetCurrentValue(2);
            myProgressbar.Show();
            System.Threading.Thread.Sleep(200);

            // In both branches the mid goes in first, and because of && the ogg is attempted only
            // if the mid succeeded. If the ogg fails after a good mid, the mid has already been
            // written into the ark.
            if (NormalOggRadio.Checked == true)
            {
                // Inject .mid and .mogg (normal ogg)
                if (doInjection(midTextBox.Text, 1) == true && doInjection(moggTextBox.Text, 2) == true)
                {
                    myProgressbar.SetCurrentValue(3);
                    // Get selected songs index in ListView.
                    ListView.SelectedIndexCollection indexes = songListView.SelectedIndices;
                    // Set the official values of the originally injected file
                    oggUtilsObj.FetchIDTagsFromOgg(moggTextBox.Text);

                    // Each box is focused before its text is set. This makes Artist_TextChanged
                    // and Songname_TextChanged count the tag names against the characters-left
                    // meter and disable the list, just as if the user had typed them.
                    Artist.Focus();
                    Artist.Text = oggUtilsObj.GetArtist();
                    Songname.Focus();
                    Songname.Text = oggUtilsObj.GetSongname();
                    Artist.Focus();

                    // The file group stays off until UpdateDTB_Click enables it again, so the tag
                    // names have to be saved before another file pair can be injected.
                    groupBox2.Enabled = false;

                    ShowTextInLoggBox("The selected .mid and .ogg files has been injected as " + songListView.Items[indexes[0]].Text + ".", true);
                    // Did user want to lock the song?
                    if (this.settingsForm.getLockSongState() == true)
                    {
                        // lockSong is only a request here. UpdateDTB_Click applies it to the
                        // reselected row after the list has been rebuilt, then clears it.
                        this.lockSong = true;
                    }
                }
                else
                {
                    ShowTextInLoggBox("Error: something went wrong when injecting files! This song is corrput until you do a successful injection!", true);
                }
                myProgressbar.SetCurrentValue(4);

                // Wait some time...
                System.Threading.Thread.Sleep(200);            
            }
            else
            {
                // Inject .mid and .mogg (alt ogg) where alt is lead instead of rhythm, hence named rhyhlead
                if (doInjection(midTextBox.Text, 1) == true && doInjection(moggTextBox.Text, 3) == true)
                {
                    myProgressbar.SetCurrentValue(3);
                    // Get selected songs index in ListView.
                    ListView.SelectedIndexCollection indexes = songListView.SelectedIndices;

                    ShowTextInLoggBox("The selected .mid and .ogg files has been injected as " + songListView.Items[indexes[0]].Text + " (lead/rhythm version).", true);
                }
                else
                {
                    ShowTextInLoggBox("Error: something went wrong when injecting files! This song is corrput until you do a successful injection.", true);
                }
                myProgressbar.SetCurrentValue(4);
                // Wait some time...
                System.Threading.Thread.Sleep(200);
            }
            
            // Close the progress bar
            myProgressbar.Close();
        }

        /// <summary>
        /// Performs the injection itself. Overwrites first a file then b the other and saves to file.
        /// </summary>
        /// <param name="customSongFile">The file to inject, should be a midi or ogg file</param>
        /// <param name="type">Type 1 = midi, 2 = .ogg, 3 = special .ogg used in two song files (lead/rhythm or 2P/coop)</param>
        public bool doInjection(string customSongFile, int type)
        {
            string file = this.arkPath.Text;
            try
            {
                // The ark is opened with FileMode.Open and write access, so it is not truncated.
                // Only the bytes from the slot start, for the new file's length, change. If the
                // original was longer, its bytes past that point stay as they were. No size check
                // happens here: injectFilesIntoSong is enabled only after startVerifyButton_Click
                // has passed the size and channel checks.
                if (File.Exists(file) && File.Exists(customSongFile))
                {
                    // Open our new file
                    BinaryReader binReaderCustomFile = new BinaryReader(File.Open(customSongFile, FileMode.Open, FileAccess.Read));

                    // Open the target
                    BinaryWriter binWriter = new BinaryWriter(File.Open(file, FileMode.Open, FileAccess.Write));

                    // Read the whole file in to a byte array
                    long filesize = binReaderCustomFile.BaseStream.Length;
                    byte[] customFilebytes = new byte[filesize];

                    binReaderCustomFile.Read(customFilebytes, 0, customFilebytes.Length);

                    // Get selected songs index in ListView.
                    ListView.SelectedIndexCollection indexes = songListView.SelectedIndices;

                    // Write the file bytes at specified location
                    if (type == 1)
                    {
                        // Midi
                        binWriter.Seek(Convert.ToInt32(songInfo.midStart[indexes[0]]), SeekOrigin.Begin);
                    }
                    else if (type == 2)
                    {
                        // Ogg normal
                        binWriter.Seek(Convert.ToInt32(songInfo.moggStart[indexes[0]]), SeekOrigin.Begin);
                    }
                    else if (type == 3)
                    {
                        // Ogg special (for two ogg files, saved as SONGNAME_alt.mogg)
                        int index = getIndexOfCoopSong();
                        if (index != -1)
                        {
                            // Slot offsets must fit in an int because they go through
                            // Convert.ToInt32 and BinaryWriter.Seek(int, SeekOrigin).
                            binWriter.Seek(Convert.ToInt32(songInfo.moggStart_Coop[index]), SeekOrigin.Begin);
                        }
                        else
                        {
                            ShowTextInLoggBox("Error: Can't find the proper start adress of the co-op ogg file, aborting injection!", true);
                            return false;
                        }
                    }

                    // Write data
                    binWriter.Write(customFilebytes, 0, customFilebytes.Length);

                    // Finish by closing file handles
                    binWriter.Flush();
                    binWriter.Close();
                    binReaderCustomFile.Close();
                }
                else
                {
                    ShowTextInLoggBox("Error: can't find " + file + " and/or " + customSongFile + " ! No injection has been made.", true);
                    return false;
                }
            }
            catch (EndOfStreamException evt)
            {
                this.ShowTextInLoggBox("End of stream reached unexpectedly, aborting! Type: " + evt.GetType().Name + " Message: " + evt.Message, true);
                this.ShowTextInLoggBox("Warning: the .ark file is probably corrupted beyond repair now, you should delete this .ark and start over on a new copy to avoid possible problems", true);
                return false;
            }
            catch (IOException evt)
            {
                this.ShowTextInLoggBox("I/O error, aborting! Type: " + evt.GetType().Name + " Message: " + evt.Message, true);
                this.ShowTextInLoggBox("Warning: the .ark file is probably corrupted beyond repair now, you should delete this .ark and start over on a new copy to avoid possible problems", true);
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Invoked when the font of the listveiw changes. Used to resize the songlist.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void songListView_FontChanged(object sender, EventArgs e)
        {
            // The single column is sized to the list width minus 20 pixels.
            this.songListView.Columns[0].Width = this.songListView.Width - 20;
        }

        /// <summary>
        /// Resets the song search suggestion text (used when mouse leaves the button).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void suggestSong_MouseLeave(object sender, EventArgs e)
        {
            suggestSong.Text = "    Sugges&t song to replace";
        }

        /// <summary>
        /// Changes to the settings dialog where misc settings can be altered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            settingsForm.ShowDialog(this);
        }


        private void editLocaledtbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TierNamesForm tierform = new TierNamesForm();
            // deliver almost everything we need
            tierform.SetArkPath(this.arkPath.Text);
            tierform.ShowDialog();
        }

        private void editDifficultiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DifficultiesForm diffform = new DifficultiesForm();
            // deliver almost everything we need
            diffform.SetArkPath(this.arkPath.Text);
            diffform.ShowDialog();
        }

        private void editMiscellaneousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MiscellaneousForm miscform = new MiscellaneousForm();
            // deliver almost everything we need
            miscform.SetArkPath(this.arkPath.Text);
            miscform.ShowDialog();
        }

        /// <summary>
        /// Invoked when the midi path in the injection group has been changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void midTextBox_TextChanged(object sender, EventArgs e)
        {
            if (midTextBox.Text != "" && moggTextBox.Text != "")
            {
                this.startVerifyButton.Enabled = true;
            }
            else
            {
                this.startVerifyButton.Enabled = false;
            }
        }

        /// <summary>
        /// Lock/unlock a song in order to prevent/allow it to be affected by the GH360.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lockSongButton_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection indexes = this.songListView.SelectedIndices;

            if (indexes.Count == 0)
            {
                return;
            }

            // already locked?
            if (songListView.Items[indexes[0]].ImageIndex != 0)
            {
                // no, lock it!           
                songListView.SmallImageList = this.songImageListSmall;
                // ImageIndex 0 (the single lock image) is the only lock marker:
                // RepopulateListView, the search and updateLockStatus all test for it. -1 means
                // unlocked. The lock lives only on the list items and is written to no file in
                // this form.
                songListView.Items[indexes[0]].ImageIndex = 0;
                lockSongButton.Text = "Unloc&k song!";
                lockSongButton.Image = Properties.Resources.lock_open;
                replaceMid.Enabled = false;
                replaceMogg.Enabled = false;
                startVerifyButton.Enabled = false;
                UpdateDTB.Enabled = false;
                InjectSongsDTB.Enabled = false;
                Artist.Enabled = false;
                Songname.Enabled = false;
            }
            else
            {
                // already locked, unlock it!
                songListView.Items[indexes[0]].ImageIndex = -1; // remove the invisible image                
                lockSongButton.Text = "Loc&k! song";
                lockSongButton.Image = Properties.Resources.lock_closed;
                songListView.Refresh();
                replaceMid.Enabled = true;
                replaceMogg.Enabled = true;
                UpdateDTB.Enabled = true;
                Artist.Enabled = true;
                Songname.Enabled = true;
                // Verify is offered again only when both a mid and an ogg have been chosen.
                if (moggTextBox.Text != "" && midTextBox.Text != "")
                {
                    this.startVerifyButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Invoked when print song list menuitem is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // I choose Times New Roman font for this demo.
            try
            {
                this.ShowTextInLoggBox("Printing songlist on printer " + printDocument.PrinterSettings.PrinterName, true);

                printFont = new Font("Times New Roman", 10f);

                // A new PrintDocument is built for every print. Each one subscribes pd_PrintPage
                // once, so pages are never printed twice.
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                pd.DocumentName = "GH360 Custom songs list";
                pd.Print();
            }
            catch (Exception pEx)
            {
                MessageBox.Show(pEx.Message);
            }
        }

        /// <summary>
        /// This function prints each row at a time until linesPerPage is reached.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;

            // Creates fonts and pens to print with
            Font tierFont = new Font("Times New Roman", 11f, FontStyle.Bold);
            Font headerFont = new Font("Times New Roman", 14f, FontStyle.Bold);
            Pen greyPen = new Pen(Brushes.Black, 1);

            // Number of lines per page.
            linesPerPage = 36;

            // Write the main header
            String str = "Guitar Hero II custom song list, generated with GH360 - " + DateTime.Now;
            ev.Graphics.DrawString(str, tierFont, Brushes.Black, 150, 60, new StringFormat());
            
            // Having a start offset gives a better result         
            float labelLeft = 1.3F;

            // Print current row until page full or no more data to write
            float scaleY = 1.0F;
            int yoffset = 25;
            int yTierOffset = 5;
            int nrLinesPrinted = 0;
            int yPos = 51;
            int originalYPos_TierOffset = 18;     

            while (nrLinesPrinted < linesPerPage && currentRowToPrint < this.songListView.Items.Count)
            {
                // Get the left position of the current row
                int labelTop = songListView.Bounds.Left;

                // Write each tier header, tier offset add spacing between the groups ("rows") to distinguish them
                if (currentRowToPrint == 0) // Tier 1
                {
                    ev.Graphics.DrawString("Tier 1", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 6) // Tier 2
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;
                    ev.Graphics.DrawString("Tier 2", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 12) // Tier 3
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;
                    ev.Graphics.DrawString("Tier 3", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 18) // Tier 4
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;                    
                    ev.Graphics.DrawString("Tier 4", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 24) // Tier 5
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;                    
                    ev.Graphics.DrawString("Tier 5", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 30) // Tier 6
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;     
                    ev.Graphics.DrawString("Tier 6", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 36) // Tier 7
                {
                    // Tier 7 gets no extra gap, and the line count is rolled back by two, so a
                    // page that reaches row 36 holds two more rows.
                    ev.Graphics.DrawString("Tier 7", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                    
                    // special case, this tier is only 5 rows so don't advance to the next...
                    nrLinesPrinted = nrLinesPrinted - 2;
                }
                else if (currentRowToPrint == 42) // Tier 8
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;     
                    ev.Graphics.DrawString("Tier 8", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }
                else if (currentRowToPrint == 48) // Bonus songs
                {
                    yPos += originalYPos_TierOffset;
                    yPos += originalYPos_TierOffset;     
                    ev.Graphics.DrawString("Bonus Songs", tierFont, Brushes.Black, 0, (yPos + songListView.Bounds.Top) * scaleY - yoffset, new StringFormat());
                    // Write tier separator line
                    ev.Graphics.DrawLine(greyPen, 0, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset, ev.MarginBounds.Right, (yPos + songListView.Bounds.Top) * scaleY - yTierOffset);
                }

                // Get each sub item data from our current row
                for (int i = 0; i < songListView.Items[currentRowToPrint].SubItems.Count; i++) 
                {                    
                    ev.Graphics.DrawString(songListView.Items[currentRowToPrint].SubItems[i].Text, songListView.Items[currentRowToPrint].Font, Brushes.Black, (labelTop + 3) * labelLeft, (yPos + songListView.Bounds.Top) * scaleY, new StringFormat());
                    // labelTop holds the running x position: the list's left edge plus the widths
                    // of the columns already drawn, scaled by labelLeft when drawn.
                    labelTop += songListView.Columns[i].Width;
                }
                // Advance to next row and recount counters.
                currentRowToPrint++;
                nrLinesPrinted++;
                // Advance the vertical position to where the next row begins.
                yPos += originalYPos_TierOffset;              
              
            }

            // If more lines exist, print another page.
            if (currentRowToPrint < this.songListView.Items.Count)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                // The row counter goes back to 0 after the last page, so the next print starts
                // from the top.
                currentRowToPrint = 0;
            }
            tierFont.Dispose();
            headerFont.Dispose();
        }

    } // end partial class
} // end namespace
