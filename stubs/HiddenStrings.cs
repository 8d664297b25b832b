// Stand-in for the obfuscator's string getter that Patch0312DataSet reads its table and data-set
// names through. Those strings are hidden: this stand-in decodes nothing and throws, so every
// step that makes a Patch0312DataSet fails.
namespace Tn4rSt4Pe4vcfCh0Xn
{
    internal static class gLPh42DhjA0q7pi1iY
    {
        internal static string rYSlF4Daws(int index)
        {
            throw new System.NotSupportedException("Hidden string " + index + " is not decoded.");
        }
    }
}
