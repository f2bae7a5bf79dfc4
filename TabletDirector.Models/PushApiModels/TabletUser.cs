/*
 * Tablet user name, full name and passkey, held as plain strings with no checks.
 */
namespace TabletDirector.Models.PushApiModels
{
    public class TabletUser
    {
        public string UserName { get; set; }

        public string FullName { get; set; }

        public string Passkey { get; set; }
    }
}
