namespace GH360
{
    /// <summary>
    /// The title of a song in songs.dtb, the string of its (name "Title") array
    /// </summary>
    public class SongName : SongField
    {
        public SongName() : base("name")
        {
        }

        public string GetSongName(byte[] searchIn, int index)
        {
            return GetField(searchIn, index);
        }

        public int GetSongNameLengthAdress()
        {
            return GetFieldLengthAdress();
        }

        public int GetSongNameLength()
        {
            return GetFieldLength();
        }

        public int GetSongNameStartAdress()
        {
            return GetFieldStartAdress();
        }
    }
}
