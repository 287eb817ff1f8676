namespace LorveLio
{
    public interface ICardCodeReceiver
    {
        /// <summary>
        /// 是否可接受卡号信息
        /// </summary>
        bool CanReceiveCardCode { get; }
        /// <summary>
        /// 接受卡号信息
        /// </summary>
        /// <param name="cardId"></param>
        void ReceiveCardCode(string cardId);
    }
}
