/*
 * Holds the last data server location and port as a plain object that LastOpenDataServerManager
 * reads and writes as XML.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataServer
{
    [Serializable]
    public class LastOpenDataServerOption
    {
        private String ServerLocationValue;
        private int ServicePortValue;
        public String ServerLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ServerLocationValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ServerLocationValue = value; }
        }
        public int ServicePort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ServicePortValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ServicePortValue = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LastOpenDataServerOption()
        {
            // These are the defaults whenever no file can be read: an empty location and port
            // 30622. XmlSerializer runs this parameterless constructor before applying stored
            // values, so absent elements keep these values.
            this.ServerLocation = String.Empty;
            this.ServicePort = 30622;
        }
    }
}
