using DalviTra;
using GalaSoft.MvvmLight.Messaging;

namespace Common
{
    /// <summary>
    /// 消息发送: every view-model that registered msgId gets the message in ProcessEvent.
    /// </summary>
    public static class MessengerHelper
    {
        public static void Send(object msgId, object data)
        {
            Messenger.Default.Send(new MsgBase { msgId = msgId, data = data }, msgId);
        }
    }
}
