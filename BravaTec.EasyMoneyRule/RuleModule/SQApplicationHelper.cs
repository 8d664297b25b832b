namespace BravaTec.EasyMoneyRule.RuleModule
{
    using BravaTec.EasyMoneyData;
    using System.Data.OleDb;
    using BravaTec.EasyMoneyBasic;
    using BravaTec.EasyMoneyRule.Base;

    /// <summary>
    /// 控制管理界面规则设置的帮助类
    /// </summary>
    public class SQApplicationHelper : RuleServiceBase 
    {
    }
}
