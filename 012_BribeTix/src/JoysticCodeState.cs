/*
 * Plain holder for decoded joystick values; nothing sets them, so each starts zero or false.
 */
namespace BribeTix
{
    //遥控器解析出来的数据
    public class JoysticCodeState
    {
        public int key_code;
        //上盘模式，0为普通模式，1为超遥控模式
        public int over_ride;

        //立刻关电
        public bool server_off;
        public bool stop;

        public bool enable;


    }
}
