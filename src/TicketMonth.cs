/*
 * Plain data holder for one monthly-ticket record, mostly text fields plus DateTime start, end and
 * processing dates.
 */
using System;

namespace LorveLio
{
    public class TicketMonth
    {
        public string RowId { get; set; }
        public string Stt { get; set; }
        public string Id { get; set; }
        public string Digit { get; set; }
        public string TenKH { get; set; }
        public string CMND { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string CarKind { get; set; }
        public string IdPart { get; set; }
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
        public string Note { get; set; }
        public string Amount { get; set; }
        public string ChargesAmount { get; set; }
        public string Account { get; set; }
        public string Images { get; set; }
        public string DayUnlimit { get; set; }
        /// <summary>
        /// Set to the local time when the object is created unless a caller overwrites it.
        /// </summary>
        public DateTime ProcessDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Every new instance starts as true.
        /// </summary>
        public bool isTicketmoth { get; set; } = true;
    }
}
