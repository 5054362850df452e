/*
 * Reads and writes 32-bit size values at fixed offsets in a decrypted working copy of a header
 * file, and returns fixed start offsets in the archive. An external tool in the startup folder
 * decrypts a given header into that working copy and encrypts the copy back into a second file.
 * DecryptMainHDRFile must run before any size read or write, because those open the working copy
 * with FileMode.Open, which throws if the file is missing. EncryptMainHDRFile then picks up any
 * written size, and RemoveTempGH2Files deletes only the working copy.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace GH360
{
    class GH2
    {
        /// <summary>
        /// Byte offset in the decrypted header of the songs size, read by GetSongsDTBSize and
        /// overwritten by WriteSongsDTBSize.
        /// </summary>
        int songsDTBSizeAdressInHDR;
        /// <summary>
        /// Offset into the archive that is only handed to callers; this class never opens the
        /// archive.
        /// </summary>
        int songsDTBStartAdressInARK;
        /// <summary>
        /// File names resolved against Application.StartupPath in every method that uses them.
        /// </summary>
        string hdrEncrypted;
        string hdrDecrypted;

        /// <summary>
        /// Read only by GetLocaleDTBSize; no method here writes the locale size.
        /// </summary>
        int localeDTBSizeAdressInHDR;
        int localeDTBStartAdressInARK;

        public GH2()
        {
            songsDTBSizeAdressInHDR = 278682;
            songsDTBStartAdressInARK = 719102;

            hdrDecrypted = "main_decrypted.hdr";
            hdrEncrypted = "main_encrypted.hdr";

            localeDTBSizeAdressInHDR = 322682;
            localeDTBStartAdressInARK = 1158426;
        }

        public int GetLocaleDTBStartAdressInARK()
        {
            return localeDTBStartAdressInARK;
        }
        public int GetSongsDTBStartAdressInARK()
        {
            return songsDTBStartAdressInARK;
        }

        public int GetLocaleDTBSize()
        {
            int DTB_SIZE;
            using (BinaryReader reader = new BinaryReader(File.Open(Application.StartupPath + "\\" + hdrDecrypted, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Seek(localeDTBSizeAdressInHDR, SeekOrigin.Begin);
                // BinaryReader reads four little-endian bytes, so 00 10 00 00 gives 4096.
                DTB_SIZE = reader.ReadInt32();
                reader.Close();
            }

            return DTB_SIZE;
        }

        public int GetSongsDTBSize()
        {
            int DTB_SIZE;
            using (BinaryReader reader = new BinaryReader(File.Open(Application.StartupPath + "\\" + hdrDecrypted, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Seek(songsDTBSizeAdressInHDR, SeekOrigin.Begin);
                DTB_SIZE = reader.ReadInt32();
                reader.Close();
            }

            return DTB_SIZE;
        }

        public void WriteSongsDTBSize(int newSize)
        {
            byte[] DTB_SIZE_BYTE;
            // On a little-endian machine these four bytes match the layout that ReadInt32 reads
            // back.
            DTB_SIZE_BYTE = BitConverter.GetBytes(newSize);

            // FileMode.Open with write access does not truncate, so only the four bytes at the
            // offset change.
            BinaryWriter writer = new BinaryWriter(File.Open(Application.StartupPath + "\\" + hdrDecrypted, FileMode.Open, FileAccess.Write));
            writer.Seek(songsDTBSizeAdressInHDR, SeekOrigin.Begin);
            writer.Write(DTB_SIZE_BYTE);
            writer.Flush();
            writer.Close();
        }

        public void DecryptMainHDRFile(string HDRPath)
        {
            ProcessStartInfo PStartInfo = new ProcessStartInfo();
            PStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            PStartInfo.FileName = Application.StartupPath + "\\GH2Crypt.exe";
            // Both paths are quoted so spaces in folder names stay inside one argument.
            PStartInfo.Arguments = " -n -d \"" + HDRPath + "\" " + "\"" + Application.StartupPath + "\\" + hdrDecrypted + "\"";
            // Waits for the tool, so the decrypted file is complete when a read follows.
            Process.Start(PStartInfo).WaitForExit();
        }
        public void EncryptMainHDRFile()
        {
            ProcessStartInfo PStartInfo = new ProcessStartInfo();
            PStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            PStartInfo.FileName = Application.StartupPath + "\\GH2Crypt.exe";
            // Encrypts the working copy, including any size written before this call.
            PStartInfo.Arguments = " -n -e \"" + Application.StartupPath + "\\" + hdrDecrypted + "\" " + "\"" + Application.StartupPath + "\\" + hdrEncrypted + "\"";
            Process.Start(PStartInfo).WaitForExit();
        }

        public void RemoveTempGH2Files()
        {
            if (File.Exists(Application.StartupPath + "\\" + hdrDecrypted))
            {
                File.Delete(Application.StartupPath + "\\" + hdrDecrypted);
            }
        }
    }
}
