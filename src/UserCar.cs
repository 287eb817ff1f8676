/*
 * Plain data holder for a staff account; SetCardProcess.updateSetCard writes NameUser into its log
 * entries.
 */
namespace LorveLio
{
    public class UserCar
    {
        public string Id { get; set; }
        public string NameUser { get; set; }
        public string Account { get; set; }
        public string Pass { get; set; }
        public string IdFunct { get; set; }
        public bool Sex { get; set; }
        public bool Working { get; set; }
        public UserCarStatus Status { get; set; }
    }
}
