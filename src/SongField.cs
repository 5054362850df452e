using System;
using System.Text;

namespace GH360
{
    /// <summary>
    /// Finds one named field of a song in the decrypted songs.dtb. The file is a row of nodes, one
    /// array per song in list order; each node is a 4-byte type and its payload: 0x10 an array
    /// (2-byte child count, 4-byte line id, then its children), 0x05 a symbol and 0x12 a string
    /// (4-byte length, then the bytes), 0x00 an integer (4 bytes). The field is the
    /// (field "text") array that is a direct child of the song array.
    /// </summary>
    public class SongField
    {
        public const int symbolType = 0x05;
        public const int arrayType = 0x10;
        public const int stringType = 0x12;

        private string fieldName;

        private int fieldLengthAdress;

        private int fieldLength;

        protected SongField(string fieldName)
        {
            this.fieldName = fieldName;
            fieldLengthAdress = 0;
            fieldLength = 0;
        }

        /// <summary>
        /// Return the decoded text of the field of the song with the index (the same as in file!)
        /// </summary>
        protected string GetField(byte[] searchIn, int index)
        {
            PrepareSongVariables(searchIn, index);
            return Encoding.Default.GetString(searchIn, GetFieldStartAdress(), fieldLength);
        }

        /// <summary>
        /// Prepare the length address and the length of the field of the song with the index
        /// </summary>
        public void PrepareSongVariables(byte[] searchIn, int index)
        {
            int songAdress = 0;
            for (int i = 0; i < index; i++)
            {
                songAdress = SkipNode(searchIn, songAdress);
            }

            int childAdress = songAdress + 10;
            int childCount = BitConverter.ToUInt16(searchIn, songAdress + 4);
            for (int i = 0; i < childCount; i++)
            {
                if (IsField(searchIn, childAdress))
                {
                    int stringAdress = SkipNode(searchIn, childAdress + 10);
                    fieldLengthAdress = stringAdress + sizeof(int);
                    fieldLength = BitConverter.ToInt32(searchIn, fieldLengthAdress);
                    return;
                }
                childAdress = SkipNode(searchIn, childAdress);
            }
            throw new FormatException("Song " + index + " has no " + fieldName + ".");
        }

        protected int GetFieldLengthAdress()
        {
            return fieldLengthAdress;
        }

        protected int GetFieldLength()
        {
            return fieldLength;
        }

        protected int GetFieldStartAdress()
        {
            return fieldLengthAdress + sizeof(int);//4 bytes length
        }

        /// <summary>
        /// True for an array that starts with the symbol fieldName followed by a string
        /// </summary>
        private bool IsField(byte[] searchIn, int adress)
        {
            if (BitConverter.ToInt32(searchIn, adress) != arrayType || BitConverter.ToUInt16(searchIn, adress + 4) < 2)
            {
                return false;
            }
            int symbolAdress = adress + 10;
            if (BitConverter.ToInt32(searchIn, symbolAdress) != symbolType)
            {
                return false;
            }
            int symbolLength = BitConverter.ToInt32(searchIn, symbolAdress + 4);
            string symbol = Encoding.ASCII.GetString(searchIn, symbolAdress + 8, symbolLength);
            int valueAdress = symbolAdress + 8 + symbolLength;
            return symbol == fieldName && BitConverter.ToInt32(searchIn, valueAdress) == stringType;
        }

        /// <summary>
        /// Return the address just past the node at adress
        /// </summary>
        private int SkipNode(byte[] searchIn, int adress)
        {
            int type = BitConverter.ToInt32(searchIn, adress);
            if (type == arrayType)
            {
                int childCount = BitConverter.ToUInt16(searchIn, adress + 4);
                adress += 10;
                for (int i = 0; i < childCount; i++)
                {
                    adress = SkipNode(searchIn, adress);
                }
                return adress;
            }
            if (type == symbolType || type == stringType)
            {
                return adress + 8 + BitConverter.ToInt32(searchIn, adress + 4);
            }
            return adress + 8;
        }
    }
}
