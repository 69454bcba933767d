/*
 * Holds a fixed key string that callers read through the Key property, which has no setter.
 */
namespace DALTELIX.Models
{
    public class DESCryptoServiceProvider_Key
    {
        private string key = "CHANGEME";

        public DESCryptoServiceProvider_Key() { }

        public string Key
        {
            get { return key; }
        }
    }
}
