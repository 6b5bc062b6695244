/*
 * Declares lighting control for the device: switching channels on or off and setting their levels,
 * either one at a time or in batches. Every bool crosses the boundary as a one-byte I1 value. The
 * batch methods take In arrays, and their marshalling attribute states a fixed element count.
 * Level arguments are plain ints, and Get_Light_Range reports their ceilings. Colour is set
 * separately through RainbowLight, in either a byte form or a packed form.
 */
using System;
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    public interface ILamp
    {
        void LightType(int light_type);
        void LightValue(int no, [MarshalAs(UnmanagedType.I1)] bool IsOpen, int lightVale);
        /// <summary>
        /// Sets every up-light group and the down light in one call: each _Flag switches a channel
        /// and each _Value gives its level, while Laser_Flag has no paired value.
        /// </summary>
        void LightAll([MarshalAs(UnmanagedType.I1)] bool A_Flag//A = Q1
            , [MarshalAs(UnmanagedType.I1)] bool B_Flag//B = Q2
            , [MarshalAs(UnmanagedType.I1)] bool C_Flag // C = Q3
            , [MarshalAs(UnmanagedType.I1)] bool D_Flag
            , [MarshalAs(UnmanagedType.I1)] bool Down_Falg
            , [MarshalAs(UnmanagedType.I1)] bool Laser_Flag
            , int A_Value
            , int B_Value
            , int C_Value
            , int D_Value
            , int Down_Value
        );

		/// <summary>
		/// The coaxial up and down channels each take an on flag and a level; Coaxial_LightSetAll
		/// sets both in a single call.
		/// </summary>
		void Coaxial_LightUpValue([MarshalAs(UnmanagedType.I1)] bool IsOpen, int lightValue);
		void Coaxial_LightDownValue([MarshalAs(UnmanagedType.I1)] bool IsOpen, int lightValue);
        void Coaxial_LightSetAll(
		[MarshalAs(UnmanagedType.I1)]bool Up_Flag
		, [MarshalAs(UnmanagedType.I1)] bool Down_Flag
		, int Up_Value
		, int Down_Vlaue
		);

        /// <summary>
        /// Colour form with one byte per colour channel for each of regions a to d, plus one enable
        /// flag per region.
        /// </summary>
        void RainbowLight( byte a_reg, byte a_green, byte a_blue,
                                        byte b_reg, byte b_green, byte b_blue,
                                        byte c_reg, byte c_green, byte c_blue,
                                        byte d_reg, byte d_green, byte d_blue,
                                        [MarshalAs(UnmanagedType.I1)] bool a_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool b_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool c_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool d_flag);

        /// <summary>
        /// Same four regions, with each colour passed as one UInt32 instead of three bytes; the
        /// interface itself does not fix how the three channels are packed.
        /// </summary>
        void RainbowLight(UInt32 a_rgb,
                                        UInt32 b_rgb,
                                        UInt32 c_rgb,
                                        UInt32 d_rgb,
                                        [MarshalAs(UnmanagedType.I1)] bool a_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool b_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool c_flag,
                                        [MarshalAs(UnmanagedType.I1)] bool d_flag);




        /// <summary>
        /// Single-index setters: no selects the road, inside region or ring, flag switches it and
        /// light gives its level.
        /// </summary>
        void SetRoad(int no, [MarshalAs(UnmanagedType.I1)] bool flag, int light);

        void SetInsideRegion(int no, [MarshalAs(UnmanagedType.I1)] bool flag, int light);

        void SetRing(int no, [MarshalAs(UnmanagedType.I1)] bool flag, int light);

        /// <summary>
        /// The array overloads marshal their arrays with SizeConst 4, so callers pass four entries
        /// per array, where flag[i] and light[i] describe the same index.
        /// </summary>
        void SetInsideAllRegion([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] light);
        void SetInsideAllRing([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] light);

        /// <summary>
        /// The Ex forms take seven four-entry arrays: paired flag and level arrays for up-outer,
        /// up-inner and down, plus a Laser flag array that has no levels.
        /// </summary>
        void SetAllRingEx(
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_out_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_out_light,

            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_in_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_in_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] down_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] down_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] Laser);

        void SetAllRegionEx(
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_out_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_out_light,

            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_in_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_in_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] down_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] down_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] Laser);

        void SetAllRoadEx(
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_out_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_out_light,

            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] up_in_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] up_in_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] down_flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] down_light,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] Laser);

        
        /// <summary>
        /// Up and down are treated as single channels here; SetAllEx sets both, plus the laser
        /// flag, in one call.
        /// </summary>
        void SetUp([MarshalAs(UnmanagedType.I1)] bool flag, int light);
        void SetDown([MarshalAs(UnmanagedType.I1)] bool flag, int light);
        void SetAllEx([MarshalAs(UnmanagedType.I1)] bool up_flag, int up_light,
                    [MarshalAs(UnmanagedType.I1)] bool down_flag, int down_light,
                    [MarshalAs(UnmanagedType.I1)] bool laser);

        void SetAllRing([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] light);

        void SetAllRegion([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] light);

        void SetAllRoad([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] bool[] flag,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 4), In] int[] light);

        /// <summary>
        /// Six-entry variant where IsOpen[i] and val[i] describe the same channel; Set_All_LightEx
        /// takes the same arrays plus an op_type argument.
        /// </summary>
        void Set_All_Light([MarshalAs(UnmanagedType.LPArray, SizeConst = 6), In] bool[] IsOpen, [MarshalAs(UnmanagedType.LPArray, SizeConst = 6), In] int[] val);

        void Set_All_LightEx([MarshalAs(UnmanagedType.LPArray, SizeConst = 6), In] bool[] IsOpen, [MarshalAs(UnmanagedType.LPArray, SizeConst = 6), In] int[] val, int op_type);

        /// <summary>
        /// Reports three maximum levels through out parameters, one each for up, down and coaxial,
        /// which bound the level arguments of the setters above.
        /// </summary>
        void Get_Light_Range(out int up_max_val, out int down_max_val, out int coaxail_max_val);
    }
}
