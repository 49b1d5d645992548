using CommonUtil;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DalviTra
{
    /// <summary>
    /// Base of the shapes' view-models shown in the editor's frame.
    /// </summary>
    public class ShapeBaseWithCtrlBarVM : ViewModelBase, IShapeBaseVM
    {
        public Shape Shape { get; set; }

        /// <summary>
        /// One for each of the 9 handles of the editor's frame.
        /// </summary>
        public Visibility[] ThumbVisibilities { get; } = Enumerable.Repeat(Visibility.Visible, 9).ToArray();

        /// <summary>
        /// Messages sent with MessengerHelper under these ids reach ProcessEvent.
        /// </summary>
        public void Register(List<object> msgIds)
        {
            foreach (var msgId in msgIds)
                Messenger.Default.Register<MsgBase>(this, msgId, ProcessEvent);
        }

        public virtual void ProcessEvent(MsgBase msg)
        {
        }

        public virtual void OnDataLoaded()
        {
        }
    }
}
