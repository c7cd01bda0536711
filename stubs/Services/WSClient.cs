// Stand-in for the client platform: the application-server clients, working against SQLite.
using System;
using System.Data;

namespace Zalsatix.ZJGL_ZJ.Pub.WSClient
{
    public class Dict_Client { }
    public class ZJBill_Client { }
    public class ZJPubClient { }
    public class ZJWorkFlowClient { }
}
namespace Zalsatix.ZJGL_ZJ.JS.Control.WSClient
{
    public class ZJJSPubClient { }
}
namespace ZalsaTix.BillPrintAgent
{
    public class BillPrintAgent { }
}
