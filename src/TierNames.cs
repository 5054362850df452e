using System;
using System.Text;

namespace GH360
{
    /// <summary>
    /// The tier names of locale.dtb, found the way Miscellaneous finds its messages: a node marker
    /// per name, the 0x12 string after it, its length field and its text. Difficulties reuses the
    /// same lookup with its own table.
    /// </summary>
    public class TierNames
    {
        /// <summary>
        /// One 10-byte marker per tier, Tier 1 to Tier 8: the array type, 2 children and the line
        /// id. The line ids of the retail locale.dtb are not known here: 0x0480 to 0x0487 are
        /// placeholders.
        /// </summary>
        public static byte[,] tierNamesTreeNodeID = new byte[8, 10] {
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x80, 0x04, 0x00, 0x00 }, //Tier1
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x81, 0x04, 0x00, 0x00 }, //Tier2
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x82, 0x04, 0x00, 0x00 }, //Tier3
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x83, 0x04, 0x00, 0x00 }, //Tier4
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x84, 0x04, 0x00, 0x00 }, //Tier5
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x85, 0x04, 0x00, 0x00 }, //Tier6
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x86, 0x04, 0x00, 0x00 }, //Tier7
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x87, 0x04, 0x00, 0x00 }  //Tier8
        };

        private ByteOperations byteOperationsObj;

        private byte[,] treeNodeID;

        private int[] dataStringLength;

        private int[] dataStringStartAdress;

        private string[] names;

        public TierNames() : this(tierNamesTreeNodeID)
        {
        }

        protected TierNames(byte[,] treeNodeID)
        {
            byteOperationsObj = new ByteOperations();
            this.treeNodeID = treeNodeID;
            dataStringLength = new int[treeNodeID.GetLength(0)];
            dataStringStartAdress = new int[treeNodeID.GetLength(0)];
            names = new string[treeNodeID.GetLength(0)];
        }

        public int GetCount()
        {
            return names.Length;
        }

        public string GetName(int index)
        {
            return names[index];
        }

        public int GetStartAdress(int index)
        {
            return dataStringStartAdress[index];
        }

        public int GetLength(int index)
        {
            return dataStringLength[index];
        }

        public int GetLengthAdress(int index)
        {
            return dataStringStartAdress[index] - sizeof(int);
        }

        /// <summary>
        /// Find every name of the table in the searched file
        /// </summary>
        public void PrepareVariables(byte[] searchIn)
        {
            for (int i = 0; i < names.Length; ++i)
            {
                byte[] node = new byte[10];
                for (int j = 0; j < node.Length; j++)
                {
                    node[j] = treeNodeID[i, j];
                }
                // The string key is searched past the marker; the length field follows the key and
                // the text follows the length field.
                int nodeStartAdress = byteOperationsObj.IndexOf(searchIn, node);
                int dataStringLengthStartAdress = byteOperationsObj.IndexOf(searchIn, Miscellaneous.dataStringKey, nodeStartAdress + 16) + 4;
                dataStringLength[i] = BitConverter.ToInt32(searchIn, dataStringLengthStartAdress);
                dataStringStartAdress[i] = dataStringLengthStartAdress + sizeof(int);
                names[i] = Encoding.UTF7.GetString(searchIn, dataStringStartAdress[i], dataStringLength[i]);
            }
        }
    }

    /// <summary>
    /// The four difficulty names of locale.dtb, Easy to Expert, found with the lookup of TierNames.
    /// </summary>
    public class Difficulties : TierNames
    {
        /// <summary>
        /// The line ids of the retail locale.dtb are not known here: 0x0490 to 0x0493 are
        /// placeholders.
        /// </summary>
        public static byte[,] difficultiesTreeNodeID = new byte[4, 10] {
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x90, 0x04, 0x00, 0x00 }, //Easy
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x91, 0x04, 0x00, 0x00 }, //Medium
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x92, 0x04, 0x00, 0x00 }, //Hard
            { 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x93, 0x04, 0x00, 0x00 }  //Expert
        };

        public Difficulties() : base(difficultiesTreeNodeID)
        {
        }
    }
}
