/*
 * Checks rules that work on raw bytes rather than through the window: name and artist lookup in a
 * songs.dtb built with Dtb, the slot tables in songInfo, and ByteOperations.IndexOf. These tests
 * run straight on the test thread, with neither Gui.Run nor a game folder.
 */
using System;
using System.Linq;
using Xunit;

namespace GH360.Tests
{
    public class RulesTests
    {
        [Fact]
        public void SongFieldsAreTheSongArraysOwnAndNotTheNestedSongPath()
        {
            // Song 1 nests a "song" array whose own "name" is a path, and its real name comes
            // after the artist and a rank array; the asserts expect "Two", the name directly in
            // song 1's array.
            byte[] dtb = Dtb.Join(
                Dtb.Array(1, Dtb.Symbol("first"), Dtb.Field("name", "One"), Dtb.Field("artist", "Band")),
                Dtb.Array(2, Dtb.Symbol("second"), Dtb.Array(3, Dtb.Symbol("song"), Dtb.Field("name", "songs/second/second")),
                    Dtb.Field("artist", "Other Band"), Dtb.Array(4, Dtb.Symbol("rank"), Dtb.Integer(7)), Dtb.Field("name", "Two")));
            SongName songName = new SongName();
            Assert.Equal("Two", songName.GetSongName(dtb, 1));
            // The start address and length must cut the same text out of the dtb, and the length
            // field must sit in the 4 bytes just before it.
            Assert.Equal("Two", System.Text.Encoding.ASCII.GetString(dtb, songName.GetSongNameStartAdress(), songName.GetSongNameLength()));
            Assert.Equal(songName.GetSongNameStartAdress() - 4, songName.GetSongNameLengthAdress());
            Assert.Equal("Other Band", new SongArtist().GetSongArtist(dtb, 1));
            Assert.Equal("Band", new SongArtist().GetSongArtist(dtb, 0));
        }

        [Fact]
        public void SongSlotsOverlapNeitherEachOtherNorTheDtbFiles()
        {
            // Every mid, normal mogg and coop mogg slot becomes a start and length pair, joined by
            // the songs.dtb and locale.dtb regions at the sizes given here, and all are sorted by
            // start.
            var slots = songInfo.midStart.Zip(songInfo.midLength, (s, l) => new[] { s, l })
                .Concat(songInfo.moggStart.Zip(songInfo.moggLength, (s, l) => new[] { s, l }))
                .Concat(songInfo.moggStart_Coop.Zip(songInfo.moggLength_Coop, (s, l) => new[] { s, l }))
                .Concat(new[] { new long[] { GameFiles.SongsStart, 175604 }, new long[] { GameFiles.LocaleStart, 100000 } })
                .OrderBy(slot => slot[0]).ToArray();
            Assert.Equal(74, songInfo.songName.Length);
            Assert.All(new[] { songInfo.channels.Length, songInfo.midLength.Length, songInfo.moggStart.Length }, n => Assert.Equal(74, n));
            // Each gap is the next start minus the previous end; a slot at 1000 of length 200
            // followed by one at 1200 gives 0 and passes, one at 1199 gives -1 and fails.
            Assert.All(slots.Zip(slots.Skip(1), (a, b) => b[0] - (a[0] + a[1])), gap => Assert.True(gap >= 0));
            // The end of the last slot must stay below int.MaxValue.
            Assert.True(slots.Last()[0] + slots.Last()[1] < int.MaxValue);
            // Every coop song must also be one of the 74 normal song names.
            Assert.All(songInfo.songName_Coop, name => Assert.Contains(name, songInfo.songName));
        }

        [Fact]
        public void IndexOfFindsTheFirstMatchAtOrAfterTheStart()
        {
            ByteOperations byteOperations = new ByteOperations();
            byte[] data = { 1, 2, 3, 1, 2, 3, 1, 2 };
            Assert.Equal(0, byteOperations.IndexOf(data, new byte[] { 1, 2 }));
            // data holds [1, 2] at 0, 3 and 6; a start of 1 skips 0 and finds 3, a start of 4
            // finds 6.
            Assert.Equal(3, byteOperations.IndexOf(data, new byte[] { 1, 2 }, 1));
            Assert.Equal(6, byteOperations.IndexOf(data, new byte[] { 1, 2 }, 4));
            // [2, 3] sits at 1 and 4, both before 5, so nothing is found.
            Assert.Equal(-1, byteOperations.IndexOf(data, new byte[] { 2, 3 }, 5));
            Assert.Equal(-1, byteOperations.IndexOf(data, new byte[] { 2, 1 }));
        }
    }
}
