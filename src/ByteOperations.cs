using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace GH360
{
    public class ByteOperations
    {
        string dtbCryptTool;

        public ByteOperations()
        {
            dtbCryptTool = "DTBCrypt.exe";
        }

        /// <summary>
        /// Return the address of the first match of searchFor in searchIn, or -1 if there is none
        /// </summary>
        public int IndexOf(byte[] searchIn, byte[] searchFor)
        {
            return IndexOf(searchIn, searchFor, 0);
        }

        /// <summary>
        /// Return the address of the first match of searchFor in searchIn at or after startIndex, or -1 if there is none
        /// </summary>
        public int IndexOf(byte[] searchIn, byte[] searchFor, int startIndex)
        {
            for (int i = Math.Max(startIndex, 0); i <= searchIn.Length - searchFor.Length; i++)
            {
                int j = 0;
                while (j < searchFor.Length && searchIn[i + j] == searchFor[j])
                {
                    j++;
                }
                if (j == searchFor.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Copy size bytes from startAdress of the ark into outFile
        /// </summary>
        public void ReadFileFromArk(string arkPath, string outFile, int size, int startAdress)
        {
            byte[] data = new byte[size];
            BinaryReader reader = new BinaryReader(File.Open(arkPath, FileMode.Open, FileAccess.Read));
            reader.BaseStream.Seek(startAdress, SeekOrigin.Begin);
            reader.BaseStream.Read(data, 0, size);
            reader.Close();

            File.WriteAllBytes(outFile, data);
        }

        /// <summary>
        /// Write the bytes of inFile into the ark at startAdress, keeping the length of the ark
        /// </summary>
        public void WriteDataToArk(string arkPath, string inFile, int startAdress)
        {
            byte[] data = File.ReadAllBytes(inFile);
            BinaryWriter writer = new BinaryWriter(File.Open(arkPath, FileMode.Open, FileAccess.Write));
            writer.Seek(startAdress, SeekOrigin.Begin);
            writer.Write(data);
            writer.Flush();
            writer.Close();
        }

        public void DecryptDTBFile(string inFile, string outFile)
        {
            StartDTBCryptTool(" -d " + inFile + " " + outFile);
        }

        public void EncryptDTBFile(string inFile, string outFile)
        {
            StartDTBCryptTool(" -e " + inFile + " " + outFile);
        }

        private void StartDTBCryptTool(string arguments)
        {
            ProcessStartInfo PStartInfo = new ProcessStartInfo();
            PStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            PStartInfo.FileName = Application.StartupPath + "\\" + dtbCryptTool;
            // The paths come in already quoted from the callers.
            PStartInfo.Arguments = arguments;
            Process.Start(PStartInfo).WaitForExit();
        }
    }
}
