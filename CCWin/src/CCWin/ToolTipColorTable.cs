/*
 * Plain holder of the colors SkinToolTip paints with, created lazily by its ColorTable property.
 * Each property keeps the default Color until a caller sets it, and TitleFore, TipFore and Border
 * are applied with the tooltip's opacity alpha replacing their own.
 */
using System.Drawing;

namespace CCWin
{
    /// <summary>
    /// 气球提示窗
    /// </summary>
    public class ToolTipColorTable
    {
        #region 气球背景渐变起始색
        /// <summary>
        /// 气球背景渐变起始색
        /// </summary>
        public Color BackStart
        {
            get;
            set;
        }
        #endregion

        #region 气球背景渐变结束색
        /// <summary>
        /// 气球背景渐变结束색
        /// </summary>
        public Color BackStop
        {
            get;
            set;
        }
        #endregion

        #region 提示内容字体色
        /// <summary>
        /// 提示内容字体色
        /// </summary>
        public Color TipFore
        {
            get;
            set;
        }
        #endregion

        #region 气球标题字体色
        /// <summary>
        /// 气球标题字体色
        /// </summary>
        public Color TitleFore
        {
            get;
            set;
        }
        #endregion

        #region 气球边框色
        /// <summary>
        /// 气球边框色
        /// </summary>
        public Color Border
        {
            get;
            set;
        }
        #endregion

        #region 获取或设置气球提示框背后高亮颜色
        /// <summary>
        /// 获取或设置气球提示框背后高亮颜色
        /// </summary>
        public Color BackHover
        {
            // SkinToolTip blends its background vertically from BackColor to this color, with the
            // alpha replaced by the tooltip opacity.
            get;
            set;
        }
        #endregion
    }
}
