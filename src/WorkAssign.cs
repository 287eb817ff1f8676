/*
 * Plain settable record of an id, computer, user name, start time and status, with no logic.
 */
using System;

namespace LorveLio
{
    public class WorkAssign
    {
        public string Id { get; set; }
        public string Computer { get; set; }
        public string UserName { get; set; }
        public DateTime TimeStart { get; set; }
        public WorkAssignStatus Status { get; set; }
    }
}
