using System.IO;
using System.ServiceModel;
using System.Xml.Linq;

namespace DorbeVel
{
    /// <summary>
    /// 数据中心服务的配置 JqbSVCConfig.xml: 服务地址 Address. 没有时用 app.config 的地址
    /// </summary>
    public static class JqbXmlConfigForSVCClass
    {
        public static void JqbXmlForSVCConfigRead(MainWindow window)
        {
            string path = MainWindow.obrivexAppStartPath + "JqbSVCConfig.xml";
            if (!File.Exists(path))
            {
                return;
            }
            string address = (string)XElement.Load(path).Element("Address");
            if (!string.IsNullOrEmpty(address))
            {
                window.clientOfService7HistoryDataForQihuo.Endpoint.Address = new EndpointAddress(address);
            }
        }
    }
}
