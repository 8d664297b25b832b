/*
 * Declares an empty public class whose only member is a constructor that takes no arguments and
 * does nothing.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BravaTec.EasyMoney.Modules.Analysis
{
    public class CommonDefine
    {
        public CommonDefine() { }
    }
}
