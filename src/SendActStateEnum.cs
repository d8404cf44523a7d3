using System.ComponentModel;

/// <summary>
/// 发文章状态
/// </summary>
public enum SendActStateEnum
{
    /// <summary>
    /// 未发布
    /// </summary>
    [Description("未发布")]
    noSend = 0,
    /// <summary>
    /// 发布成功
    /// </summary>
    [Description("成功")]
    success = 1,
    /// <summary>
    /// 发布失败
    /// </summary>
    [Description("失败")]
    fail = 2,
}
