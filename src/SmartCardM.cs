/*
 * Plain data holder for a card: a string Id, integer Identify and Type, a Using flag and a
 * SmartCardStatus.
 */
namespace LorveLio
{
    public class SmartCardM
    {
        public string Id { get; set; }
        public int Identify { get; set; }
        public int Type { get; set; }
        public bool Using { get; set; }
        public SmartCardStatus isExist { get; set; }
    }
}
