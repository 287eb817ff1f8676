/*
 * Carries the single setcard settings row as strings; SetCardProcess.getSetCard fills it and
 * updateSetCard writes it back, parsing the numbers and flags.
 */
namespace LorveLio
{
    public class SetCard
    {
        public string Title { get; set; }
        public string Kind { get; set; }
        public string IsGetMoneyTicket { get; set; }
        public string IsEmSaveLostTicket { get; set; }
        public string IsSeeReport { get; set; }
        public string NumberOfDay { get; set; }
        public string LostCard { get; set; }
        public string TotalSpace { get; set; }
        public string TicketSpace { get; set; }
        /// <summary>
        /// Read from and saved to the TicketLimitDay column.
        /// </summary>
        public string TicketLimit { get; set; }
        public string NightLitmit { get; set; }
        public string TitleReport { get; set; }
        public string Logo { get; set; }
    }
}
