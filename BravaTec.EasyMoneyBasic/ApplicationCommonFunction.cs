/*
 * Converts OleDb parameter arrays to and from the Remoting.OleDbParameter form, one element at a
 * time, keeping length and order. Each direction relies only on the Remoting type's constructor or
 * its ToOleDbParameter method.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic
{
    public static class ApplicationCommonFunction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OleDbParameter[] RemotingOleDbParameterToOleDbParameter(Remoting.OleDbParameter[] SourceRemotingOleDbParameter)
        {
            OleDbParameter[] OleDbParameters;
            // The result has the same length and order as the source. An empty input gives an
            // empty array, while a null array or null element throws NullReferenceException.
            OleDbParameters = new OleDbParameter[SourceRemotingOleDbParameter.Length];
            for (int i = 0; i < SourceRemotingOleDbParameter.Length; i++)
            {
                OleDbParameters[i] = SourceRemotingOleDbParameter[i].ToOleDbParameter();
            }
            return OleDbParameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Remoting.OleDbParameter[] OleDbParameterToRemotingOleDbParameter(OleDbParameter[] SourceOleDbParameter)
        {
            Remoting.OleDbParameter[] RemotingOleDbParameters;
            RemotingOleDbParameters = new Remoting.OleDbParameter[SourceOleDbParameter.Length];
            for (int i = 0; i < SourceOleDbParameter.Length; i++)
            {
                // Each element is wrapped by the Remoting constructor, which is the reverse of the
                // ToOleDbParameter call used above.
                RemotingOleDbParameters[i] = new Remoting.OleDbParameter(SourceOleDbParameter[i]);
            }
            return RemotingOleDbParameters;
        }

    }
}
