/*
 * Progress message tagged with an event kind that is fixed in the constructor and exposed
 * read-only through Event. The public payload fields are set independently, and unset ones keep
 * their defaults.
 */
namespace Tool.BaseClass
{
    public class ReportProgress
    {
        public Begin Begin;
        public DeleteError DeleteError;
        public Error Error;
        public Message Message;

        private MyEnum.MyEvent _event;
        public UiEnd UiEnd;
        public UiEndError UiEndError;
        public UiStart UiStart;
        public UnAuthorize UnAuthorize;

        public ReportProgress(MyEnum.MyEvent myEvent)
        {
            this._event = myEvent;
        }

        public MyEnum.MyEvent Event
        {
            get
            {
                return this._event;
            }
        }
    }
}
