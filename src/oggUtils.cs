using System;
using System.Text;
using System.IO;

namespace GH360
{
    class oggUtils
    {
        ByteOperations byteOperationsObj;
        string songname;
        string artist;

        public oggUtils() 
        {
            byteOperationsObj = new ByteOperations();
            songname = "";
            artist = "";
        }

        public void FetchIDTagsFromOgg(string pathAndFilename)
        {
            songname = PrepareIDTag(pathAndFilename, "TITLE");//"TITLE" is the label of the title tag in an ogg file
            artist   = PrepareIDTag(pathAndFilename, "ARTIST");//"ARTIST" is the label of the artist tag in an ogg file
        }

        private string PrepareIDTag(string pathAndFilename, string tagName)
        {
            // The trailing "=" stops a match on longer labels that start with the same name.
            tagName = tagName + "=";//Needed for search

            //Store file in byte array
            byte[] byteFile = File.ReadAllBytes(pathAndFilename);
            
            //Opening file
            StreamReader s = new StreamReader(pathAndFilename);
            //Variables for metadata block parser
            long indexOfLabel = 0;
            int tagLength = 0;
            byte[] bytePattern;//byte pattern of the tagname var.
            bytePattern = System.Text.Encoding.Default.GetBytes(tagName);//convert tag label into byte pattern, t/i/t/l/e/=
            // Takes the first match in the whole file, compared byte for byte, so upper case
            // matters.
            indexOfLabel = byteOperationsObj.IndexOf(byteFile, bytePattern);//Search position of tag label
            // A comment's own label follows the top byte of its length field, a zero. A match
            // inside a longer label, such as ARTIST= in ALBUMARTIST=, follows a letter and is
            // skipped.
            while (indexOfLabel > 0 && byteFile[indexOfLabel - 1] != 0)
            {
                indexOfLabel = byteOperationsObj.IndexOf(byteFile, bytePattern, (int)indexOfLabel + 1);
            }
            // The 4-byte length field sits directly before the label, so a match before offset 4
            // has no room for it.
            if(indexOfLabel == (-1) || indexOfLabel < 4)
            {
                //Couldn't find a tag..
                s.Close();
                return "";
            }

            //Read the length field stored in front of the tag
            s.BaseStream.Seek(indexOfLabel - 4, SeekOrigin.Begin);
            // Vorbis comment lengths are 32-bit little-endian; the length counts the label and the
            // value together.
            tagLength = new BinaryReader(s.BaseStream).ReadInt32();//and get tag length
            // A length shorter than the label would make the value size negative.
            if(tagLength < tagName.Length)
            {
                //Length field can't hold the tag label
                s.Close();
                return "";
            }

            // Value size is the length minus the label, e.g. "TITLE=Song" has length 10 and the
            // label "TITLE=" is 6, leaving 4 bytes.
            byte[] tagValueBytes = new byte[tagLength - tagName.Length];//copying X bytes from len
            s.BaseStream.Seek(indexOfLabel + tagName.Length, SeekOrigin.Begin);//Seeking tag value
            s.BaseStream.Read(tagValueBytes, 0, tagLength - tagName.Length);//Reading tag value
            s.Close();

            return (System.Text.Encoding.UTF8.GetString(tagValueBytes));//Return tag value, which Vorbis stores as UTF-8
        }

        //     GET

        public string GetArtist()
        {
            return artist;
        }
        public string GetSongname()
        {
            return songname;
        }
    }
}
