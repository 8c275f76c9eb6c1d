using EltevanEntityLibrary.ServiceApiSurrogates;
using EltevanEntityLibrary.UtilEntities;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A transfer slip request: the season summary rows chosen, the summary options the caller keeps, and
    /// the page wanted.
    /// </summary>
    public class SEASON_SUMMARY_TRANSFER_FIS_S
    {
        public SEASON_SUMM[] SeasonSummary { get; set; }
        public object SummaryOptions { get; set; }
        public PAGE_IND PageInfo { get; set; }
    }
}
