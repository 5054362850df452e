/*
 * Edits strings of the decrypted locale.dtb in a dialog and saves them into the ark. A subclass
 * constructor reads localeDTBDecrypted, then calls AddString once per string with the position of
 * its length field and its old length. On Save, the changed strings are spliced into a new byte
 * array, which is then encrypted with the DTB crypt tool. The encrypted file is checked against
 * the size GH2 allows and written at the locale.dtb offset in the ark. SetArkPath must be called
 * before Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GH360
{
    /// <summary>
    /// The saving code shared by the locale.dtb editors: a text box per string, and a save that
    /// splices the changed strings into the decrypted locale.dtb that Prepare files left beside the
    /// program, encrypts it and writes it into the ark when it fits the room the header gives it.
    /// </summary>
    public class LocaleEditForm : Form
    {
        private GH2 gh2Obj;
        private ByteOperations byteOperationsObj;
        private string arkPath;
        private string locale;
        private string localeTmp;
        private string localeEncrypted;
        /// <summary>
        /// Loaded in the base constructor, which runs before a subclass constructor body, so
        /// subclasses can search it for their strings; the file must already exist beside the
        /// program or the constructor throws.
        /// </summary>
        protected byte[] localeDTBDecrypted;
        /// <summary>
        /// Parallel lists: entry i of each belongs to the same string, in the order AddString was
        /// called.
        /// </summary>
        private List<TextBox> stringBoxes;
        private List<string> originalStrings;
        /// <summary>
        /// Position of each string's 4-byte length field in the decrypted file; its text starts 4
        /// bytes later.
        /// </summary>
        private List<int> lengthAdresses;
        /// <summary>
        /// Byte length of each string as it was read, used to skip its old text when splicing.
        /// </summary>
        private List<int> lengths;
        private Button saveButton;
        private Button cancelButton;

        public LocaleEditForm()
        {
            gh2Obj = new GH2();
            byteOperationsObj = new ByteOperations();
            // Empty until SetArkPath; Save writes into whatever path is set.
            arkPath = "";
            locale = "locale.dtb";
            localeTmp = "locale_tmp.dtb";
            localeEncrypted = "locale_encrypted.dtb";
            localeDTBDecrypted = File.ReadAllBytes(Application.StartupPath + "\\" + locale);
            stringBoxes = new List<TextBox>();
            originalStrings = new List<string>();
            lengthAdresses = new List<int>();
            lengths = new List<int>();

            saveButton = new Button();
            saveButton.Size = new Size(90, 23);
            saveButton.Text = "     &Save";
            saveButton.Image = Properties.Resources.action_save;
            saveButton.ImageAlign = ContentAlignment.MiddleLeft;
            saveButton.Click += new EventHandler(saveButton_Click);

            cancelButton = new Button();
            cancelButton.Size = new Size(90, 23);
            cancelButton.Text = "     &Cancel";
            cancelButton.Image = Properties.Resources.cancel;
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            // Closes the dialog with Cancel and nothing written; setting CancelButton below makes
            // Escape do the same.
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(384, 47);
            PlaceButtons();
        }

        public void SetArkPath(string arkPath)
        {
            this.arkPath = arkPath;
        }

        /// <summary>
        /// Add a labelled text box for the string whose length field is at lengthAdress
        /// </summary>
        protected void AddString(string label, string text, int lengthAdress, int length)
        {
            // Rows are 26 pixels apart: the third string (Count 2) sits at 64, the window grows to
            // 64 + 26 + 35 = 125 high, and the buttons move to 90.
            int top = 12 + 26 * stringBoxes.Count;
            Label nameLabel = new Label();
            nameLabel.Location = new Point(12, top + 3);
            nameLabel.AutoSize = true;
            nameLabel.Text = label + " :";

            TextBox stringBox = new TextBox();
            stringBox.Location = new Point(138, top);
            stringBox.Size = new Size(234, 20);
            // Limits the typed characters, while the saved length is the byte count of the encoded
            // text.
            stringBox.MaxLength = 255;
            stringBox.Text = text;

            Controls.Add(nameLabel);
            Controls.Add(stringBox);
            stringBoxes.Add(stringBox);
            originalStrings.Add(text);
            lengthAdresses.Add(lengthAdress);
            lengths.Add(length);
            ClientSize = new Size(384, top + 26 + 35);
            PlaceButtons();
        }

        private void PlaceButtons()
        {
            saveButton.Location = new Point(186, ClientSize.Height - 35);
            cancelButton.Location = new Point(282, ClientSize.Height - 35);
        }

        /// <summary>
        /// Splice each changed string into locale.dtb, encrypt it and write it into the ark.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The strings are spliced in file order, each copy resuming after the old text, so an
            // earlier splice shifts the later ones.
            List<int> order = new List<int>();
            // Only strings whose text differs from what was loaded are spliced; with none changed,
            // the file is copied unchanged and is still encrypted and written.
            for (int i = 0; i < stringBoxes.Count; i++)
            {
                if (stringBoxes[i].Text != originalStrings[i])
                {
                    order.Add(i);
                }
            }
            order.Sort((a, b) => lengthAdresses[a].CompareTo(lengthAdresses[b]));

            MemoryStream newLocale = new MemoryStream();
            int startAdress = 0;
            foreach (int i in order)
            {
                // Copies the untouched bytes up to the length field. Example: a field at 100
                // holding 16, changed to "Ready": bytes 0 to 99 are copied, then the length 5 and
                // the five bytes, and copying resumes at 100 + 4 + 16 = 120, so the file ends up
                // 11 bytes shorter.
                newLocale.Write(localeDTBDecrypted, startAdress, lengthAdresses[i] - startAdress);
                byte[] text = Encoding.Default.GetBytes(stringBoxes[i].Text);
                // The length field takes the encoded byte count, not the character count.
                newLocale.Write(BitConverter.GetBytes(text.Length), 0, sizeof(int));
                newLocale.Write(text, 0, text.Length);
                startAdress = lengthAdresses[i] + sizeof(int) + lengths[i];
            }
            // Copies everything after the last spliced string, or the whole file when nothing
            // changed.
            newLocale.Write(localeDTBDecrypted, startAdress, localeDTBDecrypted.Length - startAdress);

            File.WriteAllBytes(Application.StartupPath + "\\" + localeTmp, newLocale.ToArray());
            // Removing the old encrypted file first means the size check below measures only what
            // the tool has just written; if the tool writes nothing, FileInfo.Length throws
            // instead.
            File.Delete(Application.StartupPath + "\\" + localeEncrypted);
            byteOperationsObj.EncryptDTBFile("\"" + Application.StartupPath + "\\" + localeTmp + "\"", "\"" + Application.StartupPath + "\\" + localeEncrypted + "\"");

            FileInfo theFile = new FileInfo(Application.StartupPath + "\\" + localeEncrypted);
            if (theFile.Length > gh2Obj.GetLocaleDTBSize())
            {
                File.Delete(Application.StartupPath + "\\" + localeTmp);
                File.Delete(Application.StartupPath + "\\" + localeEncrypted);
                MessageBox.Show("Locale.dtb is too big and won't fit in the ark, nothing was saved. Use shorter texts.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // WriteDataToArk opens the ark without truncating, so a shorter file leaves the ark's
            // old bytes after it in place.
            byteOperationsObj.WriteDataToArk(arkPath, Application.StartupPath + "\\" + localeEncrypted, gh2Obj.GetLocaleDTBStartAdressInARK());
            // The working copy follows the ark, so the next editor starts from the saved strings.
            File.Delete(Application.StartupPath + "\\" + locale);
            // File.Move fails when the target exists, hence the delete before it.
            File.Move(Application.StartupPath + "\\" + localeTmp, Application.StartupPath + "\\" + locale);
            File.Delete(Application.StartupPath + "\\" + localeEncrypted);
            // Lets a caller of ShowDialog tell a save from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
