namespace GH360
{
    /// <summary>
    /// Tools > Edit Tiernames: the eight tier names of locale.dtb.
    /// </summary>
    public class TierNamesForm : LocaleEditForm
    {
        public TierNamesForm()
        {
            TierNames tierNamesObj = new TierNames();
            tierNamesObj.PrepareVariables(localeDTBDecrypted);
            for (int i = 0; i < tierNamesObj.GetCount(); i++)
            {
                AddString("Tier " + (i + 1), tierNamesObj.GetName(i), tierNamesObj.GetLengthAdress(i), tierNamesObj.GetLength(i));
            }
            Text = "Edit Tiernames";
        }
    }
}
