/*
 * Message box kinds: None is 0 and NetWorkMsg takes 1 implicitly.
 */
namespace Common.Present
{
    public enum MsgBoxType
    {
        None = 0,
        NetWorkMsg,// 处理发送联网请求之后产生错误提示 

    }
}
