/*
 * Holds one stored fee-formula record, keyed by formula ID and vehicle type (IdPart), with every
 * value but GetTicketMoney kept as a string; the combined-formula form fills those strings before
 * saving and parses the numeric ones back, reading unparsable ones as 0.
 */
namespace LorveLio
{
    public class Computer
    {
        public string ID { get; set; }
        public string IdPart { get; set; }
        public string Normal1 { get; set; }
        public string Normal2 { get; set; }
        public string Normal3 { get; set; }
        public string Night { get; set; }
        public string HourBegin { get; set; }
        public string HourEnd { get; set; }
        public string PhuThuBD { get; set; }
        public string PhuThuKT { get; set; }
        public string PhuThuCost { get; set; }
        /// <summary>
        /// The combined-formula form writes "1", "2" or "0" here, and shows anything other than "1"
        /// or "2" as "0".
        /// </summary>
        public string IsCongDon { get; set; }
        public string UnitTicketLimit { get; set; }
        public string MoneyTicketLimit { get; set; }
        public bool GetTicketMoney { get; set; }
    }
}
