/*
 * Lists each difficulty name read from the decrypted locale.dtb in the inherited editor, with its
 * length address and length.
 */
namespace GH360
{
    /// <summary>
    /// Tools > Edit Difficulties: the four difficulty names of locale.dtb.
    /// </summary>
    public class DifficultiesForm : LocaleEditForm
    {
        /// <summary>
        /// Indexed by the loop's i, so it needs as many entries as GetCount returns: four.
        /// </summary>
        private static string[] difficultyLabels = new string[] { "Easy", "Medium", "Hard", "Expert" };

        public DifficultiesForm()
        {
            Difficulties difficultiesObj = new Difficulties();
            difficultiesObj.PrepareVariables(localeDTBDecrypted);
            for (int i = 0; i < difficultiesObj.GetCount(); i++)
            {
                AddString(difficultyLabels[i], difficultiesObj.GetName(i), difficultiesObj.GetLengthAdress(i), difficultiesObj.GetLength(i));
            }
            Text = "Edit Difficulties";
        }
    }
}
