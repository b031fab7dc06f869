/*
 * Draws a WPF arrow shape. Its outline is rebuilt from the X and Y dependency properties, the
 * Direction field and the inherited Arrow_Type. Each time WPF reads DefiningGeometry,
 * GeoBeforeInit first copies these values into the ArrowBase drawing parameters. The inherited
 * InternalDrawArrowGeometry then traces the outline into a frozen StreamGeometry.
 */
using System.Windows;
using System.Windows.Media;
using System.ComponentModel; // 为了使用TypeConverter特性（勿忘！）

namespace LordaZa
{
    public sealed class Arrow : ArrowBase
    {
        /// <summary>
        /// Plain field rather than a dependency property, so assigning Direction does not by itself
        /// redraw the shape; the new value is used the next time DefiningGeometry is read.
        /// </summary>
        private ArrowDirection direction; // 箭头方向

        /// <summary>
        /// AffectsMeasure and AffectsRender make any change to X re-run layout and rendering, which
        /// re-reads DefiningGeometry.
        /// </summary>
        public static readonly DependencyProperty XProperty =
            DependencyProperty.Register(
                "X",                                  // 注册此属性的名称
                typeof(double),                       // 此属性的类型
                typeof(ArrowBase),                      // 拥有此属性的类
                new FrameworkPropertyMetadata(0d,     // 属性元数据，默认值为0
                     FrameworkPropertyMetadataOptions.AffectsMeasure |
                     FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty YProperty =
            DependencyProperty.Register(
                "Y",                                  // 注册此属性的名称
                typeof(double),                       // 此属性的类型
                typeof(ArrowBase),                      // 拥有此属性的类
                new FrameworkPropertyMetadata(0d,     // 属性元数据，默认值为0
                     FrameworkPropertyMetadataOptions.AffectsMeasure |
                     FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// LengthConverter lets XAML give X as a string with a unit, such as "1in" or "2cm",
        /// converted to device-independent pixels.
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double X // X属性
        {
            get { return (double)GetValue(XProperty); }
            set { SetValue(XProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public double Y // Y属性
        {
            get { return (double)GetValue(YProperty); }
            set { SetValue(YProperty, value); }
        }

        // 箭头方向
        public ArrowDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        ////////////////////////////////////////////
        ///
        /// Geometry类为WPF中绘制的依据
        protected override Geometry DefiningGeometry
        {
            get
            {
                // Must run before drawing, because InternalDrawArrowGeometry reads the parameters
                // GeoBeforeInit writes into ArrowBase.
                GeoBeforeInit();

                // 创建一个StreamGeometry对象，专用于创建几何图形
                StreamGeometry geometry = new StreamGeometry();
                geometry.FillRule = FillRule.EvenOdd; // 填充规则，选用此项

                // 打开重画上下文
                using (StreamGeometryContext context = geometry.Open())
                {
                    InternalDrawArrowGeometry(context); // 绘制箭头轮廓
                }

                // Freeze冻结，可提高性能和效率
                geometry.Freeze();

                // A frozen geometry is read-only, so WPF need not track changes to it.
                return geometry;
            }
        }

        // 几何图绘制前的改变值
        private void GeoBeforeInit()
        {
            this.ArrowLengthParam = this.X; // 直接调用X依赖属性中的值
            this.ArrowWidthParam = this.Y;

            // 缩放比例，放大倍数
            this.ScaleParam = 1d;

            // A fixed 15-unit shift, applied below to the centre offset against the pointing
            // direction.
            double headWidth = 15; // 头长

            #region 根据ArrowType的不同而设置不同的图形参数

            // Only the listed types change parameters here. An unlisted type keeps whatever values
            // ArrowBase already holds, and TailWidthParam or TailScaleParam set for an earlier
            // type stay in place.
            switch (this.Arrow_Type)
            {
                case ArrowType.BiaoZhun: // 标准箭头
                    this.HeadHeightParam = 8d;
                    this.RearWidthParam = 4d;
                    break;

                case ArrowType.SanJiaoXing: // 三角形
                    this.HeadHeightParam = 6.92;
                    this.RearWidthParam = 4d;
                    break;

                case ArrowType.RenXing: // 人形
                    this.HeadHeightParam = 11d;
                    this.RearWidthParam = 7d;
                    this.TailWidthParam = 5d;
                    break;

                case ArrowType.KuanXing: // 粗箭头
                    this.HeadHeightParam = 6d;
                    this.RearWidthParam = 7d;
                    this.TailScaleParam = 2.5;
                    break;

                default:
                    break;
            }

            #endregion

            // Moves the centre 15 against the direction. For example, Down with X=100, Y=50 gives
            // offset (100, 35), and Right gives (85, 50). Any other value keeps the previous
            // offsets.
            switch (this.direction)
            {
                case ArrowDirection.Down: // 指向下的个箭头
                    this.ArrowCenterOffsetX = this.X;
                    this.ArrowCenterOffsetY = this.Y - headWidth;
                    break;

                case ArrowDirection.Up: // 指向上的个箭头
                    this.ArrowCenterOffsetX = this.X;
                    this.ArrowCenterOffsetY = this.Y + headWidth;
                    break;

                case ArrowDirection.Left: // 指向左的个箭头
                    this.ArrowCenterOffsetX = this.X + headWidth;
                    this.ArrowCenterOffsetY = this.Y;
                    break;

                case ArrowDirection.Right: // 指向右的个箭头
                    this.ArrowCenterOffsetX = this.X - headWidth;
                    this.ArrowCenterOffsetY = this.Y;
                    break;

                default:
                    break;
            }
        }
    }
}
