/*
 * Holds the upper-case argument keys that Main compares against each upper-cased key.
 */
namespace CR_Print.Constants
{
    class ParamConstants
    {
        public const string DatabaseConfig = "/CONF";
        public const string CrystalReportJob = "/CRJ";
        public const string FilePath = "/FILEPATH";
    }
}
