/*
 * Base class for rule services: objects can be reached across application domains and disposed,
 * but disposal only suppresses finalization.
 */
using System;

namespace BravaTec.EasyMoneyRule.Base
{
    public class RuleServiceBase : MarshalByRefObject, IDisposable
    {
        public RuleServiceBase()
        {
            this.InitializeRuleServiceBase();
        }

        private void InitializeRuleServiceBase()
        {
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
