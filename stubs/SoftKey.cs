// Stand-in for the USB hardware key's driver wrapper. The key is a device that cannot be had
// here: this stand-in finds no key, so every check made through it answers "no match".
namespace BravaTec.EasyMoneyBasic.USBKey
{
    public class SoftKey
    {
        /// <summary>Looks for a key from the given start; any nonzero answer means none found.</summary>
        public int FindPort(int start, ref string keyPath)
        {
            keyPath = string.Empty;
            return -1;
        }

        /// <summary>Nonzero means the key does not match.</summary>
        public int SinglePCCheckKeyByEncstring()
        {
            return -1;
        }

        /// <summary>Nonzero means the key does not match.</summary>
        public int ServerCheckKeyByEncstring()
        {
            return -1;
        }
    }
}
