namespace BELVOVEX.Convert
{
    /// <summary>
    /// 特征图元节点enum 
    /// </summary>
    internal enum FLAG_TYPE
    {
        /// <summary>
        /// Values count up by one from 1 in declaration order, so inserting a member before
        /// _type_symmetry shifts every later value up to _type_arithmetic.
        /// </summary>
        _type_point = 1,        //点
        _type_line,             //线
        _type_circle,           //圆
        _type_pointmore,        //点组
        _type_cross_point,      //交点
        _type_distance,         //距离
        _type_anglearc,         //角度
        _type_regress_line,     //拟合线
        _type_spline,           //样条线
        _type_rectangle,        //矩形
        _type_height,           //高度
        _type_ellipse,          //椭圆
        _type_polygon,          //多边形
        _type_round_keyway,     //圆导键槽
        _type_space_point,      //空间点
        _type_sphere,           //空间球体
        _type_plane,            //空间平面
        _type_cylinder,         //空间圆柱
        _type_cone,             //空间圆锥
        _type_space_line,       //空间直线
        _type_space_spline,     //空间曲线
        _type_angle,            //定向-角度
        _type_parallelism,      //定向-平行度
        _type_verticality,      //定向-垂直度
        _type_space_circle,     //空间圆
        _type_angularity,       //定向-倾斜度
        _type_position,         //定位-位置度
        _type_concentricity,    //定位-同心度
        _type_radialrunout,     //定位-径向圆跳动
        _type_axialrunout,      //定位-轴向圆跳动
        _type_linearity_label,  //形位-直线度
        _type_radius_label,     //形位-半径
        _type_diameter_label,   //形位-直径
        _type_angle_label,      //形位-角度
        _type_point_label,      //形位-点
        _type_text_label,       //形位-文字
        _type_symmetry,         //定位-对称度
        _type_arithmetic,       //拉线方式坐标信息获取
        /// <summary>
        /// Jumps to 51, leaving 39 to 50 unused, so every member from here on follows from 51, e.g.
        /// _type_IndustrySerialNumber is 52.
        /// </summary>
        _type_array = 51,       //阵列
        _type_IndustrySerialNumber,//序列号
    }
}
