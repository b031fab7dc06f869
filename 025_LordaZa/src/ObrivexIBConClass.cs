namespace LordaZa
{
    /// <summary>
    /// 窗口的 IB 连接: 连接状态, 按标签订阅实时数据, 断开.
    /// </summary>
    public class ObrivexIBConClass
    {
        readonly Window1 window;

        public ObrivexIBConClass(Window1 window)
        {
            this.window = window;
        }

        public bool ObrivexGetIbApiConStatus()
        {
            return window.Tws1 != null && window.Tws1.serverVersion > 0;
        }

        public void ObrivexReqRealTimeBarsFromLabel(int label)
        {
            window.JqbWaiPanRealDataSubedMul(label);
        }

        public void ObrivexIBCloseOnclickRight()
        {
            window.Tws1.disconnect();
        }
    }
}
