/*
 * Selects which weighting RgbToGray applies when it reduces a colour to gray.
 */
namespace CCWin.Imaging
{
    /// <summary>
    /// 转换为灰度时各颜色分量的权重方案。
    /// </summary>
    public enum GrayscaleStyle
    {
        RMY = 0,
        Y = 1,
        BT907 = 2
    }
}
