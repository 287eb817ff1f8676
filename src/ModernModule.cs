namespace LorveLio
{
    /// <summary>
    /// 功能菜单
    /// </summary>
    public enum ModernModule
    {
        /// <summary>
        /// 人员管理
        /// </summary>
        Personnel = 0,
        /// <summary>
        /// 收入管理
        /// </summary>
        Revenue = 1,
        /// <summary>
        /// 卡片管理
        /// </summary>
        VehicleCards = 2,
        /// <summary>
        /// 月票管理
        /// </summary>
        MonthlyTickets = 3,
        /// <summary>
        /// 门禁管理
        /// </summary>
        Access = 4,
        /// <summary>
        /// 系统设置
        /// </summary>
        System = 5
    }
}
