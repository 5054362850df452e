namespace GH360
{
    /// <summary>
    /// The artist of a song in songs.dtb, the string of its (artist "Artist") array
    /// </summary>
    public class SongArtist : SongField
    {
        public SongArtist() : base("artist")
        {
        }

        public string GetSongArtist(byte[] searchIn, int index)
        {
            return GetField(searchIn, index);
        }

        public int GetSongArtistLengthAdress()
        {
            return GetFieldLengthAdress();
        }

        public int GetSongArtistNameLength()
        {
            return GetFieldLength();
        }

        public int GetSongArtistStartAdress()
        {
            return GetFieldStartAdress();
        }
    }
}
