/*
 * Message ids; MessengerHelper.Send and Register must use the same string to match.
 */
namespace DalviTra
{
    /// <summary>
    /// 消息id
    /// </summary>
    public static class CommonEvents
    {
        public const string ClickInfo = "ClickInfo";
    }
}
