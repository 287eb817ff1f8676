/*
 * Mutable record of auto-properties only: string identifiers and texts, two DateTime values, four
 * image strings, and TicketMonth, SmartCardM and CarStatus members. It does no validation or
 * computation.
 */
using System;

namespace LorveLio
{
    public class Car
    {
        public string Id { get; set; }
        public string IdIn { get; set; }
        public string IdOut { get; set; }
        public string Digit { get; set; }
        /// <summary>
        /// As a DateTime, an unset value is DateTime.MinValue rather than null, so a missing time
        /// looks like that value.
        /// </summary>
        public DateTime TimeStart { get; set; }
        public DateTime TimeEnd { get; set; }
        /// <summary>
        /// Held as text, so any sum or comparison must parse it first.
        /// </summary>
        public string Cost { get; set; }
        public string IdPart { get; set; }
        public string Part { get; set; }
        public string PartName { get; set; }
        public string Seri { get; set; }
        public string IdTicketMonth { get; set; }
        public TicketMonth ticketMonth { get; set; }
        public SmartCardM smartCard { get; set; }
        public string Image { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string Image4 { get; set; }
        public string MatThe { get; set; }
        public string Computer { get; set; }
        public string Note { get; set; }
        public CarStatus carStatus { get; set; }
    }
}
