using model;

namespace JalvoVio
{
    public class AddressNewGroup : TopBaseForm
    {
        public event MyDelegate.TreeViewAddHandler AddTreeEvent;
    }
}
