/*
 * Builds a game folder for each test in the temp directory: a header and an ark holding songs.dtb
 * and locale.dtb, made in the node layout that SongField and TierNames read. The node trees come
 * from Dtb. They are encrypted by running the crypt tools from the program's folder, and the
 * header records their encrypted sizes. Tests read back through ReadArk, Header and ArkFile, which
 * decrypt afresh on each call and so see whatever an editor wrote. Dispose removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace GH360.Tests
{
    /// <summary>
    /// Builds the node trees of songs.dtb and locale.dtb: each node is a 4-byte type and its
    /// payload (0x10 array: child count, line id, children; 0x05 symbol, 0x12 string: length,
    /// bytes; 0x00 integer).
    /// </summary>
    static class Dtb
    {
        public static byte[] Array(int lineId, params byte[][] children)
        {
            // The 10-byte array head is the type, a 2-byte child count and the line id:
            // Array(0x0480) with two children starts 10 00 00 00 02 00 80 04 00 00, the first tier
            // marker of TierNames.
            return Join(BitConverter.GetBytes(0x10), BitConverter.GetBytes((ushort)children.Length), BitConverter.GetBytes(lineId), Join(children));
        }

        public static byte[] Symbol(string text) { return Text(0x05, text); }

        public static byte[] String(string text) { return Text(0x12, text); }

        public static byte[] Integer(int value) { return Join(BitConverter.GetBytes(0x00), BitConverter.GetBytes(value)); }

        /// <summary>
        /// Line id 1 with a symbol followed by a string, the shape SongField.IsField accepts.
        /// </summary>
        public static byte[] Field(string name, string text) { return Array(1, Symbol(name), String(text)); }

        static byte[] Text(int type, string text)
        {
            // The 4-byte length is the ASCII byte count, so each text node is 8 bytes longer than
            // its text.
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            return Join(BitConverter.GetBytes(type), BitConverter.GetBytes(bytes.Length), bytes);
        }

        public static byte[] Join(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }
    }

    /// <summary>
    /// A game folder of its own: the encrypted header and a sparse ark holding the encrypted
    /// songs.dtb and locale.dtb where GH2 looks for them, encrypted with the stand-in tools.
    /// </summary>
    sealed class GameFiles : IDisposable
    {
        /// <summary>
        /// Where songs.dtb and locale.dtb are placed in the ark.
        /// </summary>
        public const int SongsStart = 719102, LocaleStart = 1158426;
        /// <summary>
        /// Where their encrypted sizes are stored in the decrypted header.
        /// </summary>
        public const int SongsSizeAdress = 278682, LocaleSizeAdress = 322682;
        public static readonly string[] Tiers = Enumerable.Range(1, 8).Select(i => "Tier Name " + i).ToArray();
        public static readonly string[] DifficultyNames = { "Easy", "Medium", "Hard", "Expert" };
        // One folder for every test, so that the file dialogs, which start in the folder last
        // used, always find it.
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "gh360-tests");
        public readonly string Ark, Hdr;
        public readonly byte[] Songs, Locale;

        public static string Title(int i) { return "Title " + (i + 1).ToString("00"); }

        public static string Artist(int i) { return "Artist " + (i + 1).ToString("00"); }

        /// <param name="songsSize">When set, an extra string node after the songs pads songs.dtb to this size.</param>
        public GameFiles(int songsSize = 0)
        {
            // Clears what an earlier test left, so every test starts from an empty folder.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            Ark = Path.Combine(Dir, "MAIN_0.ARK");
            Hdr = Path.Combine(Dir, "MAIN.HDR");
            List<byte[]> songs = new List<byte[]>();
            // 74 songs, one per songInfo.songName entry in its order; song i gets line id 10 + i.
            for (int i = 0; i < 74; i++)
            {
                string key = songInfo.songName[i];
                // The nested song array also holds a name field, one level below the song's own,
                // and the rank array ends each song with an integer node.
                songs.Add(Dtb.Array(10 + i, Dtb.Symbol(key), Dtb.Field("name", Title(i)), Dtb.Field("artist", Artist(i)),
                    Dtb.Array(2, Dtb.Symbol("song"), Dtb.Field("name", "songs/" + key + "/" + key), Dtb.Array(3, Dtb.Symbol("tracks"), Dtb.Integer(2))),
                    Dtb.Array(4, Dtb.Symbol("rank"), Dtb.Integer(i))));
            }
            // The string node adds 8 bytes of type and length, so its text takes the rest: with
            // 30000 bytes of songs and songsSize 40000 it holds 9992 characters, and Songs is
            // exactly 40000 long.
            if (songsSize > 0) songs.Add(Dtb.String(new string('x', songsSize - songs.Sum(s => s.Length) - 8)));
            Songs = Dtb.Join(songs.ToArray());

            List<byte[]> locale = new List<byte[]> { Dtb.Array(0x0400, Dtb.Symbol("welcome"), Dtb.String("Welcome")) };
            // Line ids 0x0480 + i and 0x0490 + i give the 10-byte markers of TierNames and
            // Difficulties; the welcome node before them and the node after the messages keep the
            // edited strings away from both ends of the file.
            for (int i = 0; i < 8; i++) locale.Add(Dtb.Array(0x0480 + i, Dtb.Symbol("tier" + (i + 1)), Dtb.String(Tiers[i])));
            for (int i = 0; i < 4; i++) locale.Add(Dtb.Array(0x0490 + i, Dtb.Symbol(DifficultyNames[i].ToLower()), Dtb.String(DifficultyNames[i])));
            locale.Add(Dtb.Array(0x04AA, Dtb.Symbol("star_power_ready"), Dtb.String("Star Power Ready")));
            locale.Add(Dtb.Array(0x04AB, Dtb.Symbol("song_failed"), Dtb.String("Song Failed")));
            locale.Add(Dtb.Array(0x04B0, Dtb.Symbol("thanks"), Dtb.String("Thanks for playing")));
            Locale = Dtb.Join(locale.ToArray());

            byte[] songsEncrypted = Crypt("DTBCrypt.exe", "-e", Songs);
            byte[] localeEncrypted = Crypt("DTBCrypt.exe", "-e", Locale);
            byte[] header = new byte[330000];
            // A nonzero repeating filler, so the two sizes written next are the only values the
            // test sets.
            for (int i = 0; i < header.Length; i++) header[i] = (byte)(i % 251);
            BitConverter.GetBytes(songsEncrypted.Length).CopyTo(header, SongsSizeAdress);
            BitConverter.GetBytes(localeEncrypted.Length).CopyTo(header, LocaleSizeAdress);
            // The header is encrypted with the flags GH2Crypt takes.
            File.WriteAllBytes(Hdr, Crypt("GH2Crypt.exe", "-n -e", header));

            using (FileStream ark = new FileStream(Ark, FileMode.Create))
            {
                // The songInfo slots lie in order, so the last co-op slot ends furthest; the ark
                // is extended to that end, and only the two dtb files are written into it.
                ark.SetLength(songInfo.moggStart_Coop.Last() + songInfo.moggLength_Coop.Last());
                ark.Seek(SongsStart, SeekOrigin.Begin);
                ark.Write(songsEncrypted, 0, songsEncrypted.Length);
                ark.Seek(LocaleStart, SeekOrigin.Begin);
                ark.Write(localeEncrypted, 0, localeEncrypted.Length);
            }
        }

        /// <summary>Runs a stand-in tool from the program's folder on data.</summary>
        public static byte[] Crypt(string tool, string flags, byte[] data)
        {
            string input = Path.GetTempFileName(), output = Path.GetTempFileName();
            File.WriteAllBytes(input, data);
            // Quoted paths survive spaces in the temp folder, and UseShellExecute false starts the
            // executable directly.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tool), flags + " \"" + input + "\" \"" + output + "\"");
            start.UseShellExecute = false;
            // Waits so the output file is complete before it is read.
            Process.Start(start).WaitForExit();
            byte[] result = File.ReadAllBytes(output);
            File.Delete(input);
            File.Delete(output);
            return result;
        }

        public byte[] ReadArk(long start, int count)
        {
            using (FileStream ark = File.OpenRead(Ark))
            {
                byte[] data = new byte[count];
                ark.Seek(start, SeekOrigin.Begin);
                ark.Read(data, 0, count);
                return data;
            }
        }

        /// <summary>
        /// Decrypted on each call, so it shows any size written since.
        /// </summary>
        public byte[] Header() { return Crypt("GH2Crypt.exe", "-n -d", File.ReadAllBytes(Hdr)); }

        /// <summary>The songs.dtb or locale.dtb in the ark, decrypted, as the header sizes it.</summary>
        public byte[] ArkFile(int start, int sizeAdress)
        {
            // Reads exactly as many encrypted bytes as the header records, so a shorter saved file
            // is not read together with older ark bytes after it.
            return Crypt("DTBCrypt.exe", "-d", ReadArk(start, BitConverter.ToInt32(Header(), sizeAdress)));
        }

        /// <summary>
        /// Removes the folder and everything the test wrote in it.
        /// </summary>
        public void Dispose() { Directory.Delete(Dir, true); }
    }
}
