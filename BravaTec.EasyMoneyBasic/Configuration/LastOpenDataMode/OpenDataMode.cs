/*
 * Lists the ways data can be opened; an unassigned value equals Default, which is zero.
 */
namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode
{
    /// <summary>
    /// 打开数据的方式：独立电脑操作还是网络协作操作
    /// </summary>
    public enum OpenDataMode
    {
        Default,
        SinglePC,
        LocalFile,
        NetworkFile
    }
}
