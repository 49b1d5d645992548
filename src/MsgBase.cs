/*
 * Envelope sent by MessengerHelper: the id it was sent under, plus its payload.
 */
namespace DalviTra
{
    public class MsgBase
    {
        public object msgId { get; set; }
        public object data { get; set; }
    }
}
