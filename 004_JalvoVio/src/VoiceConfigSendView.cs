using System.Collections.Generic;
using model;

namespace JalvoVio
{
    public class VoiceConfigSendView : TopBaseForm
    {
        public MyDelegate.UpdateProgressHandler updateProgressEvent;
        public MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;
        public bool b;

        public VoiceConfigSendView(List<string> contents, List<string> phones)
        {
        }
    }
}
