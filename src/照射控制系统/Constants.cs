using System;
using System.Collections.Generic;

namespace 照射控制系统
{
    internal static class Constants
    {
        /// <summary>
        /// Five-decimal approximation; differs from Math.PI by about 2.7e-6.
        /// </summary>
        public const double Pi = 3.14159;//PI
        /// <summary>
        /// Each pair maps its two choices to true and false, so one bool picks between them.
        /// </summary>
        public const bool TxBox = true;
        public const bool RxBox = false;
        public const bool MaxBox = true;
        public const bool MinBox = false;
        public const ushort RxPackSize = 25;
        public const ushort TxPackSize = 13;
        public const ushort ListView_Max = 1200;
        public const string Soft_Name = "1064nm_LDR-100_Control";
        public const string Corporate_Name = "";
        public const string Soft_Ver = "1.15";
    }
}

#region 全局用户变量

/// <summary>
/// A struct, so assigning it copies every field; changes to a copy do not reach the original.
/// </summary>
struct UserVariable
{
    //发送包
    public byte Trigger;//工作标识
    public byte TqDelay;//触发延时
    public UInt16 SetWorkTime;//工作时间
    public byte Setcyc_cnt;//重复工作计数
    public byte WorkMode;//工作模式
    public Int16 SetTemperature1;//温度1
    public Int16 SetTemperature2;//温度2
    public byte SetCurrent1;//工作电流1
    public byte SetCurrent2;//工作电流2
    public byte SetPulse1;//脉宽1
    public byte SetPulse2;//脉宽2
    public byte SetFrequency;//工作频率1Hz~50Hz

    public byte TimeCodeLength;//时码长度
    public UInt16 TimeCode1;//时码1
    public UInt16 TimeCode2;//时码2
    public UInt16 TimeCode3;//时码3
    public UInt16 TimeCode4;//时码4
    public UInt16 TimeCode5;//时码5
    public UInt16 TimeCode6;//时码6
    public UInt16 TimeCode7;//时码7
    public UInt16 TimeCode8;//时码8
    public byte CodeType;//时码连发类型
    public UInt16 external_trigger_delay;//外部触发延时
    public UInt16 APD_HV;//APD手动电压
    public UInt16 close_range_gating;//近程选通
    public UInt16 long_range_gating;//远程选通
    public byte AutoGainControl;//自动增益控制

    public byte AutoHVControl;//自动偏压控制
    public byte LD1_1_current;   //档位1下的激光器1工作电压
    public byte LD1_2_current;   //档位2下的激光器1工作电压
    public byte LD1_3_current;   //档位3下的激光器1工作电压
    public byte LD2_1_current;   //档位1下的激光器2工作电压
    public byte LD2_2_current;   //档位2下的激光器2工作电压
    public byte LD2_3_current;   //档位3下的激光器2工作电压

    //20200317新添加
    public byte gear_energy;//档位能量
    public byte Single_daul_deive;//单双驱切换标志   0：单驱，1：双驱
    public byte Auto_Manual_HV_flag;  // 自动偏压闭环-手动偏压标志位  0:手动偏压；1：自动偏压
    public byte targe_flag;	// 单目标/多目标标志位  0：单目标; 1:  多目标    

    //newadd  20200417
    public UInt16 LaserTime;//激光器时间
    public UInt16 RestTime;//休息时间
    public byte CycleCnt;//周期数

    //接收包
    public Int16 KT_Temprature;//控制台温度
    public Int16 Temperature1;//激光器1腔壁温度
    public Int16 Temperature2;//激光器2腔壁温度
    public byte WK1_State;//激光器1工作状态
    public byte WK2_State;//激光器2工作状态
    public byte LaserState;//激光器工作状态
    public byte Laser_Drive_State;//激光器驱动状态
    /// <summary>
    /// UInt32, so it holds up to 4,294,967,295.
    /// </summary>
    public UInt32 PulseCount;//发射脉冲数
    public byte ErrorCode;//异常代码值
    public byte zb_status;                  //遮挡信号
    public byte hb_status;                  //回波信号
    public byte tri_status;                 //外部触发
    public UInt32 Distance1;//测回波1
    public UInt32 Distance2;//测回波2
    public UInt32 Distance3;//测回波3
}
#endregion

#region 动态数据生成

/// <summary>
/// Length is stored apart from Data.Count; copying the struct copies the List reference, so both
/// copies share one list.
/// </summary>
struct WeiSuiJiVariable
{
    //发送包
    public UInt16 Length;//数据长度
    public List<byte> Data;//随机数数据
}
#endregion
