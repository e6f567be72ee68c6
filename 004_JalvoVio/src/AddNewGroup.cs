using model;

namespace JalvoVio
{
    public class AddNewGroup : TopBaseForm
    {
        public event MyDelegate.TreeViewAddHandler AddTreeEvent;
    }
}
