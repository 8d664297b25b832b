/*
 * Hands out the rule service objects either as local instances or as remoting proxies, chosen by
 * ApplicationCommonData.OpenDataMode each time an accessor is called. The remote address prefix is
 * built once in the constructor from the server location and port. Each accessor appends the
 * requested type's short name to that prefix to form the object URI, and callers use the returned
 * object the same way in both modes.
 */
namespace BravaTec.EasyMoneyRule
{
    using System;
    using BravaTec.EasyMoneyBasic;
    using System.Runtime.Remoting;
    using Configuration = BravaTec.EasyMoneyBasic.Configuration;
    using System.Data.OleDb;
    using BravaTec.EasyMoneyData;
    using System.Runtime.Remoting.Messaging;

    /// <summary>
    /// 为客户端提供本地和网络访问DataService的统一接口
    /// </summary>
    public class RuleService:IDisposable
    {
        #region member variable defination

        /// <summary>
        /// This is fixed at construction, so a later change to ServerLocation or OpenNetPort needs
        /// a new RuleService.
        /// </summary>
        string RemoteObjectString;

        #endregion

        #region RemotingEnviromentCheck

        /// <summary>
        /// 为客户端提供本地和网络访问RemotingEnviromentCheck的统一接口
        /// </summary>
        public RuleModule.RemotingEnviromentCheck RemotingEnviromentCheck()
        {
            // A local instance is created first and remains the result if the mode is neither
            // LocalFile nor NetworkFile. The LocalFile case replaces it with another local
            // instance.
            RuleModule.RemotingEnviromentCheck ResultObject = new RuleModule.RemotingEnviromentCheck();
            switch (ApplicationCommonData.OpenDataMode)
            {
                case Configuration.LastOpenDataMode.OpenDataMode.LocalFile:
                    ResultObject = new RuleModule.RemotingEnviromentCheck();
                    break;
                case Configuration.LastOpenDataMode.OpenDataMode.NetworkFile:
                    // Activator.GetObject only builds a proxy for the URI and contacts the server
                    // when a method is first called, so a wrong address shows up at that call, not
                    // here. The URI is the prefix followed by the type's short name; for a prefix
                    // P it is P plus 'RemotingEnviromentCheck'.
                    ResultObject = (RuleModule.RemotingEnviromentCheck)Activator.GetObject(
                        typeof(RuleModule.RemotingEnviromentCheck), this.RemoteObjectString + typeof(RuleModule.RemotingEnviromentCheck).Name);
                    break;
            }
            return (ResultObject);
        }

        #endregion

        #region EasyMoneyRule

        /// <summary>
        /// 为客户端提供本地和网络访问DataService的统一接口
        /// </summary>
        public RuleModule.EasyMoneyRule EasyMoneyRule()
        {
            RuleModule.EasyMoneyRule ResultObject = new RuleModule.EasyMoneyRule();
            switch (ApplicationCommonData.OpenDataMode)
            {
                case Configuration.LastOpenDataMode.OpenDataMode.LocalFile:
                    ResultObject = new RuleModule.EasyMoneyRule();
                    break;
                case Configuration.LastOpenDataMode.OpenDataMode.NetworkFile:
                    // This follows the same pattern, so the server side must expose the object
                    // under the URI ending in 'EasyMoneyRule'.
                    ResultObject = (RuleModule.EasyMoneyRule)Activator.GetObject(
                        typeof(RuleModule.EasyMoneyRule), this.RemoteObjectString + typeof(RuleModule.EasyMoneyRule).Name);
                    break;
            }
            return (ResultObject);
        }

        #endregion

        #region ReportRule

        /// <summary>
        /// 为客户端提供本地和网络访问DataService的统一接口
        /// </summary>
        public RuleModule.ReportRule ReportRule()
        {
            RuleModule.ReportRule ResultObject = new RuleModule.ReportRule();
            switch (ApplicationCommonData.OpenDataMode)
            {
                case Configuration.LastOpenDataMode.OpenDataMode.LocalFile:
                    ResultObject = new RuleModule.ReportRule();
                    break;
                case Configuration.LastOpenDataMode.OpenDataMode.NetworkFile:
                    // The URI ends in 'ReportRule', the short name of the type.
                    ResultObject = (RuleModule.ReportRule)Activator.GetObject(
                        typeof(RuleModule.ReportRule), this.RemoteObjectString + typeof(RuleModule.ReportRule).Name);
                    break;
            }
            return (ResultObject);
        }

        #endregion

        #region ServerManagementInformation

        /// <summary>
        /// 为客户端提供本地和网络访问DataService的统一接口
        /// </summary>
        public RuleModule.ServerManagementInformation ServerManagementInformation()
        {
            RuleModule.ServerManagementInformation ResultObject = new RuleModule.ServerManagementInformation();
            switch (ApplicationCommonData.OpenDataMode)
            {
                case Configuration.LastOpenDataMode.OpenDataMode.LocalFile:
                    ResultObject = new RuleModule.ServerManagementInformation();
                    break;
                case Configuration.LastOpenDataMode.OpenDataMode.NetworkFile:
                    // The URI ends in 'ServerManagementInformation'.
                    ResultObject = (RuleModule.ServerManagementInformation)Activator.GetObject(
                        typeof(RuleModule.ServerManagementInformation), this.RemoteObjectString + typeof(RuleModule.ServerManagementInformation).Name);
                    break;
            }
            return (ResultObject);
        }

        #endregion

        #region SQApplicationHelper

        /// <summary>
        /// 为客户端提供本地和网络访问SQApplicationHelper的统一接口
        /// </summary>
        public RuleModule.SQApplicationHelper SQApplicationHelper()
        {
            RuleModule.SQApplicationHelper ResultObject = new RuleModule.SQApplicationHelper();
            switch (ApplicationCommonData.OpenDataMode)
            {
                case Configuration.LastOpenDataMode.OpenDataMode.LocalFile:
                    ResultObject = new RuleModule.SQApplicationHelper();
                    break;
                case Configuration.LastOpenDataMode.OpenDataMode.NetworkFile:
                    // The URI ends in 'SQApplicationHelper'.
                    ResultObject = (RuleModule.SQApplicationHelper)Activator.GetObject(
                        typeof(RuleModule.SQApplicationHelper), this.RemoteObjectString + typeof(RuleModule.SQApplicationHelper).Name);
                    break;
            }
            return (ResultObject);
        }

        #endregion

        #region Dispose the current object

        /// <summary>
        /// The object holds only a string, so disposing only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        #region constructor

        public RuleService()
        {
            // The server location is trimmed before formatting and the port is passed as text. The
            // format's placeholders take the location first and the port second.
            this.RemoteObjectString = String.Format(ApplicationCommonData.RemotingServerLocationPath, 
                ApplicationCommonData.ServerLocation.Trim(), ApplicationCommonData.OpenNetPort.ToString());

        }

        #endregion
    }
}
