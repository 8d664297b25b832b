/*
 * Assigns delegates to the public static fields of a type found by its metadata row number.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace ProxyBinding
{
    internal class DelegateFieldBinder
    {
        internal delegate void ObjectCallback(Object o);

        internal static Module CurrentModule = typeof(DelegateFieldBinder).Assembly.ManifestModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegateFields(int typemdt)
        {
            // 0x02000000 is the TypeDef token prefix, so typemdt is a row index. tp must itself be
            // a delegate type.
            Type tp = CurrentModule.ResolveType((int)(0x02000000 + typemdt));
            FieldInfo[] fields = tp.GetFields();
            foreach (FieldInfo fi in fields)
            {
                // Each field's method is resolved from the field token plus a fixed offset.
                MethodInfo mi = (MethodInfo)CurrentModule.ResolveMethod((int)(fi.MetadataToken + 0x06000000));
                fi.SetValue(null, (MulticastDelegate)System.Delegate.CreateDelegate(tp, mi));
            }
        }
    }
}
