using System.Collections.Generic;
using model;

namespace JalvoVio
{
    public class RemindBirthday : TopBaseForm
    {
        public RemindBirthday(List<AddressBookModel> list)
        {
        }
    }
}
