namespace LordaZa
{
    /// <summary>One option of a model's description: its name and text (Window1.TradingModelDescription).</summary>
    public class QuanJuJiHeOptionModel
    {
        public string attributeName;
        public string attributeTxt;
    }
}
