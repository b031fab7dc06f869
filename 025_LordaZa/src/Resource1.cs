namespace LordaZa
{
    /// <summary>
    /// 品种类型、分类、币种和交易所的显示文字(资源表); each text is the code its name ends with.
    /// </summary>
    public static class Resource1
    {
        public static string StrObrivexCurrency_AED { get { return "AED"; } }

        public static string StrObrivexCurrency_AUD { get { return "AUD"; } }

        public static string StrObrivexCurrency_BRL { get { return "BRL"; } }

        public static string StrObrivexCurrency_CAD { get { return "CAD"; } }

        public static string StrObrivexCurrency_CHF { get { return "CHF"; } }

        public static string StrObrivexCurrency_CNH { get { return "CNH"; } }

        public static string StrObrivexCurrency_DKK { get { return "DKK"; } }

        public static string StrObrivexCurrency_EUR { get { return "EUR"; } }

        public static string StrObrivexCurrency_GBP { get { return "GBP"; } }

        public static string StrObrivexCurrency_HKD { get { return "HKD"; } }

        public static string StrObrivexExChange_AAA { get { return "AAA"; } }

        public static string StrObrivexExChange_AMEX { get { return "AMEX"; } }

        public static string StrObrivexExChange_ASE { get { return "ASE"; } }

        public static string StrObrivexExChange_B { get { return "B"; } }

        public static string StrObrivexExChange_BITE { get { return "BITE"; } }

        public static string StrObrivexExChange_BSE { get { return "BSE"; } }

        public static string StrObrivexExChange_CME { get { return "CME"; } }

        public static string StrObrivexExChange_CSE { get { return "CSE"; } }

        public static string StrObrivexExChange_Cboe { get { return "Cboe"; } }

        public static string StrObrivexExChange_Cboe_Optionss { get { return "Cboe_Optionss"; } }

        public static string StrObrivexExChange_Cbot { get { return "Cbot"; } }

        public static string StrObrivexExChange_DME { get { return "DME"; } }

        public static string StrObrivexExChange_EUREX { get { return "EUREX"; } }

        public static string StrObrivexExChange_GLOBEX { get { return "GLOBEX"; } }

        public static string StrObrivexExChange_HGU { get { return "HGU"; } }

        public static string StrObrivexExChange_HSE { get { return "HSE"; } }

        public static string StrObrivexExChange_ICEEU { get { return "ICEEU"; } }

        public static string StrObrivexExChange_ICEUS { get { return "ICEUS"; } }

        public static string StrObrivexExChange_MSE { get { return "MSE"; } }

        public static string StrObrivexExChange_SCFE { get { return "SCFE"; } }

        public static string StrObrivexExChange_SF { get { return "SF"; } }

        public static string StrObrivexExChange_SF_option { get { return "SF_option"; } }

        public static string StrObrivexExChange_zsqcySF { get { return "zsqcySF"; } }

        public static string StrObrivexSecClassfication_Area { get { return "Area"; } }

        public static string StrObrivexSecClassfication_Concept { get { return "Concept"; } }

        public static string StrObrivexSecClassfication_Custom { get { return "Custom"; } }

        public static string StrObrivexSecClassfication_Industry { get { return "Industry"; } }

        public static string StrObrivexSecClassfication_ThemeSector { get { return "ThemeSector"; } }

        public static string StrObrivexSecType_Bond { get { return "Bond"; } }

        public static string StrObrivexSecType_Cfd { get { return "Cfd"; } }

        public static string StrObrivexSecType_Equity { get { return "Equity"; } }

        public static string StrObrivexSecType_Fx { get { return "Fx"; } }

        public static string StrObrivexSecType_Index { get { return "Index"; } }

        public static string StrObrivexSecType_StockDaiBan { get { return "StockDaiBan"; } }

        public static string StrObrivexSecType_Zjd_day { get { return "Zjd_day"; } }

        public static string StrObrivexSecType_Zjd_fx { get { return "Zjd_fx"; } }
    }
}
