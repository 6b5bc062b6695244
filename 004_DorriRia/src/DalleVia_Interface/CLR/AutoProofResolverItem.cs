using DalleVia_Interface.CLR;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// 调试校正参数
    /// </summary>
    public class AutoProofResolverItem
    {
        /// <summary>
        /// X轴0坐标物理位置
        /// </summary>
        public double x0_pos;
        /// <summary>
        /// Y轴0坐标物理位置
        /// </summary>
        public double y0_pos;
        /// <summary>
        /// X轴1坐标物理位置
        /// </summary>
        public double x1_pos;
        /// <summary>
        /// Y轴1坐标物理位置
        /// </summary>
        public double y1_pos;
        /// <summary>
        /// X轴2坐标物理位置
        /// </summary>
        public double x2_pos;
        /// <summary>
        /// Y轴2坐标物理位置
        /// </summary>
        public double y2_pos;
        /// <summary>
        /// 光源数
        /// </summary>
        public int light_down_value;
        /// <summary>
        /// 校正结果是否好
        /// </summary>
        public bool b_proof;
        /// <summary>
        /// 搜索结果是否好
        /// </summary>
        public bool b_scale;

        /// <summary>
        /// 间距比例尺X值
        /// </summary>
        public double scale_X;
        /// <summary>
        /// 间距比例尺Y值
        /// </summary>
        public double scale_Y;
        /// <summary>
        /// 中心比例尺R值
        /// </summary>
        public double scale_R;
        /// <summary>
        /// 中心比例尺A值
        /// </summary>
        public double scale_A;

        /// <summary>
        /// 镜头放大倍数上值
        /// </summary>
        public double lens_D1;
        /// <summary>
        /// 镜头放大倍数下值
        /// </summary>
        public double lens_D2;
        /// <summary>
        /// 镜头水平基准尺寸
        /// </summary>
        public double lens_zeroX;
        /// <summary>
        /// 镜头垂直基准尺寸
        /// </summary>
        public double lens_zeroY;
       
        /// <summary>
        /// Unlike the public fields, this can be set only from code in the same assembly. Nothing
        /// in the class sets or checks it, or any other field, so each value means only what the
        /// code filling the item puts there.
        /// </summary>
        internal int index;
    }
}
