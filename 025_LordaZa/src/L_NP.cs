namespace LordaZa
{
    /// <summary>
    /// 出错信息列表的一行: 标签和名称.
    /// </summary>
    public class L_NP
    {
        public string Label;
        public string Name;

        public L_NP(string label, string name)
        {
            Label = label;
            Name = name;
        }

        public override string ToString()
        {
            return Label + " " + Name;
        }
    }
}
