namespace GH360
{
    /// <summary>
    /// Tools > Edit Miscellaneous: the Star Power Ready and Song Failed messages of locale.dtb.
    /// </summary>
    public class MiscellaneousForm : LocaleEditForm
    {
        public MiscellaneousForm()
        {
            Miscellaneous miscellaneousObj = new Miscellaneous();
            miscellaneousObj.PrepareMiscellaneousVariables(localeDTBDecrypted);
            AddString("Star Power Ready", miscellaneousObj.GetStarPowerReady(), miscellaneousObj.GetStarPowerReadyLengthAdress(), miscellaneousObj.GetStarPowerReadyLength());
            AddString("Song Failed", miscellaneousObj.GetSongFailed(), miscellaneousObj.GetSongFailedLengthAdress(), miscellaneousObj.GetSongFailedLength());
            Text = "Edit Miscellaneous";
        }
    }
}
