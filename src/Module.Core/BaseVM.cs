/*
 * Base view-model with a LoadData hook that does nothing unless overridden.
 */
using GalaSoft.MvvmLight;

namespace Module.Core
{
    public class BaseVM : ViewModelBase
    {
        public virtual void LoadData()
        {
        }
    }
}
