using System.ComponentModel;

/// <summary>
/// 资源类型枚举
/// </summary>
public enum ResourceTypeEnum
{
    /// <summary>
    /// 视频
    /// </summary>
    [Description("视频")]
    video = 1,
    /// <summary>
    /// 文章
    /// </summary>
    [Description("文章")]
    act = 2,
    /// <summary>
    /// 微头条
    /// </summary>
    [Description("微头条")]
    smallVideo = 3
}
