// Stand-in for the event argument and handler types of AxTWSLib (the aximp wrapper of the IB TWS ActiveX control):
// the values 025's handlers read.
namespace AxTWSLib
{
    public class _DTwsEvents_tickPriceEvent
    {
        public int id;
        public int tickType;
        public double price;
    }

    public class _DTwsEvents_tickSizeEvent
    {
        public int id;
        public int tickType;
        public int size;
    }

    public class _DTwsEvents_tickStringEvent
    {
        public int id;
        public int tickType;
        public string value;
    }

    public class _DTwsEvents_tickGenericEvent
    {
    }

    public class _DTwsEvents_tickEFPEvent
    {
    }

    public class _DTwsEvents_tickSnapshotEndEvent
    {
    }

    public class _DTwsEvents_tickOptionComputationEvent
    {
    }

    public class _DTwsEvents_updatePortfolioExEvent
    {
        public TWSLib.IContract contract;
        public int position;
        public double marketPrice;
        public double marketValue;
        public double averageCost;
        public double unrealizedPNL;
        public double realizedPNL;
    }

    public class _DTwsEvents_updateMktDepthEvent
    {
        public int id;
        public int position;
        public int operation;
        public int side;
        public double price;
        public int size;
    }

    public class _DTwsEvents_updateMktDepthL2Event
    {
    }

    public class _DTwsEvents_realtimeBarEvent
    {
        public int tickerId;
        public int time;
        public double close;
        public double wAP;
    }

    public class _DTwsEvents_historicalDataEvent
    {
        public int reqId;
        public string date;
        public double open;
        public double high;
        public double low;
        public double close;
        public int volume;
        public double wAP;
    }

    public delegate void _DTwsEvents_tickPriceEventHandler(object sender, _DTwsEvents_tickPriceEvent e);
    public delegate void _DTwsEvents_tickSizeEventHandler(object sender, _DTwsEvents_tickSizeEvent e);
    public delegate void _DTwsEvents_tickStringEventHandler(object sender, _DTwsEvents_tickStringEvent e);
    public delegate void _DTwsEvents_tickGenericEventHandler(object sender, _DTwsEvents_tickGenericEvent e);
    public delegate void _DTwsEvents_tickEFPEventHandler(object sender, _DTwsEvents_tickEFPEvent e);
    public delegate void _DTwsEvents_updatePortfolioExEventHandler(object sender, _DTwsEvents_updatePortfolioExEvent e);
    public delegate void _DTwsEvents_updateMktDepthEventHandler(object sender, _DTwsEvents_updateMktDepthEvent e);
    public delegate void _DTwsEvents_updateMktDepthL2EventHandler(object sender, _DTwsEvents_updateMktDepthL2Event e);
    public delegate void _DTwsEvents_realtimeBarEventHandler(object sender, _DTwsEvents_realtimeBarEvent e);
    public delegate void _DTwsEvents_historicalDataEventHandler(object sender, _DTwsEvents_historicalDataEvent e);
}
