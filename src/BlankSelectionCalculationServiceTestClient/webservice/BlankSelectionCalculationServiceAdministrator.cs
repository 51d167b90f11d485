/*
 * Keeps one lazily built web service client whose address comes from the user-scoped WebServiceUrl
 * setting instead of the generated default; destroyInstance drops it so the next instance call
 * builds a fresh client and rereads the setting.
 */
using BlankSelectionCalculationServiceTestClient.Properties;

namespace BlankSelectionCalculationServiceTestClient.webservice
{
    public class BlankSelectionCalculationServiceAdministrator : BlankSelectionCalculationServiceService
    {
        private static BlankSelectionCalculationServiceAdministrator _instance = null;

        /// <summary>
        /// This method provides a singleton instance of the web service client
        /// </summary>
        public static BlankSelectionCalculationServiceAdministrator instance()
        {
            if (_instance == null)
            {
                _instance = new BlankSelectionCalculationServiceAdministrator();
                // Set after construction because the base constructor assigns its own fixed
                // address.
                _instance.Url = Settings.Default.WebServiceUrl;
            }
            return _instance;
        }

        public static BlankSelectionCalculationServiceAdministrator destroyInstance()
        {
            if (_instance != null)
            {
                _instance = null;
            }
            return null;
        }

    }
}
