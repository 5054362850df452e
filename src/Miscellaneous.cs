using System;
using System.Linq;
using System.Text;
namespace GH360
{
    public class Miscellaneous
    {
        public static byte[] dataStringKey = new byte[4] { 0x12, 0x00, 0x00, 0x00 };

        /// <summary>
        /// One 10-byte marker per message; row 0 is StarPowerReady and row 1 is SongFailed, and
        /// these rows must stay in step with the index used by every array and getter.
        /// </summary>
        public static byte[,] miscellaneousTreeNodeID = new byte[2, 10] {
            { 
                0x10, 0x00, 0x00, 0x00, //stringLength
                0x02, 0x00, //dummy
                0xAA, 0x04, //node
                0x00, 0x00 //dummy

             }, //StarPowerReady
            { 
                0x10, 0x00, 0x00, 0x00, //stringLength
                0x02, 0x00, //dummy
                0xAB, 0x04, //node
                0x00, 0x00 //dummy

             } //SongFailed
        };
        private ByteOperations byteOperationsObj;

        private int[] nodeStartAdress;

        private int[] dataStringLength;

        private int[] dataStringLengthStartAdress;
        private int[] dataStringStartAdress;

        private string[] dataStringASCII;

        private string[] miscellaneous;
        #region initiationFunction
        /// <summary>
        /// Load all searched miscellaneous names in the file and catch their string length and start and end addresses
        /// </summary>
        public Miscellaneous()
        {
            byteOperationsObj = new ByteOperations();
            // All arrays hold one slot per marker row; they stay zero or null until
            // PrepareMiscellaneousVariables is called.
            nodeStartAdress = new int[2];
            dataStringLength = new int[2];
            dataStringLengthStartAdress = new int[2];
            dataStringStartAdress = new int[2];
            dataStringASCII = new string[2];
            miscellaneous = new string[2];
        }
        #endregion
        #region getiFunctions
        /// <summary>
        /// Return the decoded ASCII string of StarPowerReady from the searched file
        /// </summary>
        public string GetStarPowerReady()
        {
            return miscellaneous[0];
        }

        /// <summary>
        /// Return the decoded ASCII string of SongFailed from the searched file
        /// </summary>
        public string GetSongFailed()
        {
            return miscellaneous[1];
        }

        /// <summary>
        /// Steps must run in this order: the node address feeds the length search, which fills
        /// dataStringLengthStartAdress before the start address is derived from it.
        /// </summary>
        public string GetMiscellaneousNames(byte[] searchIn, int index)
        {
            byte[] miscellaneousToSearch = GetTreeMiscellaneousNodeFromIndex(index);
            nodeStartAdress[index] = GetTreeNodeAdress(searchIn, miscellaneousToSearch);
            dataStringLength[index] = GetDataStringLength(searchIn, nodeStartAdress[index], index);
            dataStringStartAdress[index] = GetDataStringStartAdress(searchIn, nodeStartAdress[index], index);
            dataStringASCII[index] = GetMiscellaneousNameAsString(searchIn, dataStringStartAdress[index], dataStringLength[index]);

            return dataStringASCII[index];
        }
        /// <summary>
        /// Return the decoded start address of StarPowerReady from the searched file
        /// </summary>
        public int GetStarPowerReadyStartAdress()
        {
            return dataStringStartAdress[0];
        }

        /// <summary>
        /// Return the decoded start address of SongFailed from the searched file
        /// </summary>
        public int GetSongFailedStartAdress()
        {
            return dataStringStartAdress[1];
        }

        /// <summary>
        /// Return the string length value of StarPowerReady from the searched file
        /// </summary>
        public int GetStarPowerReadyLength()
        {
            return dataStringLength[0];
        }

        /// <summary>
        /// Return the string length value of SongFailed from the searched file
        /// </summary>
        public int GetSongFailedLength()
        {
            return dataStringLength[1];
        }
        /// <summary>
        /// Return the length byte address of StarPowerReady from the searched file
        /// </summary>
        public int GetStarPowerReadyLengthAdress()
        {
            // The length field is the 4 bytes just before the text, so this equals
            // dataStringLengthStartAdress[0].
            return dataStringStartAdress[0] - sizeof(int);
        }

        /// <summary>
        /// Return the length byte address of SongFailed from the searched file
        /// </summary>
        public int GetSongFailedLengthAdress()
        {
            return dataStringStartAdress[1] - sizeof(int);
        }
        #endregion
        #region setFunction
        #region privateSetFunction
        #region getiFunction
        private int GetTreeNodeAdress(byte[] searchIn, byte[] searchFor)
        {
            return byteOperationsObj.IndexOf(searchIn, searchFor);
        }

        private int GetDataStringLength(byte[] searchIn, int treeNodeAdress, int index)
        {
            // The search starts 16 bytes past the node match, so the 10-byte node marker itself is
            // skipped; the length field sits 4 bytes after the found 0x12 key. If the node or key
            // is missing, IndexOf's result feeds straight into these offsets.
            int dataStringIterator = byteOperationsObj.IndexOf(searchIn, dataStringKey, nodeStartAdress[index] + 16);
            dataStringLengthStartAdress[index] = dataStringIterator + 4;
            // Only the lowest byte of the 4-byte length field is read, so lengths of 256 or more
            // are cut to their low byte.
            return searchIn[dataStringLengthStartAdress[index]];
        }

        private int GetDataStringStartAdress(byte[] searchIn, int treeNodeAdress, int index)
        {
            // The text begins right after the 4-byte length field, e.g. key at 100 gives the
            // length at 104 and the text at 108.
            return dataStringLengthStartAdress[index] + sizeof(int);//4 bytes length
        }

        private string GetMiscellaneousNameAsString(byte[] searchIn, int startAdress, int length)
        {
            // Decodes exactly the stored length in bytes with UTF-7, so plain ASCII text comes
            // back unchanged.
            return Encoding.UTF7.GetString(searchIn, startAdress, length);
        }
        #endregion
        #endregion
        #region publicSetFunction
        /// <summary>
        /// Prepare every miscellaneous variable of the searched file
        /// </summary>
        public void PrepareMiscellaneousVariables(byte[] searchIn)
        {
            // The loop count comes from miscellaneous.Length, so every per-index array must be
            // sized the same as the marker table rows.
            for (int i = 0; i < miscellaneous.Length; ++i)
            {
                miscellaneous[i] = GetMiscellaneousNames(searchIn, i);
            }
        }
        #endregion
        #endregion
        #region privateHelperFunction
        /// <summary>
        /// Return the TreeNode of a miscellaneous with the index (the same as in file!)
        /// </summary>
        private byte[] GetTreeMiscellaneousNodeFromIndex(int index)
        {
            // Copies one row of the two-dimensional table into a flat array, since the byte search
            // takes a one-dimensional pattern.
            byte[] miscellaneousTemp = new byte[10]{
                miscellaneousTreeNodeID[index, 0],
                miscellaneousTreeNodeID[index, 1],
                miscellaneousTreeNodeID[index, 2],
                miscellaneousTreeNodeID[index, 3],
                miscellaneousTreeNodeID[index, 4],
                miscellaneousTreeNodeID[index, 5],
                miscellaneousTreeNodeID[index, 6],
                miscellaneousTreeNodeID[index, 7],
                miscellaneousTreeNodeID[index, 8],
                miscellaneousTreeNodeID[index, 9]
            };

            return miscellaneousTemp;
        }
        #endregion
    }
}
