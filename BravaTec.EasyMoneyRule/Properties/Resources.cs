// The rule part's string resources: the two messages its code reads
// (EasyMoneyRule.TransactPayments.cs). Its resource file is not in the first commit; the texts
// are written here from the names.
namespace BravaTec.EasyMoneyRule.Properties
{
    internal static class Resources
    {
        /// <summary>A payment without an account.</summary>
        internal static string Exception_AccoutNameIsNull
        {
            get { return "帳戶名稱不可為空。"; }
        }

        /// <summary>A stored value that is no longer usable.</summary>
        internal static string ItemValue_AlreadyNotAvailable
        {
            get { return "此項資料已不可用。"; }
        }
    }
}
