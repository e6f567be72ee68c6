using model;

namespace JalvoVio
{
    public class AddressImport : TopBaseForm
    {
        public event MyDelegate.TempVoidNoparamHandler TempVoidNoparamEvent;
        public event MyDelegate.WriteContentHandler ShowDialogEvent;
    }
}
