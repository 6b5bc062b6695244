namespace DorriRia
{
    /// <summary>
    /// Selection mode of the 44-zone light window: frm44LightGUI sets op_mode to 0..3 from its mode
    /// buttons and compares it with these values.
    /// </summary>
    public enum OpMode
    {
        ALL = 0,
        RING = 1,
        REGIONAL = 2,
        ROAD = 3
    }

    /// <summary>
    /// MachinePar.LanguageID as the SDK window sets it: 0 English, 1 simplified, 2 traditional Chinese.
    /// </summary>
    public enum CLanguageID
    {
        English = 0,
        kChinese = 1,
        TChinese = 2
    }

    /// <summary>
    /// Axis indexes of ControlDevice.real_data: X, Y, Z, then the camera (lens) motor.
    /// </summary>
    public enum MOTOR_AXIS
    {
        X = 0,
        Y = 1,
        Z = 2,
        TanFeng = 3
    }
}
