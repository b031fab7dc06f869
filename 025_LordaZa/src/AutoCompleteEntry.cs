namespace LordaZa
{
    /// <summary>
    /// 输入预测框的一个条目: 显示的名字和用来匹配输入的关键字.
    /// </summary>
    public class AutoCompleteEntry
    {
        public string DisplayName { get; private set; }

        public string[] KeywordStrings { get; private set; }

        public AutoCompleteEntry(string name, params string[] keywords)
        {
            DisplayName = name;
            KeywordStrings = keywords ?? new string[] { name };
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
