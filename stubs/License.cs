// Stand-in for the licence check (the licence key reader that the real product links in).
// It always refuses: GetLicenseInformation answers 3 (licence error) for every function ID, and no
// key, setting or date makes it answer otherwise. ReadSettingInformation answers true, so the
// callers go on to the refusal instead of leaving their menus open.
namespace Privano.Neo
{
    public class License
    {
        /// <summary>
        /// Licence error, as the callers number it.
        /// </summary>
        private const int LicenseError = 3;

        public void SetLicenseProperty()
        {
        }

        public bool ReadSettingInformation()
        {
            return true;
        }

        public int GetLicenseInformation(int functionID, out int yyyymmdd)
        {
            yyyymmdd = 0;
            return LicenseError;
        }

        public string GetLicenseTypeName(int basic, int jx, int any, string title, bool isLogo)
        {
            return string.Empty;
        }
    }
}
